using System;

namespace CyleRel.Models;

/// <summary>
/// Tabella che definisce le partenze a ondate delle gare
/// </summary>
public partial class Ondate
{
    public int Id { get; set; }

    /// <summary>
    /// A wave belongs to one event and may also be tied to a course through IdPercorso.
    /// </summary>
    public int IdGara { get; set; }

    /// <summary>
    /// Riferimento a percorso dell'ondata (campo ID della tabella percorsi)
    /// </summary>
    public int? IdPercorso { get; set; }

    /// <summary>
    /// Numero di ondata
    /// </summary>
    public int? NumOndata { get; set; }

    /// <summary>
    /// Orario della partenza di questa ondata
    /// </summary>
    public DateTime? StartTimeOndate { get; set; }

    /// <summary>
    /// Stato gara   
    /// 0 = Non partita  
    /// 1 = Partita
    /// </summary>
    public bool? Partita { get; set; }

    public virtual Gare IdGaraNavigation { get; set; } = null;
}
