using System;

namespace CyleRel.Models;

/// <summary>
/// Rilevazioni lette dalle antenne posizionate sui punti di rilevazione intermedi
/// </summary>
public partial class RilevazioniIntermedi
{
    public int Id { get; set; }

    public int IdGara { get; set; }

    public int? IdPercorso { get; set; }

    /// <summary>
    /// Riferimento al punto di rilevazione intermedio
    /// </summary>
    public int? Intermedio { get; set; }

    /// <summary>
    /// Null while the chip is not yet matched to an entry.
    /// </summary>
    public int? IdAtleta { get; set; }

    public string IdDispositivo { get; set; }

    public string EtichettaDispositivo { get; set; }

    public string Antenna { get; set; }

    /// <summary>
    /// Data e orario della lettura effettuata con definizione a grana millesimale
    /// </summary>
    public DateTime OrarioRilevazione { get; set; }

    /// <summary>
    /// Required chip code, initialised to null; it is used to find the entry when IdAtleta is null.
    /// </summary>
    public string CodiceChip { get; set; } = null;

    public virtual Gare IdGaraNavigation { get; set; } = null;
}
