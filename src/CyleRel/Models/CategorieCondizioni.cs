namespace CyleRel.Models;

/// <summary>
/// Condizioni su un campo extra che assegnano una categoria
/// </summary>
public partial class CategorieCondizioni
{
    public int Id { get; set; }

    public int IdCategoria { get; set; }

    public int IdCampoExtra { get; set; }

    public string ValoreCampo { get; set; }

    public virtual Categorie IdCategoriaNavigation { get; set; } = null;
}
