/*
 * Holds one championship row: a name, a description, five nullable flags, a creation date, and the
 * races linked to it through GareCampionati rows.
 */
using System;
using System.Collections.Generic;

namespace CyleRel.Models;

/// <summary>
/// Tabella dei campionati, che raggruppano piu' gare
/// </summary>
public partial class Campionati
{
    public int Id { get; set; }

    public string Nome { get; set; }

    public string Descrizione { get; set; }

    public bool? AssociaNome { get; set; }

    public bool? AssociaCognome { get; set; }

    public bool? AssociaCf { get; set; }

    public bool? AssociaPettorale { get; set; }

    public bool? AssociaChip { get; set; }

    public DateTime? DataCreazione { get; set; }

    /// <summary>
    /// Starts as an empty list, so a new instance can be enumerated or added to without a null
    /// check.
    /// </summary>
    public virtual ICollection<GareCampionati> GareCampionatis { get; set; } = new List<GareCampionati>();
}
