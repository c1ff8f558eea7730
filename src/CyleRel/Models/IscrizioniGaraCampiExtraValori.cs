namespace CyleRel.Models;

/// <summary>
/// Tabella che contiene i valori dei campi extra inseriti all'atto dell'iscrizione alla gara
/// </summary>
public partial class IscrizioniGaraCampiExtraValori
{
    public int Id { get; set; }

    public int IdGara { get; set; }

    /// <summary>
    /// Each value belongs to one entry and one event, so an entry has at most one row for each
    /// extra field.
    /// </summary>
    public int IdIscrizione { get; set; }

    /// <summary>
    /// Key of the definition row in IscrizioniGaraCampiExtraDefinizioni that this value answers.
    /// </summary>
    public int IdCampoExtra { get; set; }

    /// <summary>
    /// Valore del campo extra di quell'iscrizione
    /// </summary>
    public string ValoreCampo { get; set; }

    public virtual Gare IdGaraNavigation { get; set; } = null;

    public virtual Iscrizioni IdIscrizioneNavigation { get; set; } = null;
}
