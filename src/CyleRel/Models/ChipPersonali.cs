/*
 * Stores a personal chip with a full and a short code, optional activation and renewal dates, a
 * duration in months, and notes.
 */
using System;

namespace CyleRel.Models;

/// <summary>
/// Chip personali degli utenti
/// </summary>
public partial class ChipPersonali
{
    public int Id { get; set; }

    public int? IdLive { get; set; }

    public int? IdUserLive { get; set; }

    public string CodiceChip { get; set; }

    public string CodiceChipCorto { get; set; }

    public DateTime? DataAttivazione { get; set; }

    public DateTime? DataRinnovo { get; set; }

    public int? DurataMesi { get; set; }

    public string Note { get; set; }
}
