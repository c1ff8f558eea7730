/*
 * Holds one reading tied to a Gare by IdGara. IdPercorso and IdAtleta are nullable, so a row can
 * carry just the chip code, the device and the time.
 */
using System;

namespace CyleRel.Models;

public partial class Rilevazioni
{
    public int Id { get; set; }

    public int IdGara { get; set; }

    public int? IdPercorso { get; set; }

    public int? IdAtleta { get; set; }

    public string IdDispositivo { get; set; }

    public string EtichettaDispositivo { get; set; }

    public string Antenna { get; set; }

    public DateTime OrarioRilevazione { get; set; }

    public string CodiceChip { get; set; } = null;

    public string Rssi { get; set; }

    public virtual Gare IdGaraNavigation { get; set; } = null;
}
