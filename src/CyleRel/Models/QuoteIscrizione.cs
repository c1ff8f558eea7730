/*
 * Holds one row of fee data linked to a Gare by IdGara and back through IdGaraNavigation.
 */
namespace CyleRel.Models;

/// <summary>
/// Tabella che contiene le quote di iscrizione alla gara
/// </summary>
public partial class QuoteIscrizione
{
    public int Id { get; set; }

    public int IdGara { get; set; }

    public int IdRaceSubscriptionTax { get; set; }

    public int? IdRaceLive { get; set; }

    public string RaceSubscriptionTaxDescription { get; set; }

    public int? IdRaceCategory { get; set; }

    public int? IdRaceRoute { get; set; }

    public int? RaceSubscriptionTaxPrice { get; set; }

    /// <summary>
    /// Kept as a string, so callers must parse it themselves, since no date type or format is
    /// enforced here.
    /// </summary>
    public string RaceSubscriptionTaxEndDate { get; set; }

    public int? RaceSubscriptionTaxMaxSubscribers { get; set; }

    public virtual Gare IdGaraNavigation { get; set; } = null;
}
