/*
 * Link row pairing one Campionati and one Gare by id, with a navigation property to each.
 */
namespace CyleRel.Models;

public partial class GareCampionati
{
    public int Id { get; set; }

    public int IdCampionato { get; set; }

    public int IdGara { get; set; }

    public virtual Campionati IdCampionatoNavigation { get; set; } = null;

    public virtual Gare IdGaraNavigation { get; set; } = null;
}
