using System;
using System.Collections.Generic;

namespace CyleRel.Models;

/// <summary>
/// Tabella che contiene i percorsi definibili per una gara
/// </summary>
public partial class Percorsi
{
    /// <summary>
    /// Key referenced by Iscrizioni.IdPercorso and by the course fields of waves and readings.
    /// </summary>
    public int Id { get; set; }

    public int IdGara { get; set; }

    public string Nome { get; set; } = null;

    public string Descrizione { get; set; }

    /// <summary>
    /// Distanza del percorso gara in metri
    /// </summary>
    public int Lunghezza { get; set; }

    /// <summary>
    /// Numero di giri da compiere in funzione del tipo di gara e del tipo percorso
    /// </summary>
    public int? NumGiri { get; set; }

    /// <summary>
    /// Orario di partenza del percorso
    /// </summary>
    public DateTime? GunStart { get; set; }

    /// <summary>
    /// Id riferimento percorso su DB Livetiming
    /// </summary>
    public int? IdPercorsoLive { get; set; }

    /// <summary>
    /// Misura velocità in metri al secondo definita per il percorso
    /// </summary>
    public int? MisuraVelocita { get; set; }

    /// <summary>
    /// Nullable flag, with null treated as not set.
    /// </summary>
    public bool? BandieraScacchi { get; set; }

    /// <summary>
    /// Nullable limit whose unit is not fixed here; null means no limit is stored.
    /// </summary>
    public int? DurataMassima { get; set; }

    /// <summary>
    /// Riferimento al tipo di percorso (task, giri, netto lordo ecc)
    /// </summary>
    public int? TipoPercorso { get; set; }

    /// <summary>
    /// Indica lo stato di associazione per intermedio (valori da 0->n, dove 0 = NON ASSOCIATO, vedere campo numIntermediAssociazione per i valori da 1-n per associazione con numero intermedio ed elenco presente in tabella punti_rilevazione_intermedi
    /// </summary>
    public bool? EnAssociaPerIntermedio { get; set; }

    /// <summary>
    /// Rappresenta il percorso intermedio su cui associare il percorso ipotetico (percorsi virtuali), dove 0 = NON ASSOCIATO, i valori da 1-n indicano il numero di intermedio al quale è associato il percorso
    /// </summary>
    public int? NIntermediAssociazione { get; set; }

    /// <summary>
    /// Abilita automaticamente l'attribuzione del percorso per pettorala ai partecipanti
    /// </summary>
    public bool? EnAssociaPerPettorale { get; set; }

    /// <summary>
    /// Pettorale di partenza del percorso
    /// </summary>
    public int? DaPettorale { get; set; }

    /// <summary>
    /// Pettorale di fine del percorso
    /// </summary>
    public int? APettorale { get; set; }

    public virtual ICollection<Classifiche> Classifiches { get; set; } = new List<Classifiche>();

    public virtual Gare IdGaraNavigation { get; set; } = null;
}
