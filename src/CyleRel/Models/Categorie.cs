/*
 * Holds one category of a race, with an optional birth-year range, a sex, an organisation,
 * optional live identifiers, and the condition rows attached to it.
 */
using System.Collections.Generic;

namespace CyleRel.Models;

/// <summary>
/// Tabella delle categorie di una gara
/// </summary>
public partial class Categorie
{
    public int Id { get; set; }

    public int IdGara { get; set; }

    public int? IdGaraLive { get; set; }

    public int? IdCategoriaLive { get; set; }

    public string Categoria { get; set; }

    public string Descrizione { get; set; }

    public string Ente { get; set; }

    /// <summary>
    /// Both year bounds are nullable, so either one may be unset independently of the other.
    /// </summary>
    public int? AnnoMin { get; set; }

    public int? AnnoMax { get; set; }

    public string Sesso { get; set; }

    public virtual ICollection<CategorieCondizioni> CategorieCondizionis { get; set; } = new List<CategorieCondizioni>();

    public virtual Gare IdGaraNavigation { get; set; } = null;
}
