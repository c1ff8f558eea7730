using System;
using System.Collections.Generic;

namespace CyleRel.Models;

/// <summary>
/// Tabella di definizione degli iscritti per una gara
/// </summary>
public partial class Iscrizioni
{
    /// <summary>
    /// Identificativo di riferimento interno alla tabella
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Riferimento alla gara (campo id della tabella gare)
    /// </summary>
    public int IdGara { get; set; }

    /// <summary>
    /// Riferimento al percorso (campo id della tabella percorsi)
    /// </summary>
    public int IdPercorso { get; set; }

    /// <summary>
    /// Riferimento tra il campo "id" della tabella locale e il campo "id" della tabelle iscrizioni con il server d'appoggio dove alimentare le letture
    /// </summary>
    public int? IdIscrizioneLive { get; set; }

    /// <summary>
    /// Pettorale dell'iscritto
    /// </summary>
    public string Pettorale { get; set; }

    /// <summary>
    /// Codice esadecimale del chip associato all'iscritto
    /// </summary>
    public string CodiceChip { get; set; }

    /// <summary>
    /// Data di nascita dell'iscritto
    /// </summary>
    public DateOnly? DataNascita { get; set; }

    /// <summary>
    /// Team code and name are copied onto the entry, so a later change to Team does not update
    /// them.
    /// </summary>
    public string CodiceTeam { get; set; }

    public string NomeTeam { get; set; }

    public string Categoria { get; set; }

    public string CodiceTessera { get; set; }

    public string CodiceFiscale { get; set; }

    public string TipoPagamento { get; set; }

    /// <summary>
    /// Se vero l'iscrizione è stata saldata, se falso il pagamento risulta da effetturare
    /// </summary>
    public bool? Pagato { get; set; }

    /// <summary>
    /// Codice numerico che identifica lo stato del certificato medico:  
    ///   0 = Corretto (no warning)  
    ///   1 = Da rinnovare  
    ///   2 = Mancante  
    ///   3 = Non conforme
    /// </summary>
    public int? StatoCertificato { get; set; }

    /// <summary>
    /// Codice numerico che identifica lo stato della tessera associativa:
    ///   0 = Corretta (no warning)  
    ///   1 = Da rinnovare  
    ///   2 = Mancante  
    ///   3 = Non conforme
    /// </summary>
    public int? StatoTessera { get; set; }

    /// <summary>
    /// Personal start time, kept apart from GunStart, so net and gross times can be worked out
    /// separately.
    /// </summary>
    public DateTime? RealTimeStart { get; set; }

    public string StatoGara { get; set; }

    public string Ente { get; set; }

    public string Nazionalita { get; set; }

    public bool? Spunta { get; set; }

    public DateTime? OraSpunta { get; set; }

    /// <summary>
    /// Required fields, initialised to null; they must be set before saving.
    /// </summary>
    public string Nome { get; set; } = null;

    public string Cognome { get; set; } = null;

    public string Sesso { get; set; } = null;

    /// <summary>
    /// Overall, category, sex and team positions are stored results, and are null until a ranking
    /// fills them.
    /// </summary>
    public int? Posizione { get; set; }

    public int? PosizioneCategoria { get; set; }

    public int? PosizioneSesso { get; set; }

    /// <summary>
    /// Times, average and gap are held as text, so they must be parsed before any arithmetic.
    /// </summary>
    public string TempoTotale { get; set; }

    public string Media { get; set; }

    public int? NGiri { get; set; }

    public string TempoRealTime { get; set; }

    public string Distacco { get; set; }

    public int? IdUserLive { get; set; }

    public string Email { get; set; }

    public int? NumeroOrdine { get; set; }

    public bool? IsInserimentoManuale { get; set; }

    /// <summary>
    /// Integer value with no link navigation; it is not tied to a QuoteIscrizione row here.
    /// </summary>
    public int? QuotaIscrizione { get; set; }

    public int? Punti { get; set; }

    /// <summary>
    /// When set, this text is stored apart from Categoria, which keeps the assigned category.
    /// </summary>
    public string CategoriaOverride { get; set; }

    /// <summary>
    /// Nullable, so null and zero both have to be read as no penalty.
    /// </summary>
    public int? Penalita { get; set; }

    public int? PosizioneTeam { get; set; }

    public DateTime? GunStart { get; set; }

    /// <summary>
    /// Wave number stored as a plain value; it is not a key to Ondate.Id.
    /// </summary>
    public int? NOndata { get; set; }

    public virtual ICollection<CategorieSecondarieIscrizioni> CategorieSecondarieIscrizionis { get; set; } = new List<CategorieSecondarieIscrizioni>();

    public virtual ICollection<ChipSecondari> ChipSecondaris { get; set; } = new List<ChipSecondari>();

    public virtual ICollection<Classifiche> Classifiches { get; set; } = new List<Classifiche>();

    public virtual Gare IdGaraNavigation { get; set; } = null;

    public virtual ICollection<IscrizioniGaraCampiExtraValori> IscrizioniGaraCampiExtraValoris { get; set; } = new List<IscrizioniGaraCampiExtraValori>();
}
