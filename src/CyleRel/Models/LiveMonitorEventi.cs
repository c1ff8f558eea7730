namespace CyleRel.Models;

/// <summary>
/// Tabella che contiene i link per andare sul monitor per visualizzare i risultati di questa gara
/// </summary>
public partial class LiveMonitorEventi
{
    public int Id { get; set; }

    public int IdGara { get; set; }

    public string Link { get; set; }

    /// <summary>
    /// Nullable flag; null must be handled alongside false when choosing which links to show.
    /// </summary>
    public bool? Abilitato { get; set; }

    public virtual Gare IdGaraNavigation { get; set; } = null;
}
