/*
 * Holds one Gare row: its scalar columns plus a set of virtual collections. Each collection is for
 * a child type whose rows carry an IdGara value and an IdGaraNavigation back to a Gare. All the
 * collections start as empty lists, so a new instance can gather children before any are loaded.
 */
using System;
using System.Collections.Generic;

namespace CyleRel.Models;

public partial class Gare
{
    public int Id { get; set; }

    public string NomeGara { get; set; } = null;

    /// <summary>
    /// Not nullable, so an instance that never had it set holds DateTime.MinValue rather than null.
    /// </summary>
    public DateTime DataGara { get; set; }

    public string Disciplina { get; set; }

    public string Luogo { get; set; } = null;

    public string Descrizione { get; set; }

    public int? IdGaraLive { get; set; }

    public string Organizzazione { get; set; }

    public string LiveLinkEdit { get; set; }

    public string LiveLinkPublic { get; set; }

    /// <summary>
    /// Each collection below is created empty by its initializer, so Add works on a new Gare
    /// without a null check.
    /// </summary>
    public virtual ICollection<CategorieSecondarieIscrizioni> CategorieSecondarieIscrizionis { get; set; } = new List<CategorieSecondarieIscrizioni>();

    public virtual ICollection<Categorie> Categories { get; set; } = new List<Categorie>();

    public virtual ICollection<Classifiche> Classifiches { get; set; } = new List<Classifiche>();

    /// <summary>
    /// GareCampionati rows pair this Gare with a Campionati, so one Gare can sit under several
    /// IdCampionato values.
    /// </summary>
    public virtual ICollection<GareCampionati> GareCampionatis { get; set; } = new List<GareCampionati>();

    public virtual ICollection<IscrizioniGaraCampiExtraDefinizioni> IscrizioniGaraCampiExtraDefinizionis { get; set; } = new List<IscrizioniGaraCampiExtraDefinizioni>();

    public virtual ICollection<IscrizioniGaraCampiExtraValori> IscrizioniGaraCampiExtraValoris { get; set; } = new List<IscrizioniGaraCampiExtraValori>();

    public virtual ICollection<Iscrizioni> Iscrizionis { get; set; } = new List<Iscrizioni>();

    public virtual ICollection<LiveMonitorEventi> LiveMonitorEventis { get; set; } = new List<LiveMonitorEventi>();

    public virtual ICollection<Ondate> Ondates { get; set; } = new List<Ondate>();

    public virtual ICollection<Percorsi> Percorsis { get; set; } = new List<Percorsi>();

    public virtual ICollection<PuntiRilevazioneIntermedi> PuntiRilevazioneIntermedis { get; set; } = new List<PuntiRilevazioneIntermedi>();

    public virtual ICollection<QuoteIscrizione> QuoteIscriziones { get; set; } = new List<QuoteIscrizione>();

    public virtual ICollection<RilevazioniIntermedi> RilevazioniIntermedis { get; set; } = new List<RilevazioniIntermedi>();

    public virtual ICollection<Rilevazioni> Rilevazionis { get; set; } = new List<Rilevazioni>();
}
