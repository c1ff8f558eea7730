namespace CyleRel.Models;

/// <summary>
/// Tabella di conversione dei chip: codice letto e codice mascherato
/// </summary>
public partial class ChipMask
{
    public string Epc { get; set; }

    public string EpcMasked { get; set; }
}
