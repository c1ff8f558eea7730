namespace CyleRel.Models;

/// <summary>
/// Tabella di definizione punteggi
/// </summary>
public partial class Punteggi
{
    /// <summary>
    /// No key field; each row pairs a position with the points it earns.
    /// </summary>
    public int? Posizione { get; set; }

    public int? Punti { get; set; }

    /// <summary>
    /// 0 = assoluta, 1 = per categoria
    /// </summary>
    public int? TipoPunteggio { get; set; }
}
