using System.Collections.Generic;

namespace CyleRel.Models;

/// <summary>
/// Tabella che contiene la definizione dei campi extra inseriti sulle gare
/// </summary>
public partial class IscrizioniGaraCampiExtraDefinizioni
{
    public int Id { get; set; }

    public int IdGara { get; set; }

    /// <summary>
    /// Null means the extra field applies to the whole event rather than to a single course.
    /// </summary>
    public int? IdPercorso { get; set; }

    /// <summary>
    /// Campo con il nome del campo
    /// </summary>
    public string NomeCampo { get; set; }

    /// <summary>
    /// Key of the same field on the live server; null when it was never sent there.
    /// </summary>
    public int? IdCampoExtraLive { get; set; }

    public virtual ICollection<CampiExtraValori> CampiExtraValoris { get; set; } = new List<CampiExtraValori>();

    public virtual Gare IdGaraNavigation { get; set; } = null;
}
