/*
 * Flat row with a long key and every reading value as a string, with no link to any Gare.
 */
namespace CyleRel.Models;

public partial class RilevazioniTest
{
    public long Id { get; set; }

    public string Epc { get; set; }

    public string TimeTag { get; set; }

    public string Antenna { get; set; }

    public string DataTag { get; set; }

    public string Rssi { get; set; }

    public string IdDispositivo { get; set; } = null;
}
