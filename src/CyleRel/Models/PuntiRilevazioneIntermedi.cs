namespace CyleRel.Models;

/// <summary>
/// Tabella dei punti di rilevazione intermedi
/// </summary>
public partial class PuntiRilevazioneIntermedi
{
    public int Id { get; set; }

    /// <summary>
    /// Gara di riferimento
    /// </summary>
    public int IdGara { get; set; }

    /// <summary>
    /// Percorso di riferimento
    /// </summary>
    public int? IdPercorso { get; set; }

    /// <summary>
    /// Descrizione del punto di rilevazione intermedio
    /// </summary>
    public string Descrizione { get; set; }

    /// <summary>
    /// Lunghezza del percorso in questo punto di rilevazione intermedio
    /// </summary>
    public int? LunghezzaPercorso { get; set; }

    public virtual Gare IdGaraNavigation { get; set; } = null;
}
