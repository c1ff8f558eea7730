/*
 * Holds one results row: a registration's overall, category and sex positions in a race and
 * course, with its time and average kept as text and a lap count.
 */
namespace CyleRel.Models;

/// <summary>
/// Posizioni e tempi di un iscritto in una gara
/// </summary>
public partial class Classifiche
{
    public int Id { get; set; }

    public int IdGara { get; set; }

    public int IdPercorso { get; set; }

    /// <summary>
    /// IdAtleta refers to an Iscrizioni row, as IdAtletaNavigation's type shows.
    /// </summary>
    public int IdAtleta { get; set; }

    public int? Posizione { get; set; }

    public int? PosizioneCategoria { get; set; }

    public int? PosizioneSesso { get; set; }

    public string TempoTotale { get; set; }

    public string Media { get; set; }

    public int? NGiri { get; set; }

    public virtual Iscrizioni IdAtletaNavigation { get; set; } = null;

    public virtual Gare IdGaraNavigation { get; set; } = null;

    public virtual Percorsi IdPercorsoNavigation { get; set; } = null;
}
