namespace CyleRel.Models;

/// <summary>
/// Chip aggiuntivi associati a un iscritto
/// </summary>
public partial class ChipSecondari
{
    public int Id { get; set; }

    public int IdIscritto { get; set; }

    public string CodiceChip { get; set; }

    public virtual Iscrizioni IdIscrittoNavigation { get; set; } = null;
}
