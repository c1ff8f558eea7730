/*
 * Records a secondary category given to one registration in one race, with a second string beside
 * it for an override value.
 */
namespace CyleRel.Models;

/// <summary>
/// Categorie secondarie assegnate a un'iscrizione
/// </summary>
public partial class CategorieSecondarieIscrizioni
{
    public int Id { get; set; }

    public int IdGara { get; set; }

    public int IdIscrizione { get; set; }

    public string Categoria { get; set; }

    public string CategoriaOverride { get; set; }

    public virtual Gare IdGaraNavigation { get; set; } = null;

    public virtual Iscrizioni IdIscrizioneNavigation { get; set; } = null;
}
