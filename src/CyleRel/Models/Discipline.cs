namespace CyleRel.Models;

/// <summary>
/// Tabella con la lista delle discipline sportive utilizzabili per gli eventi
/// </summary>
public partial class Discipline
{
    /// <summary>
    /// Nullable key, unlike the int keys elsewhere; a new row may have no value until the database
    /// assigns one.
    /// </summary>
    public long? Id { get; set; }

    public string Disciplina { get; set; }
}
