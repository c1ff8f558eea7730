/*
 * Holds the program's shared state and helpers as static members of one class. This includes UI
 * colours, lookup dictionaries that turn stored codes or column names into localized labels,
 * queues and binding lists for detections, account fields, and position counters. The helpers
 * manage the user settings JSON under the roaming application data folder, format and parse time
 * strings, compute speed averages, gaps and positions for result lists, split triathlon legs,
 * assign points, and locate or run PostgreSQL tools. The ranking helpers share state:
 * CalculatePositions resets the posizioni* dictionaries, then fills them through
 * CalcolaPosizioneRelativa calls made in list order, so rank follows the order of the list passed
 * in. ConvertiFormatoTempo output feeds CalcolaMediaVelocita, and CalcolaPunteggi reads the
 * posizione fields that CalculatePositions writes.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using CyleRel.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;
using Serilog;
using System.Text.RegularExpressions;

namespace CyleRel.classes;

/// <summary>
/// Every member is static, so each field is one process-wide value seen by every form and thread
/// that uses it. Only the two queues are concurrent collections; the dictionaries and lists are
/// plain ones.
/// </summary>
public class globals
{
    public static int max_demo_detections = 10;
    /// <summary>
    /// A relative path, so when opened as it stands it resolves against the process's current
    /// directory, not against app_path.
    /// </summary>
    public static string LogErrorFile = "log/errors.log";

    #region TIMEOUT IDBOX CONNECTION
    /// <summary>
    /// Milliseconds, so the value shown is two seconds.
    /// </summary>
    public static int timeoutTCPms = 2000;
    #endregion TIMEOUT IDBOX CONNECTION  

    #region COLORS APP
    /* RGB 88, 88, 88 */
    public static Color form_bg_color = Color.FromArgb(88, 88, 88);

    /* RGB 33, 33, 33 */
    public static Color ralmetec_black_color = Color.FromArgb(33, 33, 33);

    /* RGB 234, 113, 17 */
    public static Color ralmetec_highlight_orange_color = Color.FromArgb(234, 113, 17);

    /* RGB 255, 182, 15 */
    public static Color ralmetec_orange_light_color = Color.FromArgb(255, 182, 15);

    /* RGB 68 104 125 */
    public static Color ralmetec_blue = Color.FromArgb(68, 104, 125);

    /* RGB 98 124 145 */
    public static Color ralmetec_blue_highlight = Color.FromArgb(98, 124, 145);

    /* RGB 0, 150, 95 */
    public static Color green_ralmetec = Color.FromArgb(0, 150, 95);

    /* RGB 210, 220, 230 */
    public static Color ralmetec_blue_selection_row = Color.FromArgb(210, 220, 230);

    /* RGB 254, 204, 189 */
    public static Color ralmetec_red_selection_row = Color.FromArgb(254, 204, 189);

    /* RGB 0, 150, 95 */
    public static Color green_start_button = Color.FromArgb(0, 150, 95);

    /* RGB 0, 130, 75 */
    public static Color green_start_button_mouse_down = Color.FromArgb(0, 130, 75);

    /* RGB 0, 170, 115 */
    public static Color green_start_button_mouse_over = Color.FromArgb(0, 170, 115);

    /* RGB 150, 0, 0 */
    public static Color color_error = Color.FromArgb(150, 0, 0);

    /* RGB 170, 0, 0 */
    public static Color color_error_highlight = Color.FromArgb(170, 0, 0);

    /* RGB 130, 0, 0 */
    public static Color color_error_mouse_down = Color.FromArgb(130, 0, 0);

    /* MediumSeaGreen */
    public static Color color_ok = Color.MediumSeaGreen;

    /* GREEN_MOUSEOVER: #46bd7b */
    public static Color color_ok_highlight = Color.FromArgb(70, 189, 123);
    /* BACKGROUND COLOR DATA GRID VIEW 
     * background color dati griglia principale iscrizioni spuntati 
     * #a4e7a5
     * */
    public static Color green_datagrid = Color.FromArgb(164, 231, 165);

    public static Color color_rowheader_datagrid = Color.FromArgb(242, 242, 242);

    public static Color color_yellow_datagrid = Color.FromArgb(255, 191, 0);

    public static Color color_red_datagrid = Color.FromArgb(255, 153, 153);

    public static Color color_yellow_light_datagrid = Color.FromArgb(255, 255, 204);

    public static Color color_gold_position = Color.FromArgb(255, 215, 0);

    public static Color color_silver_position = Color.FromArgb(170, 169, 173);

    public static Color color_bronze_position = Color.FromArgb(206, 159, 113);

    #endregion

    #region Language Codes App
    /// <summary>
    /// Kept as the exact inverse of LanguageStringFromCode. Adding a language means adding the pair
    /// to both, or a lookup in one direction throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, string> LanguageCodes = new Dictionary<string, string>
            {
                { "Italian", "it-IT" },
                { "English", "en-GB" },
                { "French", "fr-FR" },
                { "Spanish", "es-ES" }
            };
    public static Dictionary<string, string> LanguageStringFromCode = new Dictionary<string, string>
            {
                { "it-IT", "Italian" },
                { "en-GB", "English" },
                { "fr-FR", "French" },
                { "es-ES", "Spanish" }
            };
    #endregion

    /// <summary>
    /// These four strings are exactly the case labels that ConvertiFormatoTempo handles. Any other
    /// format string makes it return its input unchanged.
    /// </summary>
    public static List<string> formato_tempi_items = new List<string>() { "HH:mm:ss.fff", "HH:mm:ss.ff", "HH:mm:ss.f", "HH:mm:ss" };

    // Stringa di connessione al database. da modificare se necessario
    public static string StringaConnessione = "";

    /// <summary>
    /// Starts empty, like StringaConnessione; the database helpers here open connections with
    /// StringaConnessione, so that one must hold a real value before they run.
    /// </summary>
    public static string StringaConnessioneDefault = "";

    public static string url_lost_password = "https://cloud.racetiming.example/password_reset/";

    #region App Paths
    /// <summary>
    /// Evaluated once, when the class is first touched; CaricaReports computes the same directory
    /// again on its own.
    /// </summary>
    public static string app_path = Path.GetDirectoryName(Application.ExecutablePath);
    #endregion

    #region Logger
    /// <summary>
    /// Not created here, yet the catch blocks of GiriVerificaSalti, CalcolaMediaVelocita,
    /// CalculatePositions and others call log.Error, so it must be assigned before any of them can
    /// fail.
    /// </summary>
    public static Serilog.Core.Logger log;
    #endregion Logger

    #region Global Region
    //  true = esegue un max di 10 rilevazioni
    public static bool is_demo = true;

    public static string sw_version;

    public static Microsoft.Extensions.Hosting.IHost _host;

    public static string expire_date;

    public static bool risultati_live_en;

    public static bool flag_update_device_status;

    private const string ApiUrlGenderize = "https://api.genderize.io";

    // numberInt converted to string as Integer
    public static NumberFormatInfo numberInt = Application.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;

    public static Dictionary<string, string> dic_devlocal_label = new Dictionary<string, string>();

    /// <summary>
    /// The keys 0, 1 and 2 are the unitaMedia values handled by CalcolaMediaVelocita, and the
    /// misura_velocita values passed to it from CalcolaFrazioniTriathlon.
    /// </summary>
    public static Dictionary<int, string> dic_misure_velocita = new Dictionary<int, string>
    {
        { 0, "Km/h" },
        { 1, "m/Km" },
        { 2, "min/100m" }
    };

    /// <summary>
    /// Like every resource-backed dictionary below, the labels are read once during type
    /// initialization, in the UI culture active at that moment. A later language change does not
    /// relabel them. The empty key maps to an empty label, so a record with no payment type still
    /// finds an entry.
    /// </summary>
    public static Dictionary<string, string> dic_tipi_pagamento = new Dictionary<string, string>()
    {
        {"", "" },
        {"wire_transfer", resource.wire_transfer },
        {"creditcard", resource.creditcard },
        {"paypal", resource.paypal },
        {"at_location", resource.in_loco }
    };

    /// <summary>
    /// Integer status codes 0, 1 and 2 map to labels for to-verify, valid and not valid.
    /// </summary>
    public static Dictionary<int, string> dic_status_certificato = new Dictionary<int, string>()
    {
        {0, resource.certificato_stato_da_verificare },
        {1, resource.certificato_stato_ok },
        {2, resource.certificato_stato_ko }
    };

    public static Dictionary<int, string> dic_status_tessera = new Dictionary<int, string>()
    {
        {0, resource.tessera_da_verificare },
        {1, resource.tessera_ok },
        {2, resource.tessera_non_valida }
    };

    public static Dictionary<int, string> dic_race_type = new Dictionary<int, string>()
    {
        {0, resource.race_type_linea_circuito },
        {1, resource.race_type_crono },
        {2, resource.race_type_staffetta }
    };

    /// <summary>
    /// The keys match the tipo_ordinamento argument of CalcolaTuttiDistacchi: 0 compares
    /// tempo_totale, any other value compares tempo_real_time.
    /// </summary>
    public static Dictionary<int, string> dic_tipo_ordinamento = new Dictionary<int, string>()
    {
        {0, resource.gun_start },
        {1, resource.real_time }
    };

    public static Dictionary<int, string> dic_filtro_gare = new Dictionary<int, string>()
    {
        {0, resource.eventi_futuri },
        {1, resource.eventi_passati },
        {2, resource.eventi_tutti }
    };

    /// <summary>
    /// Maps database column names to grid header labels. A duplicate key in any of these
    /// initializers throws during type initialization and makes the whole class unusable, so new
    /// entries need distinct keys.
    /// </summary>
    public static Dictionary<string, string> dic_columns_anagrafica_db = new Dictionary<string, string>()
    {
        { "ente", resource.tes_anagrafica_ente },
        { "n_tessera", resource.tes_anagrafica_n_tessera },
        { "cognome", resource.tes_anagrafica_cognome },
        { "nome", resource.tes_anagrafica_nome },
        { "sesso", resource.tes_anagrafica_sesso },
        { "data_nascita", resource.tes_anagrafica_data_nascita },
        { "luogo_nascita", resource.tes_anagrafica_luogo_nascita },
        { "cf", resource.tes_anagrafica_cf },
        { "sigla_categoria", resource.tes_anagrafica_sigla_categoria },
        { "categoria", resource.tes_anagrafica_categoria },
        { "codice_team", resource.tes_anagrafica_codice_team },
        { "nome_team", resource.tes_anagrafica_nome_team },
        { "indirizzo", resource.tes_anagrafica_indirizzo },
        { "cap", resource.tes_anagrafica_cap },
        { "luogo_residenza", resource.tes_anagrafica_luogo_residenza },
        { "indirizzo_residenza", resource.tes_anagrafica_indirizzo_residenza },
        { "nazionalita", resource.tes_anagrafica_nazionalita },
        { "regione", resource.tes_anagrafica_regione },
        { "telefono", resource.tes_anagrafica_telefono },
        { "email", resource.tes_anagrafica_email },
        { "data_tesseramento", resource.tes_anagrafica_data_tesseramento },
        { "data_scadenza", resource.tes_anagrafica_data_scadenza },
    };

    /// <summary>
    /// Column order here is insertion order, which a plain Dictionary keeps as long as nothing is
    /// removed, so code that walks it sees the columns in this sequence.
    /// </summary>
    public static Dictionary<string, string> dic_columns_iscrizioni_db = new Dictionary<string, string>
    {
        { "id", "ID" },
        { "id_iscrizione_live", "ID Live" },
        { "id_circuit_subscription", "ID CIRC" },
        { "circuit_subscription_tax_description", resource.circuito_quota },
        { "pettorale", resource.user_add_pettorale },
        { "codice_chip", "Chip" },
        { "nome", resource.anagrafica_nome },
        { "cognome", resource.anagrafica_cognome },
        { "data_nascita", resource.tes_anagrafica_data_nascita },
        { "nazionalita", resource.tes_anagrafica_nazionalita },
        { "codice_team", resource.tes_anagrafica_codice_team },
        { "nome_team", resource.tes_anagrafica_nome_team },
        { "categoria", resource.tes_anagrafica_categoria },
        { "categoria_override", resource.categoria_override },
        { "sesso", resource.tes_anagrafica_sesso },
        { "ente", resource.tes_anagrafica_ente },
        { "codice_tessera", resource.anagrafica_n_tessera },
        { "id_percorso", resource.iscrizioni_id_percorso },
        { "n_ondata", resource.ondata },
        { "codice_fiscale", resource.anagrafica_cf },
        { "tipo_pagamento", resource.iscrizione_dg_tipo_pagamento },
        { "pagato", resource.iscrizione_dg_pagato },
        { "stato_certificato", resource.iscrizione_dg_stato_certificato },
        { "stato_tessera", resource.iscrizione_dg_stato_tessera },
        { "is_inserimento_manuale", resource.iscrizioni_inserimento_manuale },
        { "numero_ordine", resource.numero_ordine },
        { "email", resource.tes_anagrafica_email },
        { "quota_iscrizione", resource.quota_iscrizione }
    };

    /// <summary>
    /// Besides stored columns, this includes values computed in memory: posizione, posizione_sesso
    /// and posizione_categoria from CalculatePositions, distacco from CalcolaTuttiDistacchi, and
    /// punti from CalcolaPunteggi.
    /// </summary>
    public static Dictionary<string, string> dic_columns_gara_db = new Dictionary<string, string>
    {
        { "posizione", resource.posizione },
        { "id", "ID" },
        { "id_iscrizione_live", "ID Live" },
        { "pettorale", resource.user_add_pettorale },
        { "codice_chip", "Chip" },
        { "nome", resource.anagrafica_nome },
        { "cognome", resource.anagrafica_cognome },
        { "data_nascita", resource.tes_anagrafica_data_nascita },
        { "nazionalita", resource.tes_anagrafica_nazionalita },
        { "posizione_team", resource.posizione_team },
        { "codice_team", resource.tes_anagrafica_codice_team },
        { "nome_team", resource.tes_anagrafica_nome_team },
        { "posizione_categoria", resource.posizione_categoria },
        { "categoria", resource.tes_anagrafica_categoria },
        { "categoria_override", resource.categoria_override },
        { "posizione_sesso", resource.posizione_sesso },
        { "sesso", resource.tes_anagrafica_sesso },
        { "ente", resource.tes_anagrafica_ente },
        { "codice_tessera", resource.anagrafica_n_tessera },
        { "id_percorso", resource.iscrizioni_id_percorso },
        { "n_ondata", resource.ondata },
        { "spunta", resource.iscrizione_spunta },
        { "ora_spunta", resource.ora_spunta },
        { "real_time_start", resource.race_real_time_start },
        { "gun_start", resource.orario_gun_start },
        { "stato_gara", resource.stato_gara },
        { "media", resource.media },
        { "distacco", resource.distacco },
        { "n_giri", resource.n_giri },
        { "penalita", resource.handicap },
        { "tempo_totale", resource.tempo_totale },
        { "tempo_real_time", "Real Time" },
        { "n_intermedi", resource.punti_intermedi },
        { "controlli", resource.controlli },
        { "punti", resource.punteggi }
    };

    /// <summary>
    /// The championship view has no id, chip-only or lap columns, but it adds n_gare for the number
    /// of races counted.
    /// </summary>
    public static Dictionary<string, string> dic_columns_campionato = new Dictionary<string, string>()
    {
        { "posizione", resource.posizione },
        { "pettorale", resource.user_add_pettorale },
        { "codice_chip", "Chip" },
        { "nome", resource.anagrafica_nome },
        { "cognome", resource.anagrafica_cognome },
        { "data_nascita", resource.tes_anagrafica_data_nascita },
        { "nazionalita", resource.tes_anagrafica_nazionalita },
        { "posizione_team", resource.posizione_team },
        { "nome_team",  resource.tes_anagrafica_nome_team},
        { "posizione_categoria", resource.posizione_categoria},
        { "categoria",  resource.tes_anagrafica_categoria},
        { "posizione_sesso",  resource.posizione_sesso},
        { "sesso",  resource.tes_anagrafica_sesso},
        { "ente", resource.tes_anagrafica_ente },
        { "codice_tessera", resource.anagrafica_n_tessera },
        { "media", resource.media },
        { "distacco", resource.distacco },
        { "tempo_totale", resource.tempo_totale },
        { "tempo_real_time", "Real Time" },
        { "punti", resource.punti },
        { "n_gare", resource.b_race }
    };

    public static Dictionary<string, string> dic_columns_gare_db = new Dictionary<string, string>()
    {
        { "nome_gara", resource.race_list_dg_nome },
        { "data_gara", resource.race_list_dg_data_gara },
        { "luogo", resource.race_list_dg_luogo },
        { "disciplina", resource.race_list_dg_disciplina },
        { "descrizione", resource.race_list_dg_descrizione },
        { "id_gara_live", "ID LIVE" }
    };

    public static Dictionary<string, string> dic_columns_percorsi_db = new Dictionary<string, string>()
    {
        { "id_percorso_live", "ID LIVE" },
        { "nome", resource.race_percorsi_new_nome },
        { "descrizione", resource.race_percorsi_new_descrizione },
        { "lunghezza",  resource.race_percorsi_new_lunghezza },
        { "num_giri", resource.race_percorsi_new_num_giri },
        { "misura_velocita", resource.race_percorsi_misura_velocita },
        { "bandiera_scacchi", resource.race_percorsi_bandiera_scacchi },
        { "en_associa_per_intermedio", resource.en_associa_per_intermedio },
        { "n_intermedi_associazione", resource.n_intermedi_associazione },
        { "en_associa_per_pettorale", resource.en_associa_per_pettorale },
        { "da_pettorale", resource.da_pettorale },
        { "a_pettorale", resource.a_pettorale }
    };

    public static Dictionary<string, string> dic_columns_intermedi_db = new Dictionary<string, string>()
    {
        { "id_percorso", "ID " + resource.race_percorsi_new_percorso },
        { "descrizione", resource.race_percorsi_new_descrizione },
        { "lunghezza_percorso",  resource.race_percorsi_new_lunghezza }
    };

    public static Dictionary<string, string> dic_columns_team_db = new Dictionary<string, string>
    {
        { "ente", resource.tes_anagrafica_ente },
        { "codice_team", resource.tes_anagrafica_codice_team },
        { "nome_team", resource.tes_anagrafica_nome_team }
    };

    public static Dictionary<string, string> dic_columns_categorie_db = new Dictionary<string, string>()
    {
        { "ente", resource.tes_anagrafica_ente },
        { "categoria", resource.tes_anagrafica_categoria },
        { "per_eta", resource.categoria_calcolo_per_eta },
        { "anno_min", resource.tes_anagrafica_anno_min },
        { "anno_max", resource.tes_anagrafica_anno_max },
        { "sesso", resource.tes_anagrafica_sesso },
        { "anno_nascita_min", resource.categoria_anno_nascita_min},
        { "anno_nascita_max", resource.categoria_anno_nascita_max}
    };

    /// <summary>
    /// Same keys and labels as dic_columns_categorie_db, but held in a separate instance, so
    /// changing one leaves the other as it is.
    /// </summary>
    public static Dictionary<string, string> dic_columns_categorie_generali_db = new Dictionary<string, string>()
    {
        { "ente", resource.tes_anagrafica_ente },
        { "categoria", resource.tes_anagrafica_categoria },
        { "per_eta", resource.categoria_calcolo_per_eta },
        { "anno_min", resource.tes_anagrafica_anno_min },
        { "anno_max", resource.tes_anagrafica_anno_max },
        { "sesso", resource.tes_anagrafica_sesso },
        { "anno_nascita_min", resource.categoria_anno_nascita_min},
        { "anno_nascita_max", resource.categoria_anno_nascita_max}
    };
    /// <summary>
    /// Keyed by the db_ralmetec.tipi_campi enum, so each kind of extra field maps to a localized
    /// type name.
    /// </summary>
    public static Dictionary<db_ralmetec.tipi_campi, string> dic_tipi_campi_extra = new Dictionary<db_ralmetec.tipi_campi, string>
    {
        { db_ralmetec.tipi_campi.text, resource.text },
        { db_ralmetec.tipi_campi.integer, resource.integer },
        { db_ralmetec.tipi_campi.checkbox, resource.checkbox },
        { db_ralmetec.tipi_campi.array, resource.array},
    };

    /// <summary>
    /// Explicit values 0 and 1 match the decimal keys of ralmetec_box_protocol.
    /// </summary>
    public enum BoxProtocol
    {
        ralmetec = 0,
        ks = 1
    }
    // Reader protocol of the setting tcp_protocol_type: 0 lines split by ';', 1 by ','.
    public enum RFID_TYPE
    {
        IMPINJ = 0,
        KS = 1
    }
    /// <summary>
    /// No explicit values, so the members are numbered 0, 1 and 2 in declaration order; reordering
    /// them changes any stored integer form.
    /// </summary>
    public enum DetectionType
    {
        rilevazione,
        intermedio,
        controllo
    }
    /// <summary>
    /// Members are numbered 0 to 4 in declaration order. Only the first three appear in Devices.
    /// </summary>
    public enum DeviceType
    {
        ralmetec_box,
        cloud,
        mylaps,
        ralmetec_box_old,
        impinj
    }
    public enum ImportCsvType
    {
        tessere,
        team,
        categorie,
        iscrizioni,
        categorie_generali
    }


    /// <summary>
    /// A ConcurrentQueue, so detections can be enqueued and dequeued from different threads without
    /// extra locking.
    /// </summary>
    public static ConcurrentQueue<db_ralmetec.rilevazioni> q_detections = new ConcurrentQueue<db_ralmetec.rilevazioni>();

    public static ConcurrentQueue<db_ralmetec.iscrizioni> q_live_monitor = new ConcurrentQueue<db_ralmetec.iscrizioni>();

    public static string man_det_string = "M";

    public static string man_separator = "@";

    /// <summary>
    /// Keys are strings, not ints, and match the stato_gara field. CalculatePositions drops the
    /// entries with codes "2", "3" and "4" (the stato_dsq, stato_dnf and stato_dns labels) before
    /// ranking. Code "0" has an empty label.
    /// </summary>
    public static Dictionary<string, string> dic_stato_concorrente = new Dictionary<string, string>
    {
        { "0", ""},
        { "1", resource.stato_gara_terminata },
        { "2", resource.stato_dsq },
        { "3",  resource.stato_dnf},
        { "4",  resource.stato_dns}
    };

    public static Dictionary<int, string> dic_tabellone_orario = new Dictionary<int, string>
    {
        { 0, resource.tempo_gara },
        { 1, resource.tempo_concorrenti },
    };

    /// <summary>
    /// Constructed during type initialization, so its constructor runs the first time any member of
    /// this class is used.
    /// </summary>
    public static ImpinjReaderManager impinjManager = new ImpinjReaderManager();

    /// <summary>
    /// Fourteen report types keyed 0 to 13. Entries 8 and 9 use literal text, not resources, so
    /// they are the same in every language.
    /// </summary>
    public static Dictionary<int, string> dic_stampe_tipologia = new Dictionary<int, string>
    {
        { 0, resource.stampe_assoluti },
        { 1, resource.stampe_categorie },
        { 2, resource.stampe_sesso },
        { 3, resource.stampe_triathlon },
        { 4, resource.stampe_triathlon_estesa },
        { 5, resource.stampe_team_punti },
        { 6, resource.stampe_concorrenti_punti },
        { 7, resource.stampe_team_posizione },
        { 8, "DNS - DNF" },
        { 9, "DSQ" },
        { 10, resource.stampe_staffetta_team },
        { 11, resource.stampe_staffetta_individuali },
        { 12, resource.stampe_real_time},
        { 13, resource.stampe_presenze_team}
    };

    public static Dictionary<int, string> dic_stampe_team = new Dictionary<int, string>
    {
        { 0, resource.posizione_team_migliore },
        { 1, resource.posizione_team_peggiore },
        { 2, resource.posizione_team_custom }
    };

    /// <summary>
    /// The keys match the Settings.Default.report_punteggi cases in CalcolaPunteggi, which pick
    /// posizione, posizione_categoria or posizione_sesso for the points lookup.
    /// </summary>
    public static Dictionary<int, string> dic_stampe_punteggi = new Dictionary<int, string>
    {
        { 0, resource.report_punti_generale },
        { 1, resource.report_punti_categoria },
        { 2, resource.report_punti_sesso }
    };

    /// <summary>
    /// Use to Keep Synchronize in realtime dettections list with UI
    /// </summary>
    public static BindingList<db_ralmetec.rilevazioni> _detections = new BindingList<db_ralmetec.rilevazioni>();


    public static string cloud_link_update = "https://cloud.racetiming.example/software/";

    public static List<string> tab_type_list = new List<string>
    {
        "VelmeTra Tab",
        "Microgate MicroTab",
        "THS Tab",
        "VelmeTraTab V2",
    };
    /// <summary>
    /// Keys are decimal, so a lookup uses a decimal value, such as 1m or an int widened to decimal.
    /// DeviceType members without a key here cannot be reached through this map.
    /// </summary>
    public static Dictionary<decimal, DeviceType> Devices = new Dictionary<decimal, DeviceType>
    {
        {0, DeviceType.ralmetec_box },
        {1, DeviceType.cloud},
        {2, DeviceType.mylaps},
    };

    public static Dictionary<decimal, BoxProtocol> ralmetec_box_protocol = new Dictionary<decimal, BoxProtocol>
    {
        {0, BoxProtocol.ralmetec },
        {1, BoxProtocol.ks}
    };

    /// <summary>
    /// Six box roles keyed 0 to 5; entry 5 is literal text.
    /// </summary>
    public static Dictionary<decimal, string> race_box_type = new Dictionary<decimal, string>
    {
        {0, resource.contagiri_arrivo},
        {1, resource.partenza_arrivo_contagiri},
        {2, resource.partenza},
        {3, resource.intermedio},
        {4, resource.controllo},
        {5, "Test"},
    };

    public static Dictionary<string, websocket_listener> ws_enabled_dev_list = new Dictionary<string, websocket_listener>();

    /// <summary>
    /// Only a file name. EnsureConfigurationFileExists, UpdateAccountSettings and
    /// ReadConfigurationValue each join it to the CyleRel folder under the roaming application data
    /// directory.
    /// </summary>
    public static string usersettingsFileName = "usersettings.json";

    // Cloud Account
    public static string cloud_username = "";
    /// <summary>
    /// In-memory account fields; the JSON keys that EnsureConfigurationFileExists creates use
    /// matching names, such as CloudToken.
    /// </summary>
    public static string cloud_token = "";
    public static string cloud_password = "";
    public static string cloud_team = "";
    public static bool cloud_official_timer = false;

    // Live Account
    public static string live_username = "";
    /// <summary>
    /// Same pattern for the live account, with keys such as LiveToken in the settings JSON.
    /// </summary>
    public static string live_token = "";
    public static string live_password = "";
    public static string live_team = "";

    // FIDAL Account
    public static string fidal_username = "";
    /// <summary>
    /// Matches the fidal_password key, which, unlike the others, keeps the lower-case name.
    /// </summary>
    public static string fidal_password = "";

    /// <summary>
    /// CalculatePositions replaces this and the four dictionaries below with new empty ones on
    /// every run, then counts into them. They are read only as running counters during that run.
    /// </summary>
    public static Dictionary<int, int> posizioniPerPercorso = new Dictionary<int, int>();

    public static Dictionary<string, int> posizioniPerCategoria = new Dictionary<string, int>();

    public static Dictionary<string, int> posizioniPerSesso = new Dictionary<string, int>();

    public static Dictionary<int, Dictionary<string, int>> posizioniPerSessoPerPercorso = new Dictionary<int, Dictionary<string, int>>();

    public static Dictionary<int, Dictionary<string, int>> posizioniPerCategoriaPerPercorso = new Dictionary<int, Dictionary<string, int>>();

    /// <summary>
    /// Keyed by the full report path built in CaricaReports, so a lookup must use the same path
    /// string.
    /// </summary>
    public static Dictionary<string, Microsoft.Reporting.WinForms.LocalReport> compiledReports = new Dictionary<string, Microsoft.Reporting.WinForms.LocalReport>();

    #endregion Global Region

    public static bool IsValidVersionFormat(string version)
    {
        // Regex to match version format "n.n.n"
        string pattern = @"^\d+\.\d+\.\d+$";
        return Regex.IsMatch(version, pattern);
    }

    /// <summary>
    /// Only version is checked against the n.n.n format; an invalid one gives false.
    /// comparisonVersion goes straight to the Version constructor, which throws if it is malformed.
    /// The comparison is numeric per part, so "1.10.0" is not less than "1.9.0".
    /// </summary>
    public static bool IsVersionLessThan(string version, string comparisonVersion)
    {
        if (IsValidVersionFormat(version))
        {
            Version v1 = new Version(version);
            Version v2 = new Version(comparisonVersion);
            return v1 < v2;
        }
        
        return false;
    }


    /// <summary>
    /// Returns one of four strings: "M" when the service reports "male", "F" for any other
    /// successful reply (a null gender included), "X" for a non-success status code, and "ERROR"
    /// when any exception occurs. The name is put into the query string as it stands, without URL
    /// encoding, and each call creates and disposes its own HttpClient.
    /// </summary>
    public static async Task<string> GetGender(string name)
    {
        try
        {
            string apiUrl = $"{Settings.Default.genderize_api_endpoint}?name={name}";

            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage response = await client.GetAsync(apiUrl);

                if (response.IsSuccessStatusCode)
                {
                    string jsonResponse = await response.Content.ReadAsStringAsync();
                    dynamic result = JsonConvert.DeserializeObject(jsonResponse);

                    string gender = result.gender;
                    double probability = result.probability;

                    string gen = "F";

                    if (gender == "male")
                    {
                        gen = "M";
                    }

                    return gen;
                }
                else
                {
                    return "X";
                }
            }
        }
        catch
        {
            return "ERROR";
        }
    }

    /// <summary>
    /// Acts only when the board is enabled and shows competitor time (mode 1). Board types 0 and 4
    /// get the time with its colons removed, behind a one-letter prefix: "00:12:34.5" becomes
    /// "W001234.5" for type 0 or "D001234.5" for type 4. Other types send nothing. The port is
    /// opened and closed on every call, and any exception is swallowed.
    /// </summary>
    public static void TabelloneSetTempoConcorrente(string tempo_concorrente)
    {
        try
        {
            if (Settings.Default.tabellone_abilitato && Settings.Default.tabellone_tempo_visualizzato == 1)
            {
                if (Settings.Default.tabellone_tipologia == 0)
                {
                    TabVelmeTra.TabelloneChina.InitCom();
                    TabVelmeTra.TabelloneChina.WriteString("W" + tempo_concorrente.Replace(":", ""));
                    TabVelmeTra.TabelloneChina.CloseCom();
                }
                else if (Settings.Default.tabellone_tipologia == 4)
                {
                    TabVelmeTra.TabelloneChina.InitCom();
                    TabVelmeTra.TabelloneChina.WriteString("D" + tempo_concorrente.Replace(":", ""));
                    TabVelmeTra.TabelloneChina.CloseCom();
                }
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Writes to the executable's own .config file, so the process needs write access to that
    /// folder. If the appSettings key "language" does not exist, the indexer returns null and the
    /// assignment throws NullReferenceException. RefreshSection makes later
    /// ConfigurationManager.AppSettings reads see the new value without a restart.
    /// </summary>
    public static void UpdateLanguage(string lang_code)
    {
        var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        // Assuming you store language info with a key "language"
        config.AppSettings.Settings["language"].Value = lang_code;
        config.Save();
        ConfigurationManager.RefreshSection("appSettings");
    }

    /// <summary>
    /// Creates the settings file with every key empty, or adds only the keys missing from an
    /// existing file; values already there are never overwritten. The file must hold valid JSON,
    /// since JObject.Parse throws on anything else and nothing here catches it. CloudOfficialTimer
    /// is seeded as an empty string, not a JSON boolean.
    /// </summary>
    public static void EnsureConfigurationFileExists()
    {
        string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string folderPath = Path.Combine(appDataFolder, "CyleRel");

        // Ensure the directory exists
        Directory.CreateDirectory(folderPath);

        // Define the file path
        string filePath = Path.Combine(folderPath, usersettingsFileName);

        // Create the initial JSON structure
        JObject initialJsonObject = new JObject
        {
            ["LiveUsername"] = "",
            ["LivePassword"] = "",
            ["LiveToken"] = "",
            ["LiveTeam"] = "",
            ["CloudUsername"] = "",
            ["CloudPassword"] = "",
            ["CloudToken"] = "",
            ["CloudTeam"] = "",
            ["CloudOfficialTimer"] = "",
            ["fidal_username"] = "",
            ["fidal_password"] = ""
        };

        // Check if file exists
        if (!File.Exists(filePath))
        {
            // If the file doesn't exist, write the initial JSON structure
            File.WriteAllText(filePath, initialJsonObject.ToString());
        }
        else
        {
            // Read the existing JSON structure
            string existingJson = File.ReadAllText(filePath);

            // Parse the existing JSON and deserialize into an object
            JObject existingJsonObject = JObject.Parse(existingJson);

            // Check and merge missing keys
            bool updated = false;
            // Each template property is added only when absent, so user values survive while new
            // keys in the template reach older files.
            foreach (var property in initialJsonObject.Properties())
            {
                if (!existingJsonObject.ContainsKey(property.Name))
                {
                    existingJsonObject[property.Name] = property.Value;
                    updated = true;
                }
            }

            // If there were missing keys, write the updated JSON
            if (updated)
            {
                // Rewritten only when a key was added, so an up-to-date file is left untouched.
                File.WriteAllText(filePath, existingJsonObject.ToString());
            }
        }
    }

    // Function to write the settings to usersettings.json
    public static void UpdateAccountSettings(string field, string value)
    {
        // Assumes the file already exists: there is no try block, so a missing file or invalid
        // JSON throws to the caller. EnsureConfigurationFileExists needs to run first.
        string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string folderPath = Path.Combine(appDataFolder, "CyleRel");
        string filePath = Path.Combine(folderPath, usersettingsFileName);

        // Read the existing JSON structure
        string existingJson = File.ReadAllText(filePath);

        // Parse the existing JSON and deserialize into an object
        JObject existingJsonObject = JObject.Parse(existingJson);

        // Adds the key if absent or replaces it if present. The value is always stored as a JSON
        // string, even for fields such as CloudOfficialTimer.
        existingJsonObject[field] = value;

        // Write the updated JSON
        File.WriteAllText(filePath, existingJsonObject.ToString());
    }

    // Function to read a value from usersettings.json
    public static string ReadConfigurationValue(string key)
    {
        // Three possible outcomes. Any failure (missing file, unreadable file, bad JSON) leaves
        // this "" in place. A missing key returns null, because the null-conditional result
        // replaces the "". Otherwise the value comes back as text.
        string value = "";

        try
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string folderPath = Path.Combine(appDataFolder, "CyleRel");
            string filePath = Path.Combine(folderPath, usersettingsFileName);

            // Read the existing JSON structure
            string existingJson = File.ReadAllText(filePath);

            // Parse the existing JSON and deserialize into an object
            JObject existingJsonObject = JObject.Parse(existingJson);

            value = existingJsonObject[key]?.ToString(); // Retrieve the value for the specified key
        }
        catch { }

        return value;
    }

    public static void CheckAndReplaceConfigFile()
    {
        // Opens the per-user configuration to learn where its user.config lives. That file sits in
        // a folder named after the version, whose parent holds the folders of the other versions.
        var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);

        string configpath = configuration.FilePath;

        string directoryPath = Path.GetDirectoryName(configpath);

        // Ottieni la directory genitrice
        string parentDirectoryPath = Directory.GetParent(directoryPath)?.FullName;

        Console.WriteLine("directoryPath = " + directoryPath);
        Console.WriteLine("parentDirectoryPath = " + parentDirectoryPath);

        // Every sibling folder name must parse as a Version. A folder named otherwise makes the
        // Version constructor throw out of this method, since there is no catch here.
        if (parentDirectoryPath != null && Directory.Exists(parentDirectoryPath))
        {
            // Ottieni tutte le directory all'interno della directory genitrice
            var versionDirectories = Directory.GetDirectories(parentDirectoryPath)
                .Select(d => new { Path = d, Version = new Version(Path.GetFileName(d)) })
                .OrderByDescending(d => d.Version);

            // Cerca nella versione più recente, escludendo quella corrente
            foreach (var versionDir in versionDirectories)
            {
                // Folders are visited newest version first, skipping the current one. The first
                // one containing user.config at any depth ends the search after its path and the
                // current config path are written to the console.
                if (versionDir.Path == directoryPath)
                    continue; // Salta la directory corrente

                // Cerca il file user.config
                var configFiles = Directory.GetFiles(versionDir.Path, "user.config", SearchOption.AllDirectories);
                if (configFiles.Length > 0)
                {
                    Console.WriteLine(configFiles[0]);
                    Console.WriteLine(configpath);

                    return;
                }
            }
        }
    }

    /// <summary>
    /// Image.FromStream needs its stream kept open for the image's whole life; here the stream is
    /// not disposed, so it stays available to the returned image.
    /// </summary>
    public static Image ConvertByteArrayToImage(byte[] byteArray)
    {
        return Image.FromStream(new MemoryStream(byteArray));
    }

    /// <summary>
    /// Stretches to exactly width by height without keeping the aspect ratio. The source image is
    /// not disposed, and the caller owns the returned Bitmap and must dispose it.
    /// </summary>
    public static Image ResizeImage(Image imgToResize, int width, int height)
    {
        var destImage = new Bitmap(width, height);

        using (var graphics = Graphics.FromImage(destImage))
        {
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(imgToResize, 0, 0, width, height);
        }

        return destImage;
    }

    /// <summary>
    /// Parses with the current culture: under it-IT "1,5" is a valid decimal, while under en-GB the
    /// comma counts as a group separator. Null or empty input returns false.
    /// </summary>
    public static bool CheckIfDecimal(string s)
    {
        bool IsNumeric;
        decimal n;

        IsNumeric = decimal.TryParse(s, out n);

        if (IsNumeric)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Out-of-range text such as "3000000000" and text with a fraction such as "12.0" both return
    /// false.
    /// </summary>
    public static bool IsInteger(string str)
    {
        return int.TryParse(str, out _);
    }

    /// <summary>
    /// The pattern needs at least one character, so "" gives false; a "0x" prefix also fails
    /// because of the x. A null string throws ArgumentNullException.
    /// </summary>
    public static bool IsHexadecimal(string str)
    {
        // Espressione regolare per controllare la presenza di caratteri esadecimali
        string pattern = "^[0-9A-Fa-f]+$";

        return Regex.IsMatch(str, pattern);
    }

    /// <summary>
    /// The input is trimmed and lower-cased first, so " YES " and "Si" both return true. Any value
    /// outside the two lists returns defaultValue, for example "maybe" with the default false.
    /// </summary>
    public static bool StringToBoolean(string value, bool defaultValue = false)
    {
        try
        {
            // Controllo valori null o vuoti
            if (string.IsNullOrEmpty(value)) return defaultValue;

            // Normalizzazione input
            value = value.Trim().ToLower();

            // Tentativo parsing diretto
            if (bool.TryParse(value, out bool result)) return result;

            // Gestione valori non standard
            string[] falseValues = { "0", "no", "false", "n", "f", "ko" };
            string[] trueValues = { "1", "yes", "true", "y", "t", "ok", "si", "sì" };

            if (falseValues.Contains(value)) return false;

            if (trueValues.Contains(value)) return true;

            // Ritorno default
            return defaultValue;
        }
        catch
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// Waits at most 500 ms. SendPingAsync also accepts a host name. Any exception, such as a name
    /// that cannot be resolved, leaves the result false.
    /// </summary>
    public static async Task<bool> IsIpOnline(string IP)
    {
        bool isInternetAvailable = false;

        try
        {
            using (Ping ping = new Ping())
            {
                PingReply reply = await ping.SendPingAsync(IP, 500);

                if (reply != null && reply.Status == IPStatus.Success)
                {
                    isInternetAvailable = true;
                }
            }
        }
        catch
        {
            // Se c'è un errore nel ping, assumiamo che Internet non sia disponibile.
        }

        return isInternetAvailable;
    }

    public static bool CheckIfValidIp(string ip)
    {
        // Prova a convertire la stringa IP in un oggetto IPAddress
        if (IPAddress.TryParse(ip, out IPAddress _))
        {
            // Se la conversione ha successo, l'IP è valido
            return true;
        }
        else
        {
            // Se la conversione fallisce, l'IP non è valido
            return false;
        }
    }

    /// <summary>
    /// Ottiene il delimitatore utilizzato in un file CSV.
    /// </summary>
    /// <param name="filePath">Il percorso del file CSV.</param>
    /// <returns>Il carattere delimitatore del file CSV.</returns>

    public static char GetCsvDelimiter(string filePath)
    {
        // Caratteri comuni utilizzati come delimitatore nei file CSV
        char[] possibleDelimiters = { ',', ';', '\t' };

        // Only the first line is inspected, and a candidate wins only with a strictly higher
        // count, so ties go to the earlier character in the order ',', ';', tab. For "a;b;c,d"
        // semicolon scores 2 against comma's 1, giving ';'.
        int maxDelimiterCount = 0;
        char detectedDelimiter = ','; // Valore predefinito

        try
        {
            // Apre il file in modalità di lettura
            using (var reader = new StreamReader(filePath))
            {
                // Legge la prima riga del file
                string firstLine = reader.ReadLine();

                // Analizza ogni carattere possibile come delimitatore
                foreach (char possibleDelimiter in possibleDelimiters)
                {
                    // An empty file gives a null first line; Count then throws, the catch swallows
                    // it, and the default ',' is returned. A missing file ends the same way.
                    int delimiterCount = firstLine.Count(c => c == possibleDelimiter);

                    // Verifica se il carattere corrente è il delimitatore più comune finora
                    if (delimiterCount > maxDelimiterCount)
                    {
                        maxDelimiterCount = delimiterCount;
                        detectedDelimiter = possibleDelimiter;
                    }
                }
            }
        }
        catch
        {
            // Gestione degli errori nel caso in cui il file non possa essere letto
        }

        // Ritorna il delimitatore rilevato
        return detectedDelimiter;
    }


    /// <summary>
    /// Creates a new countries list
    /// </summary>
    /// <returns></returns>
    public static IEnumerable<string> CountryList()
    {
        // Create a list to store the country names
        List<string> countryNames = new List<string>();

        // Loop through all the country codes and get the country name for each one
        foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
        {
            // Many cultures share a country (fr-FR and br-FR, for example), so the same
            // three-letter code is added several times here. Distinct removes the repeats later.
            RegionInfo region = new RegionInfo(culture.Name);
            countryNames.Add(region.ThreeLetterISORegionName.ToString());
        }

        // Order the list alphabetically and return it
        IEnumerable<string> orderedCountryNames = countryNames.OrderBy(names => names).Distinct();

        // Distinct keeps the first occurrence of each item in order, so the alphabetical order
        // from OrderBy survives. The query is deferred and re-runs its sort each time the result
        // is enumerated.
        return orderedCountryNames;
    }

    /// <summary>
    /// "IT" becomes "ITA"; a culture name such as "it-IT" also works. Input that RegionInfo
    /// rejects, null included, is returned unchanged.
    /// </summary>
    public static string Convert2LettersNationTo3Letters(string twoLetterCountryCode)
    {
        string countryCode = twoLetterCountryCode;

        try
        {
            countryCode = new RegionInfo(twoLetterCountryCode).ThreeLetterISORegionName;
        }
        catch
        {

        }

        return countryCode;
    }

    /// <summary>
    /// The year difference is reduced by one while this year's birthday is still ahead. Born on 15
    /// June, with today 14 June 24 years later: 24, then AddYears(24) falls after today, so 23. For
    /// a 29 February birthday AddYears lands on 28 February in a non-leap year, so the age goes up
    /// that day.
    /// </summary>
    public static int CalcolaEta(DateTime dataNascita)
    {
        DateTime oggi = DateTime.Today;
        int eta = oggi.Year - dataNascita.Year;

        // Controlla se il compleanno è già passato quest'anno
        if (oggi < dataNascita.AddYears(eta))
        {
            eta--;
        }

        return eta;
    }

    /// <summary>
    /// Ignores whether the birthday has passed: an age of 30 gives the current year minus 30,
    /// though such a person may have been born in the year before.
    /// </summary>
    public static int CalcolaAnnoDiNascita(int eta)
    {
        int annoDiNascita = DateTime.Now.Year;
        int risultato = annoDiNascita - eta;

        return risultato;
    }

    /// <summary>
    /// Returns the updated counter and the computed main category. The counter starts at index and
    /// rises by one for each main category written and each secondary category inserted, so callers
    /// can chain calls over a list and total the changes. With no birth date nothing happens and
    /// (index, null) is returned. With updatedb false nothing is written and the counter stays at
    /// index. The in-memory item.categoria is not changed here.
    /// </summary>
    public static async Task<(int, string)> CalcolaCategoriaGARA(db_ralmetec.iscrizioni item, db_ralmetec.gare GARA, int index, bool updatedb = true)
    {
        int COUNT = index;

        string categoriaCalcolata = null;

        if (item.data_nascita != null)
        {
            int id = item.id;

            string ente = item.ente != null ? item.ente : "";
            string sesso = item.sesso;

            int eta = CalcolaEta(item.data_nascita.Value); // Enti, Sesso, Eta, CategoriaRequest

            var campi_extra_valori = await db_ralmetec.SelectRecordsAsync<db_ralmetec.iscrizioni_gara_campi_extra_valori>("public.iscrizioni_gara_campi_extra_valori", "id_iscrizione", id);

            var (CategoriaCalcolata, CategorieSecondarie) = await db_ralmetec.CalcolaCategorie(GARA.id, eta, sesso, ente, item.data_nascita, campi_extra_valori);

            if (CategoriaCalcolata != null)
            {
                // A manual override, meaning any non-empty categoria_override, blocks the database
                // update. The computed category is still returned below.
                if (item.categoria_override == "" || item.categoria_override == null)
                {
                    if (updatedb == true)
                    {
                        // Writes only when the stored value differs, so running the method again
                        // on an up-to-date list leaves the counter unchanged.
                        if (item.categoria != CategoriaCalcolata.categoria)
                        {
                            await db_ralmetec.UpdateRecordAsync("public.iscrizioni", id, "categoria", CategoriaCalcolata.categoria, "TextBox");
                            COUNT++;
                        }
                    }
                }

                categoriaCalcolata = CategoriaCalcolata.categoria;
            }


            // Secondary categories are rebuilt even when no main category matched. All existing
            // rows for the entry are deleted first, so repeated runs do not accumulate duplicates.
            if (updatedb == true)
            {
                // aggiorna le categorie secondarie
                await db_ralmetec.DeleteRecords("public.categorie_secondarie_iscrizioni", "id_iscrizione", id);

                if (CategorieSecondarie.Count > 0)
                {
                    foreach (string cat in CategorieSecondarie)
                    {
                        db_ralmetec.categorie_secondarie_iscrizioni cat2 = new db_ralmetec.categorie_secondarie_iscrizioni();

                        cat2.id_iscrizione = id;
                        cat2.id_gara = GARA.id;
                        cat2.categoria = cat;
                        cat2.categoria_override = "";

                        await db_ralmetec.InsertAsync("public.categorie_secondarie_iscrizioni", cat2);

                        COUNT++;
                    }
                }
            }
        }

        return (COUNT, categoriaCalcolata);
    }

    /// <summary>
    /// A CSV field: a value containing the separator, quotes or line breaks is written quoted, its
    /// quotes doubled; any other value, null included, is returned as it is.
    /// </summary>
    public static string CampoCsv(string value, string separator)
    {
        if (value == null || (!value.Contains(separator) && value.IndexOfAny(new[] { '"', '\r', '\n' }) < 0)) return value;
        // Example with separator ";": the value a;"b" becomes "a;""b""", wrapped in quotes with
        // its inner quotes doubled.
        return "\"" + value.Replace("\"", "\"\"") + "\"";
    }

    /// <summary>
    /// The input must look like H:mm:ss.fff. The part after the dot is read as a whole number of
    /// milliseconds, so it needs three digits: "00:00:01.5" would mean 5 ms. Input without a dot
    /// throws before tempoMod is cleared, so the catch returns the input unchanged. Null or empty
    /// input gives "00:00:00" whatever the requested format.
    /// </summary>
    public static string ConvertiFormatoTempo(string tempoInput, string formatoOutput)
    {
        string tempoMod = tempoInput;

        if (tempoInput == null || tempoInput == "") return "00:00:00";

        try
        {

            string[] tempoParts = tempoInput.Split(':');

            TimeSpan tempo = new TimeSpan(0, int.Parse(tempoParts[0]), int.Parse(tempoParts[1]), int.Parse(tempoParts[2].Split('.')[0]), int.Parse(tempoParts[2].Split('.')[1]));

            // Only the whole-second format rounds up; the others truncate. "00:00:59.001" becomes
            // "00:01:00" in HH:mm:ss, while "01:02:03.456" becomes "01:02:03.45" in HH:mm:ss.ff.
            if (formatoOutput == "HH:mm:ss" && tempo.Milliseconds >= 1)
            {
                // Aggiungi 1 secondo
                tempo = tempo.Add(TimeSpan.FromSeconds(1));

            }


            tempoMod = string.Empty;

            switch (formatoOutput)
            {
                case "HH:mm:ss":
                    // TotalHours is used instead of Hours, so a duration over a day keeps counting
                    // hours: 25 hours prints as "25:00:00", not "01:00:00".
                    tempoMod = string.Format("{0}:{1}:{2}", ((int)tempo.TotalHours).ToString("D2"), tempo.Minutes.ToString("D2"), tempo.Seconds.ToString("D2"));
                    break;
                case "HH:mm:ss.f":
                    tempoMod = string.Format("{0}:{1}:{2}.{3}", ((int)tempo.TotalHours).ToString("D2"), tempo.Minutes.ToString("D2"), tempo.Seconds.ToString("D2"), (tempo.Milliseconds / 100).ToString("D1"));
                    break;
                case "HH:mm:ss.ff":
                    tempoMod = string.Format("{0}:{1}:{2}.{3}", ((int)tempo.TotalHours).ToString("D2"), tempo.Minutes.ToString("D2"), tempo.Seconds.ToString("D2"), (tempo.Milliseconds / 10).ToString("D2"));
                    break;
                case "HH:mm:ss.fff":
                    tempoMod = string.Format("{0}:{1}:{2}.{3}", ((int)tempo.TotalHours).ToString("D2"), tempo.Minutes.ToString("D2"), tempo.Seconds.ToString("D2"), tempo.Milliseconds.ToString("D3"));
                    break;
                default:
                    tempoMod = tempoInput;
                    break;
            }
        }
        catch { }

        return tempoMod;
    }

    /// <summary>
    /// tempo_giro_medio is compared with TotalSeconds, so it must be in seconds. The percentage
    /// part uses integer arithmetic before becoming a double: 300 s at 20% gives 360, while 95 s at
    /// 15% gives 1425/100 = 14, so 109. A lap at or above the limit returns true.
    /// </summary>
    public static bool GiriVerificaSalti(int tempo_giro_medio, int percentuale, TimeSpan tempo_giro)
    {
        bool tempo_giro_impossibile = false;

        try
        {
            double limitebrutto = tempo_giro_medio + ((tempo_giro_medio * percentuale) / 100);

            if (tempo_giro.TotalSeconds >= (int)limitebrutto)
            {
                tempo_giro_impossibile = true;
            }

        }

        catch (Exception m)
        {
            log.Error("check laps duration limit: " + m.Message);
        }

        return tempo_giro_impossibile;

    }

    /// <summary>
    /// distanza is in metres, because it is divided by 1000 to get kilometres. Tracing "00:30:00"
    /// over "10000": unit 0 gives 10 / 0.5 = 20, so "20"; unit 1 gives 30 / 10 = 3 min per km, so
    /// 180 s and "03:00"; unit 2 gives 30 / 100 = 0.3 min, so 18 s and "00:18". Either string
    /// failing to parse returns "0".
    /// </summary>
    public static string CalcolaMediaVelocita(string tempo, string distanza, int unitaMedia = 0)
    {
        try
        {
            if (!TimeSpan.TryParse(tempo, out TimeSpan tempoTotale))
            {
                return "0";
            }

            if (!double.TryParse(distanza, out double distanzaKm))
            {
                return "0";
            }

            double velocitaMediaKmH = distanzaKm / 1000d / tempoTotale.TotalHours;
            double minutiAlKm = tempoTotale.TotalMinutes / (distanzaKm / 1000d);

            switch (unitaMedia)
            {
                case 0: // Km/h
                    // Truncated, not rounded, so 19.9 km/h shows as "19".
                    int kmh = (int)velocitaMediaKmH;
                    return $"{kmh}";
                case 1: // Minuti al Km
                    int secondiAlKm = (int)(minutiAlKm * 60);
                    TimeSpan tempoAlKm = TimeSpan.FromSeconds(secondiAlKm);
                    return $"{(int)tempoAlKm.TotalMinutes:D2}:{tempoAlKm.Seconds:D2}";
                case 2: // min/100m
                    double minutiAl100m = tempoTotale.TotalMinutes / (distanzaKm / 100d);
                    int secondiAl100m = (int)(minutiAl100m * 60);
                    TimeSpan tempoAl100m = TimeSpan.FromSeconds(secondiAl100m);
                    return $"{(int)tempoAl100m.TotalMinutes:D2}:{tempoAl100m.Seconds:D2}";
                default:
                    return "0";
            }
        }
        catch (Exception m)
        {
            log.Error("CalcolaMediaVelocita: " + m.Message);

            return "0";
        }
    }

    /// <summary>
    /// In pace mode each entry must be "mm:ss". The two parts become seconds, the average is taken,
    /// and it is formatted back with truncation: "04:30" and "05:00" give (270 + 300) / 2 = 285, so
    /// "04:45". Malformed entries are skipped; if none is valid the result is "0".
    /// </summary>
    public static string CalcolaMediaDelleVelocita(List<string> medie, bool minutiPerKm)
    {
        try
        {
            if (medie == null || medie.Count == 0)
                return "0";

            if (minutiPerKm)
            {
                double somma = 0;
                int count = 0;

                foreach (string media in medie)
                {
                    string[] parti = media.Split(':');
                    if (parti.Length != 2)
                        continue;

                    if (int.TryParse(parti[0], out int ore) &&
                        int.TryParse(parti[1], out int secondi))
                    {
                        somma += ore * 60 + secondi;
                        count++;
                    }
                }

                if (count == 0)
                    return "0";

                double mediaInMinuti = somma / count;
                int ore2 = (int)(mediaInMinuti / 60);
                int secondi2 = (int)(mediaInMinuti % 60);

                return $"{ore2:D2}:{secondi2:D2}";
            }
            else
            {
                double somma = 0;
                int count = 0;

                foreach (string media in medie)
                {
                    if (int.TryParse(media, out int val))
                    {
                        somma += val;
                        count++;
                    }
                }

                if (count == 0)
                    return "0";

                // Math.Round uses banker's rounding by default: an average of 20.5 gives 20 and
                // 21.5 gives 22. Only whole-number entries are counted.
                int mediaFinale = (int)Math.Round(somma / count);
                return mediaFinale.ToString();
            }

        }
        catch (Exception m)
        {
            log.Error("CalcolaMediaDelleVelocita: " + m.Message);
            return "0";
        }
    }

    /// <summary>
    /// Assumes bIscr is already in ranking order. The leader is its first element, or the first on
    /// the same course when PercorsiSeparati is set, which means a scan per entry. An entry with
    /// fewer laps than the leader gets "+N" laps. Otherwise the gap is the leader's time minus this
    /// entry's time, formatted with a custom pattern that has no sign part, so only the size of the
    /// difference shows. Empty times give an empty gap.
    /// </summary>
    public static void CalcolaTuttiDistacchi(SortableBindingList<db_ralmetec.iscrizioni> bIscr, int tipo_ordinamento, GaraConfig config)
    {
        String tempoCorrente = "";

        String tempoConcorrente = "";

        try
        {
            for (int i = 0; i < bIscr.Count; i++)
            {
                db_ralmetec.iscrizioni iscritto = bIscr[i];

                db_ralmetec.iscrizioni primoarrivato = bIscr.FirstOrDefault();

                if (config.PercorsiSeparati)
                {
                    primoarrivato = bIscr.FirstOrDefault(c => c.id_percorso == iscritto.id_percorso);
                }

                if (primoarrivato != null)
                {
                    if (tipo_ordinamento == 0)
                    {
                        tempoCorrente = iscritto.tempo_totale;
                        tempoConcorrente = primoarrivato.tempo_totale;
                    }
                    else
                    {
                        tempoCorrente = iscritto.tempo_real_time;
                        tempoConcorrente = primoarrivato.tempo_real_time;
                    }

                    if (primoarrivato.n_giri > iscritto.n_giri)
                    {
                        iscritto.distacco = "+" + (primoarrivato.n_giri - iscritto.n_giri).ToString();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(tempoConcorrente) && !string.IsNullOrEmpty(tempoCorrente))
                        {
                            // ParseTimeSpan throws on a malformed time. The catch sits outside the
                            // loop, so one bad value stops the pass and leaves later entries with
                            // their previous distacco.
                            TimeSpan tempo1 = ParseTimeSpan(tempoConcorrente);
                            TimeSpan tempo2 = ParseTimeSpan(tempoCorrente);

                            TimeSpan distacco = tempo1 - tempo2;

                            iscritto.distacco = distacco.ToString("hh\\:mm\\:ss");
                        }
                        else
                        {
                            iscritto.distacco = "";
                        }
                    }
                }
            }
        }
        catch (Exception m)
        {
            log.Error("CalcolaTuttiDistacchi: " + m.Message);
        }
    }

    /// <summary>
    /// Same algorithm as CalcolaTuttiDistacchi, applied to championship rows. The two need to
    /// change together to keep gaps consistent across both views.
    /// </summary>
    public static void CalcolaTuttiDistacchiCAMPIONATO(SortableBindingList<db_ralmetec.iscrizioni_campionato> bIscr, int tipo_ordinamento, GaraConfig config)
    {
        String tempoCorrente = "";

        String tempoConcorrente = "";

        try
        {
            for (int i = 0; i < bIscr.Count; i++)
            {
                db_ralmetec.iscrizioni_campionato iscritto = bIscr[i];

                db_ralmetec.iscrizioni_campionato primoarrivato = bIscr.FirstOrDefault();

                if (config.PercorsiSeparati)
                {
                    primoarrivato = bIscr.FirstOrDefault(c => c.id_percorso == iscritto.id_percorso);
                }

                if (primoarrivato != null)
                {
                    if (tipo_ordinamento == 0)
                    {
                        tempoCorrente = iscritto.tempo_totale;
                        tempoConcorrente = primoarrivato.tempo_totale;
                    }
                    else
                    {
                        tempoCorrente = iscritto.tempo_real_time;
                        tempoConcorrente = primoarrivato.tempo_real_time;
                    }

                    if (primoarrivato.n_giri > iscritto.n_giri)
                    {
                        iscritto.distacco = "+" + (primoarrivato.n_giri - iscritto.n_giri).ToString();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(tempoConcorrente) && !string.IsNullOrEmpty(tempoCorrente))
                        {
                            TimeSpan tempo1 = ParseTimeSpan(tempoConcorrente);
                            TimeSpan tempo2 = ParseTimeSpan(tempoCorrente);

                            TimeSpan distacco = tempo1 - tempo2;

                            iscritto.distacco = distacco.ToString("hh\\:mm\\:ss");
                        }
                        else
                        {
                            iscritto.distacco = "";
                        }
                    }
                }
            }
        }
        catch (Exception m)
        {
            log.Error("CalcolaTuttiDistacchi Campionato: " + m.Message);
        }
    }


    /// <summary>
    /// Groups by team name, a null name included, and sorts by summed points. Ties keep their
    /// first-seen order because OrderByDescending is stable. Positions are consecutive even for
    /// equal sums, so two teams on 50 points get 1 and 2. The null group is shown with the
    /// non_assegnato label.
    /// </summary>
    public static List<db_ralmetec.PunteggiTeam> ConvertToTeamPoints(List<db_ralmetec.iscrizioni_campionato> recordReport)
    {
        return recordReport
            .GroupBy(i => i.nome_team)
            .OrderByDescending(g => g.Sum(i => i.punti)) // Ordina per punti
            .Select((g, index) => new db_ralmetec.PunteggiTeam
            {
                posizione = index + 1, // Calcola la posizione
                NomeTeam = g.Key ?? CyleRel.Properties.resource.non_assegnato, // Gestisce il nome team
                SommaPunti = g.Sum(i => i.punti) // Somma i punti
            })
            .ToList();
    }

    /// <summary>
    /// "01:02:03" becomes "01h02:03" and "00:02:03" becomes "02:03". Days in the parsed value are
    /// dropped: "1.02:00:00" has Hours 2 and prints "02h00:00". Text that does not parse gives
    /// "00:00".
    /// </summary>
    public static string ConvertTimeFormatDbf(string timeString)
    {
        try
        {
            if (string.IsNullOrEmpty(timeString))
                return "00:00";

            if (!TimeSpan.TryParse(timeString, out TimeSpan timeSpan))
                return "00:00";

            if (timeSpan.Hours > 0)
                return $"{timeSpan:hh}h{timeSpan:mm}:{timeSpan:ss}";
            else
                return $"{timeSpan:mm}:{timeSpan:ss}";
        }
        catch
        {
            return "00:00";
        }
    }

    /// <summary>
    /// Converte una stringa nel formato "HH:mm:ss.fff" (ore anche oltre 24) in un oggetto TimeSpan.
    /// </summary>
    /// <param name="timeStr">La stringa da convertire nel formato "HH:mm:ss.fff"</param>
    /// <returns>Un oggetto TimeSpan</returns>
    public static TimeSpan ParseTimeSpan(string timeStr)
    {
        // Has no catch: null, a missing part or a non-number throws to the caller, whose own catch
        // handles it.
        string[] parts = timeStr.Split(':');
        int hours = int.Parse(parts[0]);

        // Hours over 24 move into days: "26:05:07" is 1 day and 2 hours, so the TimeSpan
        // constructor gets a valid hour.
        int days = hours / 24;
        hours = hours % 24;

        int minutes = int.Parse(parts[1]);
        string[] secParts = parts[2].Split('.');
        int seconds = int.Parse(secParts[0]);
        // The fraction is padded or cut to three digits, so ".5" gives 500 ms and ".1234" gives
        // 123 ms. A value with no fraction gives 0 ms.
        int milliseconds = secParts.Length > 1 ? int.Parse(secParts[1].PadRight(3, '0').Substring(0, 3)) : 0;

        return new TimeSpan(days, hours, minutes, seconds, milliseconds);
    }

    /// <summary>
    /// Retrieves the path of the PostgreSQL pg_dump executable.
    /// </summary>
    /// <returns>The full path of pg_dump, or an empty string if not found.</returns>
    public static string GetPgDump_Dir()
    {
        // Variabile di ritorno
        string installationDir = "";

        string pdgump_filename = "pg_dump.exe";
        try
        {
            // Posizioni comuni per Windows
            string[] potentialPaths =
            {
                @"C:\Program Files\PostgreSQL\",
                @"C:\Program Files (x86)\PostgreSQL\"
            };

            // Returns the first installation found. Directory.GetDirectories does not guarantee
            // any order, so with several PostgreSQL versions installed the one picked depends on
            // how the file system lists them.
            foreach (var path in potentialPaths)
            {
                try
                {
                    if (Directory.Exists(path))
                    {
                        // Ottieni tutte le directory di versione
                        string[] versionDirectories = Directory.GetDirectories(path);
                        foreach (var versionDir in versionDirectories)
                        {
                            // Directory al cui interno c'è pg_dump

                            string exePath = Path.Combine(versionDir, "bin", pdgump_filename);

                            if (File.Exists(exePath))
                            {
                                Console.WriteLine("pg_dump trovato in: " + exePath);
                                return exePath;
                            }

                        }
                    }
                }
                catch { }
            }
        }
        catch (Exception m)
        {
            // Per-folder errors are swallowed inside the loop, so this catch sees only failures
            // outside it.
            log.Error("GetPgDump_Dir: " + m.Message);
        }

        // Linux (Debian): /usr/bin/pg_dump or the versioned /usr/lib/postgresql/*/bin/pg_dump
        if (Environment.OSVersion.Platform == PlatformID.Unix)
            return new[] { "/usr/bin/pg_dump" }.Concat(Directory.Exists("/usr/lib/postgresql") ? Directory.GetDirectories("/usr/lib/postgresql").OrderByDescending(d => d).Select(d => d + "/bin/pg_dump") : new string[0]).FirstOrDefault(File.Exists) ?? "";

        // Ritorna la stringa vuota av PG non installato
        return installationDir;
    }

    /// <summary>
    /// Returns an empty string on success, otherwise the exception message or pg_dump's error
    /// output. The database connection is
    /// opened only to confirm that the server can be reached before running pg_dump; the password
    /// reaches pg_dump through PGPASSWORD.
    /// </summary>
    public static string DumpDatabase(string databaseName, string host, string port, string username, string password, string outputFile)
    {

        string error = "";

        try
        {
            // Crea la connessione al database
            NpgsqlConnection conn = new NpgsqlConnection(StringaConnessione);
            // The connection uses StringaConnessione, not the arguments passed in, so a
            // reachability check succeeds only when that string points at a reachable server.
            conn.Open();

            // Costruisci il comando di pg_dump
            string pgDumpPath = GetPgDump_Dir();

            // If GetPgDump_Dir returned an empty string, Process.Start throws below, and its
            // message is returned as the error.
            ProcessStartInfo startInfo = new ProcessStartInfo(pgDumpPath);

            // Arguments starts empty, so the leading space is harmless. With -f, pg_dump writes
            // the dump to outputFile and not to standard output.
            startInfo.Arguments += " -h";
            // Each item is quoted, so values containing spaces are passed as they are.
            startInfo.Arguments += $" \"{host ?? ""}\"";
            startInfo.Arguments += " -p";
            startInfo.Arguments += $" \"{port ?? ""}\"";
            startInfo.Arguments += " -U";
            startInfo.Arguments += $" \"{username ?? ""}\"";
            startInfo.Arguments += " -d";
            startInfo.Arguments += $" \"{databaseName ?? ""}\"";
            startInfo.Arguments += " -f";
            startInfo.Arguments += $" \"{outputFile ?? ""}\"";
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            startInfo.EnvironmentVariables["PGPASSWORD"] = password; // pg_dump cannot ask for it

            // Esegui il comando
            Process process = new Process();
            process.StartInfo = startInfo;
            process.Start();
            // Standard error is read in the background while standard output is read here. With
            // both read one after the other, a full error pipe could block pg_dump and this call
            // together.
            Task<string> errTask = process.StandardError.ReadToEndAsync();

            // Leggi l'output
            string output = process.StandardOutput.ReadToEnd();
            // Waits only after both streams are being drained; errTask.Result then does not block
            // for long because the process has ended.
            process.WaitForExit();
            string errOutput = errTask.Result;

            if (process.ExitCode != 0)
            {
                // The exit code decides failure. pg_dump's error text is returned when present,
                // otherwise a message with the code.
                error = string.IsNullOrWhiteSpace(errOutput) ? "pg_dump exit code " + process.ExitCode : errOutput.Trim();
                log.Error("Dump database: " + error);
            }

            // Chiudi la connessione al database
            conn.Close();
        }
        catch (Exception m)
        {
            log.Error("Dump database: " + m.Message);
            error = m.Message;
        }

        return error;
    }

    /// <summary>
    /// Individua percorso di installazione di pgadmin, e restituisce exe avvio
    /// </summary>
    /// <returns></returns>
    public static string FindPgAdminExecutable()
    {
        // Percorso di installazione di pgAdmin, potrebbe variare leggermente a seconda della versione
        string installPath = @"C:\Program Files\pgAdmin 4";

        // Percorso specifico per l'eseguibile di pgAdmin
        string pgAdminExe1 = Path.Combine(installPath, "runtime", "pgAdmin4.exe");

        // Verifica la versione diretta
        if (File.Exists(pgAdminExe1))
        {
            return pgAdminExe1;
        }
        else
        {
            // Returns null when nothing is found, while GetPgDump_Dir returns "" instead; callers
            // need the matching check for each.
            if (!Directory.Exists(installPath))
                return null;

            // Se non trovato, itera attraverso tutte le directory di versione
            string[] versionDirectories = Directory.GetDirectories(installPath);

            foreach (var dir in versionDirectories)
            {
                string exePath = Path.Combine(dir, "runtime", "pgAdmin4.exe");

                if (File.Exists(exePath))
                {
                    return exePath;
                }
            }

            // Se l'eseguibile non è stato trovato, restituisci null
            return null;
        }
    }

    /// <summary>
    /// netsh adds a new rule on every call, even when a rule with this name already exists. Adding
    /// a firewall rule needs administrator rights.
    /// </summary>
    public static void CreateFirewallRule(int port)
    {
        try
        {
            // Creazione del comando per aggiungere una regola firewall
            string command = $"advfirewall firewall add rule name=\"AllowPostgreSQL\" dir=in action=allow protocol=TCP localport={port}";

            // Esecuzione del comando netsh
            Process process = Process.Start(new ProcessStartInfo
            {
                FileName = "netsh",
                Arguments = command,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            });

            process.WaitForExit();
        }
        catch (Exception m)
        {
            Console.WriteLine("Si è verificato un errore durante la creazione della regola del firewall: " + m.Message);
        }
    }

    /// <summary>
    /// Positions follow list order, so bIsc must already be sorted by rank. Entries with stato_gara
    /// "2", "3" or "4" are filtered out and keep whatever positions they had. The leader is the
    /// entry with most laps and then the shortest parsable tempo_totale, with unparsable times
    /// ranked last. Gaps here are the entry's time minus the leader's, so they count up from zero.
    /// The leader's time is stored per id_percorso when courses are separate, and under key -1
    /// otherwise.
    /// </summary>
    public static void CalculatePositions(List<db_ralmetec.iscrizioni> bIsc, bool ricalcola_pos_assoluta, bool percorsi_separati)
    {
        try
        {
            posizioniPerCategoria = new Dictionary<string, int>();

            posizioniPerSesso = new Dictionary<string, int>();

            posizioniPerPercorso = new Dictionary<int, int>();

            posizioniPerSessoPerPercorso = new Dictionary<int, Dictionary<string, int>>();

            posizioniPerCategoriaPerPercorso = new Dictionary<int, Dictionary<string, int>>();

            Dictionary<int, TimeSpan> tempi_primi_arrivati = new Dictionary<int, TimeSpan>();

            List<db_ralmetec.iscrizioni> list = bIsc
                .Where(o => o.stato_gara != "2" && o.stato_gara != "3" && o.stato_gara != "4")
                .ToList();

            if (percorsi_separati)
            {
                IEnumerable<IGrouping<int, db_ralmetec.iscrizioni>> gruppi_percorso = list.GroupBy(i => i.id_percorso);

                foreach (var gruppo in gruppi_percorso)
                {
                    var primo = gruppo
                        .OrderByDescending(i => i.n_giri)
                        .ThenBy(i => { return TimeSpan.TryParse(i.tempo_totale, out var t) ? t : TimeSpan.MaxValue; })
                        .FirstOrDefault();

                    if (primo != null && TimeSpan.TryParse(primo.tempo_totale, out var tempo))
                    {
                        tempi_primi_arrivati[gruppo.Key] = tempo;
                    }
                }
            }
            else
            {
                var primo = list
                    .OrderByDescending(i => i.n_giri)
                    .ThenBy(i => { return TimeSpan.TryParse(i.tempo_totale, out var t) ? t : TimeSpan.MaxValue; })
                    .FirstOrDefault();

                if (primo != null && TimeSpan.TryParse(primo.tempo_totale, out var tempo))
                {
                    tempi_primi_arrivati[-1] = tempo; // usa -1 come fallback globale
                }
            }

            foreach (var s in list)
            {
                if (percorsi_separati)
                {
                    if (ricalcola_pos_assoluta)
                    {
                        // With an int course id, id 0 equals default(int).
                        // CalcolaPosizioneRelativa then tries to convert "default" to int, which
                        // throws and is caught, so entries on course 0 get position 0.
                        s.posizione = CalcolaPosizioneRelativa(s.id_percorso, posizioniPerPercorso);

                        if (tempi_primi_arrivati.ContainsKey(s.id_percorso))
                        {
                            if (TimeSpan.TryParse(s.tempo_totale, out var tempoCorrente))
                            {
                                var distacco = tempoCorrente - tempi_primi_arrivati[s.id_percorso];

                                // Only set when the entry's time parses; otherwise the previous
                                // distacco stays.
                                s.distacco = distacco.ToString(@"hh\:mm\:ss");
                            }
                        }
                    }


                    // Per-course counters, so the first woman on course 1 and the first woman on
                    // course 2 both get position 1.
                    s.posizione_sesso = CalcolaPosizioneRelativaPerPercorso(s.sesso, s.id_percorso, posizioniPerSessoPerPercorso);

                    s.posizione_categoria = CalcolaPosizioneRelativaPerPercorso(s.categoria, s.id_percorso, posizioniPerCategoriaPerPercorso);

                }
                else
                {
                    if (ricalcola_pos_assoluta)
                    {
                        // The 1-based index in the filtered list, so removed entries leave no
                        // gaps. IndexOf scans the list for each entry.
                        s.posizione = list.IndexOf(s) + 1; // fallback generale

                        if (tempi_primi_arrivati.ContainsKey(-1))
                        {
                            if (TimeSpan.TryParse(s.tempo_totale, out var tempoCorrente))
                            {
                                var distacco = tempoCorrente - tempi_primi_arrivati[-1];

                                s.distacco = distacco.ToString(@"hh\:mm\:ss");
                            }
                        }

                    }


                    // One set of counters across all courses, so sex and category places rank
                    // everyone together.
                    s.posizione_sesso = CalcolaPosizioneRelativa(s.sesso, posizioniPerSesso);

                    s.posizione_categoria = CalcolaPosizioneRelativa(s.categoria, posizioniPerCategoria);

                }
            }
        }
        catch (Exception m)
        {
            log.Error("CalculatePositions: " + m.Message);
        }
    }

    /// <summary>
    /// Counts how many times the key has been seen so far: keys "M", "F", "M" return 1, 1, 2. A
    /// null or default key is replaced by the string "default" converted to TKey. For strings only
    /// null is replaced, since "" is not default(string). For ints, 0 causes a conversion exception
    /// that returns 0 without counting.
    /// </summary>
    public static int CalcolaPosizioneRelativa<TKey>(TKey chiave, Dictionary<TKey, int> posizioniDictionary)
    {
        try
        {
            // Se la chiave è null, impostala su "default"
            if (chiave == null || chiave.Equals(default(TKey)))
            {
                chiave = (TKey)Convert.ChangeType("default", typeof(TKey));
            }

            // Cerca se la chiave è già presente nel dizionario
            if (!posizioniDictionary.ContainsKey(chiave))
            {
                posizioniDictionary[chiave] = 1;
            }
            else
            {
                posizioniDictionary[chiave]++;
            }

            return posizioniDictionary[chiave];
        }
        catch (Exception m)
        {
            log.Error("CalcolaPosizioneRelativa globals: " + m.Message);

            return 0;
        }
    }



    /// <summary>
    /// Same counting per course, but a null key becomes string.Empty, not "default" as in
    /// CalcolaPosizioneRelativa. The inner dictionary for a course is created on first use.
    /// </summary>
    public static int CalcolaPosizioneRelativaPerPercorso(
    string chiave,
    int idPercorso,
    Dictionary<int, Dictionary<string, int>> posizioniDictionary)
    {
        try
        {
            if (chiave == null) chiave = string.Empty;

            if (!posizioniDictionary.ContainsKey(idPercorso))
                posizioniDictionary[idPercorso] = new Dictionary<string, int>();

            if (!posizioniDictionary[idPercorso].ContainsKey(chiave))
                posizioniDictionary[idPercorso][chiave] = 1;
            else
                posizioniDictionary[idPercorso][chiave]++;

            return posizioniDictionary[idPercorso][chiave];
        }
        catch (Exception m)
        {
            log.Error("CalcolaPosizioneRelativaPerPercorso globals: " + m.Message);
            return 0;
        }
    }


    /// <summary>
    /// Copies the listed properties one by one. Any property of iscrizioni not named here takes its
    /// default value in the copy, so a new property must be added here to survive cloning.
    /// </summary>
    public static db_ralmetec.iscrizioni DeepCloneIscrizioni(db_ralmetec.iscrizioni source)
    {
        if (source == null) return null;

        return new db_ralmetec.iscrizioni
        {
            id = source.id,
            id_gara = source.id_gara,
            id_percorso = source.id_percorso,
            id_iscrizione_live = source.id_iscrizione_live,
            id_user_live = source.id_user_live,
            pettorale = source.pettorale,
            codice_chip = source.codice_chip,
            nome = source.nome,
            cognome = source.cognome,
            data_nascita = source.data_nascita,
            codice_team = source.codice_team,
            nome_team = source.nome_team,
            categoria = source.categoria,
            sesso = source.sesso,
            codice_tessera = source.codice_tessera,
            codice_fiscale = source.codice_fiscale,
            tipo_pagamento = source.tipo_pagamento,
            pagato = source.pagato,
            stato_certificato = source.stato_certificato,
            stato_tessera = source.stato_tessera,
            real_time_start = source.real_time_start,
            stato_gara = source.stato_gara,
            ente = source.ente,
            nazionalita = source.nazionalita,
            spunta = source.spunta,
            ora_spunta = source.ora_spunta,
            posizione = source.posizione,
            posizione_categoria = source.posizione_categoria,
            posizione_sesso = source.posizione_sesso,
            tempo_totale = source.tempo_totale,
            media = source.media,
            n_giri = source.n_giri,
            tempo_real_time = source.tempo_real_time,
            distacco = source.distacco,
            email = source.email,
            numero_ordine = source.numero_ordine,
            is_inserimento_manuale = source.is_inserimento_manuale,
            quota_iscrizione = source.quota_iscrizione,
            punti = source.punti,
            categoria_override = source.categoria_override,
            penalita = source.penalita,
            posizione_team = source.posizione_team,
            gun_start = source.gun_start,
            n_ondata = source.n_ondata
        };
    }
    /// <summary>
    /// For each entry it reads the course start time from the database, takes the latest finish
    /// detection, and builds legs from the intermediate detections before it. The first leg is
    /// timed from the start, each later one from the previous detection, and a last leg runs to the
    /// finish. Distance and speed unit come from BindingPuntiIntermedi by position, so that list
    /// must be in passing order. Each leg index is then ranked across all entries. An exception
    /// anywhere is swallowed and returns the list built so far.
    /// </summary>
    public static async Task<BindingList<db_ralmetec.TriathlonRanking>> CalcolaFrazioniTriathlon(List<db_ralmetec.iscrizioni> BindingIscrizioni, BindingList<db_ralmetec.rilevazioni_intermedi> BindingIntermedi, BindingList<db_ralmetec.rilevazioni> BindingRilevazioni, string formato_tempi, BindingList<db_ralmetec.punti_rilevazione_intermedi> BindingPuntiIntermedi)
    {
        BindingList<db_ralmetec.TriathlonRanking> nuovaLista = new BindingList<db_ralmetec.TriathlonRanking>();

        try
        {
            // Calcola il tempo totale per ogni atleta
            var rilevazioniOrdinate = BindingIntermedi
                 .OrderBy(r => r.id_atleta)
                 .ThenBy(r => r.orario_rilevazione)
                 .ToList();
            foreach (var item in BindingIscrizioni)
            {
                // One database query per entry, made inside the loop.
                DateTime orarioAssegnato = await db_ralmetec.SelectOrariStartPercorso(item.id_percorso);

                // DefaultIfEmpty with MinValue keeps Max from throwing when an entry has no finish
                // detection.
                var ultimoOrarioRilevazione = BindingRilevazioni
                    .Where(r => r.id_atleta == item.id)
                    .Select(r => r.orario_rilevazione)
                    .DefaultIfEmpty(DateTime.MinValue)
                    .Max();

                List<db_ralmetec.PosizioneTempo> tempi = new List<db_ralmetec.PosizioneTempo>();

                // Strictly before the finish time, so the finish itself never counts as an
                // intermediate leg.
                var rilevazioniAtleta = rilevazioniOrdinate
                    .Where(r => r.id_atleta == item.id)
                    .Where(r => r.orario_rilevazione < ultimoOrarioRilevazione)
                    .ToList();

                // Se non ci sono rilevazioni per l'ultimo giro, includi tutto
                if (ultimoOrarioRilevazione == DateTime.MinValue)
                {
                    rilevazioniAtleta = rilevazioniOrdinate
                        .Where(r => r.id_atleta == item.id)
                        .ToList();
                }

                // Gestisce le rilevazioni ordinate
                for (int i = 0; i < rilevazioniAtleta.Count; i++)
                {
                    int misuraVel = 0;
                    int distanzaIntermedio = 0;

                    // Legs beyond the number of intermediate points keep distance 0 and unit 0.
                    if (i >= 0 && i < BindingPuntiIntermedi.Count)
                    {
                        db_ralmetec.punti_rilevazione_intermedi oggetto = BindingPuntiIntermedi[i];

                        if (oggetto != null)
                        {
                            distanzaIntermedio = oggetto.lunghezza_percorso;
                            misuraVel = oggetto.misura_velocita;
                        }
                    }

                    db_ralmetec.PosizioneTempo pt = new db_ralmetec.PosizioneTempo();

                    pt.Posizione = 0; // Posizione da verificare in seguito

                    string tempoString = "";

                    if (i == 0)
                    {
                        // The first leg runs from the course start time, not from a detection.
                        TimeSpan tempo = rilevazioniAtleta[i].orario_rilevazione - orarioAssegnato;

                        tempoString = ConvertiFormatoTempo(
                         tempo.ToString(@"hh\:mm\:ss\.fff"),
                         Settings.Default.formato_tempi);
                    }
                    else
                    {
                        // Later legs are the difference between consecutive detections, which
                        // works because rilevazioniOrdinate is sorted by time within each athlete.
                        TimeSpan tempo = rilevazioniAtleta[i].orario_rilevazione - rilevazioniAtleta[i - 1].orario_rilevazione;

                        tempoString = ConvertiFormatoTempo(
                             tempo.ToString(@"hh\:mm\:ss\.fff"),
                             Settings.Default.formato_tempi);
                    }

                    pt.Tempo = tempoString;

                    pt.Media = CalcolaMediaVelocita(tempoString, distanzaIntermedio.ToString(), misuraVel);

                    tempi.Add(pt);
                }

                // Gestisce l'ultima rilevazione come transizione
                if (rilevazioniAtleta.Any())
                {
                    var ultimaRilevazioneIntermedia = rilevazioniAtleta.Last().orario_rilevazione;

                    // When there is no finish detection, ultimoOrarioRilevazione is MinValue, so
                    // this test fails and no closing leg is added.
                    if (ultimoOrarioRilevazione > ultimaRilevazioneIntermedia)
                    {
                        int distanzaTransizione = 0;
                        int mediaTransizione = 0;

                        // The closing leg always uses the last intermediate point's distance and
                        // unit. Last throws on an empty list, ending the whole calculation through
                        // the outer catch.
                        db_ralmetec.punti_rilevazione_intermedi lastTransition =  BindingPuntiIntermedi.Last();
                       
                        distanzaTransizione = lastTransition.lunghezza_percorso;
                        mediaTransizione = lastTransition.misura_velocita;

                        var tempo = ultimoOrarioRilevazione - ultimaRilevazioneIntermedia;

                        string tempoString = ConvertiFormatoTempo(
                          tempo.ToString(@"hh\:mm\:ss\.fff"),
                          Settings.Default.formato_tempi);

                        db_ralmetec.PosizioneTempo pt = new db_ralmetec.PosizioneTempo
                        {
                            Posizione = 0, // Posizione da verificare in seguito
                            Tempo = tempoString,
                            Media = CalcolaMediaVelocita(tempoString, distanzaTransizione.ToString(), mediaTransizione)
                        };

                        tempi.Add(pt);
                    }

                }

                // Aggiungi il risultato alla nuova lista
                nuovaLista.Add(new db_ralmetec.TriathlonRanking
                {
                    Posizione = item.posizione, // Posizione da verificare in seguito
                    Pettorale = item.pettorale,
                    Nome = item.nome,
                    Cognome = item.cognome,
                    Team = item.nome_team,
                    Categoria = item.categoria,
                    Sesso = item.sesso,
                    PosizioneCategoria = item.posizione_categoria,
                    PosizioneSesso = item.posizione_sesso,
                    TempoTotale = item.tempo_totale,
                    Tempi = tempi,
                    IdAtleta = item.id,
                    Distacco = item.distacco,
                });
            }

            // Creiamo un dizionario che raccoglie tutti i tempi per ciascun indice
            Dictionary<int, List<TimeSpan>> tempiPerIndice = new Dictionary<int, List<TimeSpan>>();

            // Popoliamo il dizionario con i tempi di tutti gli elementi di nuovaLista
            foreach (var nc in nuovaLista)
            {
                for (int i = 0; i < nc.Tempi.Count; i++)
                {
                    if (!tempiPerIndice.ContainsKey(i))
                    {
                        tempiPerIndice[i] = new List<TimeSpan>();
                    }

                    // The formatted strings are parsed back for ranking. A string TimeSpan.Parse
                    // rejects throws and abandons the ranking of every entry.
                    tempiPerIndice[i].Add(TimeSpan.Parse(nc.Tempi[i].Tempo));
                }
            }

            // Ora iteriamo attraverso nuovaLista e aggiorniamo la posizione per ciascun elemento in Tempi
            foreach (var nc in nuovaLista)
            {
                for (int i = 0; i < nc.Tempi.Count; i++)
                {
                    var tempo = TimeSpan.Parse(nc.Tempi[i].Tempo);
                    // Equal times share a place, because IndexOf finds the first match in the
                    // sorted list: times 10, 10, 12 give places 1, 1, 3.
                    var tempi = tempiPerIndice[i];

                    // Calcoliamo la posizione in base all'ordinamento corrente di tutti i tempi per questo indice
                    int posizione = tempi.OrderBy(t => t).ToList().IndexOf(tempo) + 1; // +1 per ottenere la posizione 1-based

                    // Aggiorniamo la posizione nel record, mantenendo gli altri campi invariati
                    nc.Tempi[i] = new db_ralmetec.PosizioneTempo
                    {
                        Posizione = posizione,
                        Tempo = nc.Tempi[i].Tempo,
                        Media = nc.Tempi[i].Media
                    };
                }
            }
        }
        catch (Exception)
        {
        }

        Console.WriteLine(nuovaLista);

        return nuovaLista;
    }

    /// <summary>
    /// Points are zeroed in memory first, then looked up by position in the punteggi table. If the
    /// table cannot be read or is empty, no database row is written, while the in-memory values
    /// stay 0. Otherwise every entry's punti is written, 0 when its position has no row. A
    /// report_punteggi value other than 0, 1 or 2 leaves the position at 0.
    /// </summary>
    public static async Task CalcolaPunteggi(SortableBindingList<db_ralmetec.iscrizioni> bIscr, GaraConfig config)
    {
        //aggiorna tutti i punteggi a 0, e ricalcola in seguito
        bIscr.ToList().ForEach(x => x.punti = 0);

        Dictionary<int, int> dict_punteggi = new Dictionary<int, int>();

        // riempi DICT con tutti i valori di punteggio in relazione alla posizione
        try
        {
            using (var conn = new NpgsqlConnection(StringaConnessione))
            {
                await conn.OpenAsync();

                // Query per recuperare tutte le righe dalla tabella punteggi
                string query = $@"SELECT posizione, punti FROM public.punteggi";

                using (var cmd = new NpgsqlCommand(query, conn))
                {
                    // Utilizza il reader per leggere i risultati
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        int rowIndex = 1; // Inizializza il contatore di riga
                        while (await reader.ReadAsync())
                        {
                            // A later row with the same posizione overwrites an earlier one, so
                            // the last row read wins.
                            dict_punteggi[reader.GetInt32(0)] = reader.GetInt32(1);


                            rowIndex++; // Incrementa il contatore di riga
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            log.Error("Load punteggi print report: " + ex.Message);
        }

        List<db_ralmetec.PunteggiTeam> sommaPuntiTeam = new List<db_ralmetec.PunteggiTeam>();

        if (dict_punteggi.Count > 0)
        {
            foreach (db_ralmetec.iscrizioni isc_calc in bIscr)
            {
                int posizione = 0;

                switch (Settings.Default.report_punteggi)
                {
                    case 0:
                        posizione = isc_calc.posizione;
                        break;
                    case 1:
                        posizione = isc_calc.posizione_categoria;
                        break;
                    case 2:
                        posizione = isc_calc.posizione_sesso;
                        break;
                }

                // Aggiorna la cella "punti" in base alla posizione, tramite dictionary
                if (dict_punteggi.TryGetValue(posizione, out int punti))
                {
                    isc_calc.punti = punti;

                    await db_ralmetec.UpdateRecordAsync("public.iscrizioni", isc_calc.id, "punti", punti, "Numeric");
                }
                else
                {
                    await db_ralmetec.UpdateRecordAsync("public.iscrizioni", isc_calc.id, "punti", 0, "Numeric");
                }
            }
        }
    }

    /// <summary>
    /// Extracts the Cloud ID from a given URL.
    /// </summary>
    /// <param name="url">The URL containing the Cloud ID.</param>
    /// <returns>The extracted Cloud ID, or 0 if extraction fails.</returns>
    public static int ExtractCloudIdFromUrl(string url)
    {
        // Separa l'URL in parti per ottenere l'ultimo segmento
        string[] urlParts = url.TrimEnd('/').Split('/');
        // A trailing slash is trimmed first, so "…/race/123/" gives 123. A last segment such as
        // "123?x=1" does not parse and gives 0. A null url throws.
        string cloudIdString = urlParts.Last();

        // Prova a convertire l'ultima parte in un numero intero
        if (int.TryParse(cloudIdString, out int cloudId))
        {
            return cloudId;
        }

        return 0;
    }

    public static void CaricaReports()
    {
        string path = Path.GetDirectoryName(Application.ExecutablePath);
        // Paths are joined with backslashes, the Windows separator.
        List<string> reportPaths = new List<string>
    {
        path + @"\report\report_ranking_categorie.rdlc",
        path + @"\report\report_ranking_punti_concorrenti.rdlc",
        path + @"\report\report_ranking_punti_team.rdlc",
        path + @"\report\report_ranking_sesso.rdlc",
        path + @"\report\report_ranking_standard.rdlc",
        path + @"\report\report_ranking_triathlon.rdlc",
        path + @"\report\report_ranking_triathlon_estesa.rdlc",
    };

        foreach (var reportPath in reportPaths)
        {
            var report = new Microsoft.Reporting.WinForms.LocalReport();
            report.ReportPath = reportPath;
            report.Refresh();
            // Reloading replaces an existing entry under the same path key instead of adding a
            // second one.
            compiledReports[reportPath] = report;
        }
    }

    /// <summary>
    /// Loads disciplines from resources into dictionaries.
    /// </summary>
    /// <param name="disciplineIt">Dictionary to store disciplines in the application language.</param>
    /// <param name="disciplineEn">Dictionary returned empty.</param>
    public static void loadDiscipline(out Dictionary<string, string> disciplineIt, out Dictionary<string, string> disciplineEn)
    {
        disciplineIt = new Dictionary<string, string>();

        disciplineEn = new Dictionary<string, string>();

        try
        {
            // Load the values from the resource file into a dictionary
            string rawDisciplines = resource.race_disciplines;

            // Split the raw disciplines string into lines and iterate through each line
            string[] lines = rawDisciplines.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

            foreach (var line in lines)
            {
                if (string.IsNullOrEmpty(line))
                {
                    continue; // Skip empty lines
                }

                // Each line must be key;text;text. Italian takes the second field and every other
                // language the third. A line with fewer fields throws, and the catch leaves the
                // dictionary holding only the lines before it. A repeated key keeps its last line.
                var parts = line.Split(';');

                if (Settings.Default.lingua == "it-IT")
                {
                    disciplineIt[parts[0]] = parts[1];
                }
                else
                {
                    disciplineIt[parts[0]] = parts[2];
                }
            }
        }
        catch (Exception ex)
        {
            // Handle the exception or log it
            Console.WriteLine("Errore: " + ex.Message);
        }
    }

    public static async Task<string> GetNomeTeam(string codice_team)
    {
        // Codes shorter than three characters skip the lookup and return "". A null code throws on
        // Length.
        if (codice_team.Length >= 3)
        {
            db_ralmetec.Team team_load = await db_ralmetec.SelectFirstRecordAsync<db_ralmetec.Team>("public.team", "codice_team", codice_team);

            if (team_load != null)
            {
                string nomeTeam = team_load.nome_team;

                if (!string.IsNullOrEmpty(nomeTeam))
                {
                    return nomeTeam;
                }
            }
        }

        // Reached when the code is too short, no team is found, or the team's name is empty.
        return "";
    }

}
