namespace CyleRel.Models;

/// <summary>
/// Tabella dove vengono istanziati i record da aggiornare sul live a fronte di un aggiornamento in tabella iscrizioni qui in locale
/// </summary>
public partial class ModificheIscrizioniLive
{
    /// <summary>
    /// Only the athlete key is stored, so several edits to the same entry point to the same record.
    /// </summary>
    public int IdAtleta { get; set; }

    public virtual Iscrizioni IdAtletaNavigation { get; set; } = null;
}
