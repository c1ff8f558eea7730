namespace CyleRel.Models;

/// <summary>
/// Valori ammessi per un campo extra di tipo lista
/// </summary>
public partial class CampiExtraValori
{
    public int Id { get; set; }

    public int IdCampoExtra { get; set; }

    public string ValoreCampo { get; set; }

    public virtual IscrizioniGaraCampiExtraDefinizioni IdCampoExtraNavigation { get; set; } = null;
}
