/*
 * Shows one championship's details and results in a Windows Forms window. The constructor first
 * builds the controls, then stores the championship, then fills the captions from localized
 * resources and then builds the results grid. The other fields hold the state the grid and its
 * exports work on: the championship's registrations, running position counters and the display
 * style for each kind of column. All collections are created empty by field initializers, so they
 * exist before the constructor body and CreateDatagrid run.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Runtime;
using System.Text.Json;
using System.Windows.Forms;

namespace CyleRel.forms {
    public partial class race_campionati_dettagli : Form {
        private BindingList<CyleRel.classes.db_ralmetec.gare> gare_list;
        private System.ComponentModel.BindingList<CyleRel.classes.db_ralmetec.percorsi> percorsi_list;
        /// <summary>
        /// Set only in the constructor; Traduci and the tournament-name label both read its nome,
        /// so it must be non-null before either runs.
        /// </summary>
        private CyleRel.classes.db_ralmetec.campionati CAMPIONATO;
        private GaraConfig config;

        private Syncfusion.WinForms.DataGrid.SfDataGrid dgRisultati;
        private Label lblMostraNascondiColonne;
        private Syncfusion.WinForms.ListView.SfComboBox cmbShowColumns;
        private Label label1;
        private Label lblCount;
        private FontAwesome.Sharp.IconButton bExportExcel;
        private FontAwesome.Sharp.IconButton bExportFile;
        private Syncfusion.Windows.Forms.Tools.ContextMenuStripEx contextEsportaFile;
        private ToolStripMenuItem fileCSVToolStripMenuItem;
        private ToolStripMenuItem jsonToolStripMenuItem;
        private ToolStripMenuItem hTMLToolStripMenuItem;
        private FontAwesome.Sharp.IconButton bUploadRaceToLive;
        private ToolTip toolTip1;
        private Label lblOrdinamento;
        private Syncfusion.WinForms.ListView.SfComboBox cmbOrdinamentoClassifica;
        private Label lblNomeTorneo;
        private FontAwesome.Sharp.IconButton bDeselectAll;
        private Label lblSelezionati;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtNSelected;
        private FontAwesome.Sharp.IconButton bPrint;
        private ToolStripMenuItem teamToolStripMenuItem;
        private ToolStripMenuItem generaleToolStripMenuItem;
        private ToolStripMenuItem cSVTeamToolStripMenuItem;
        private ToolStripMenuItem jsonTeamToolStripMenuItem;
        private ToolStripMenuItem hTMLTeamToolStripMenuItem;
        private Label lblFormatoOra;
        private Syncfusion.WinForms.ListView.SfComboBox cmbFormatoTempi;
        /// <summary>
        /// Sets every translated caption from the resource strings; it reads CAMPIONATO, so it only
        /// works after the constructor has assigned it.
        /// </summary>
        private void Traduci()
        {
            // The window title joins the localized word for championship and the championship name
            // with " - ", for example a resource text "Campionato" and name "Winter Cup" give
            // "Campionato - Winter Cup".
            this.Text = CyleRel.Properties.resource.campionato + " - " + CAMPIONATO.nome;
            lblMostraNascondiColonne.Text = CyleRel.Properties.resource.show_hide_colonne;
            lblOrdinamento.Text = CyleRel.Properties.resource.ordina_per;
            toolTip1.SetToolTip(this.bUploadRaceToLive,CyleRel.Properties.resource.pubblica );
            generaleToolStripMenuItem.Text = CyleRel.Properties.resource.classifica_individuale;
            teamToolStripMenuItem.Text = CyleRel.Properties.resource.classifica_punteggi_team;
            lblFormatoOra.Text = CyleRel.Properties.resource.lbl_time_format;
            // Only the individual-ranking export items get an extension prefix here; the team
            // export items (cSVTeam, jsonTeam, hTMLTeam) keep whatever text they already had.
            fileCSVToolStripMenuItem.Text = ".csv " +CyleRel.Properties.resource.individuale;
            jsonToolStripMenuItem.Text = ".json " + CyleRel.Properties.resource.individuale;
            hTMLToolStripMenuItem.Text = ".html " + CyleRel.Properties.resource.individuale;
        }
        /// <summary>
        /// Costruttore principale che inizializza il form per la gestione dei risultati del campionato
        /// </summary>
        /// <param name="campionato">Oggetto campionati che rappresenta il campionato da visualizzare</param>
        /// <remarks>
        /// Il costruttore:
        /// - Inizializza i componenti UI con InitializeComponent()
        /// - Imposta il riferimento al campionato
        /// - Traduce i testi del form
        /// - Crea il datagrid per la visualizzazione dei risultati
        /// </remarks>
        public race_campionati_dettagli(CyleRel.classes.db_ralmetec.campionati campionato) {
            // Must run first, because Traduci and the lines below set properties on controls that
            // exist only after this call.
            InitializeComponent();
            
            CAMPIONATO = campionato;
            // Placed after the CAMPIONATO assignment because Traduci builds the window title from
            // CAMPIONATO.nome.
            Traduci();
            lblNomeTorneo.Text = CAMPIONATO.nome.ToString();
            
            // Ricrea il datagrid
            CreateDatagrid();
            
        }
        /// <summary>
        /// Empty int-to-string map at construction; the grid-building code can use it without a
        /// null check.
        /// </summary>
        private Dictionary<int, string> DicPercorsiDatagrid = new Dictionary<int, string>();
        /// <summary>
        /// A sortable binding list of championship registrations, created empty so it can be bound
        /// before any data arrives.
        /// </summary>
        private CyleRel.classes.SortableBindingList<CyleRel.classes.db_ralmetec.iscrizioni_campionato> bIscrizioniCampionato = new CyleRel.classes.SortableBindingList<CyleRel.classes.db_ralmetec.iscrizioni_campionato>();


        // Struttura dati principali
        private BindingList<CyleRel.classes.db_ralmetec.iscrizioni> bGroupedIscrizioni = new BindingList<CyleRel.classes.db_ralmetec.iscrizioni>();
        /// <summary>
        /// String-keyed on/off flags for grouping; a missing key means no setting has been stored
        /// yet.
        /// </summary>
        private Dictionary<string, bool> groupSettings = new Dictionary<string, bool>();

        // Struture per gestire le posizioni
        private Dictionary<string, int> categoryCounts = new Dictionary<string, int>();
        /// <summary>
        /// Position counters keyed by an int, kept apart from the string-keyed counters for
        /// category, sex and team below.
        /// </summary>
        private Dictionary<int, int> posizioniPerPercorso = new Dictionary<int, int>();
        private Dictionary<string, int> posizioniPerCategoria = new Dictionary<string, int>();
        private Dictionary<string, int> posizioniPerSesso = new Dictionary<string, int>();
        private Dictionary<string, int> posizioniPerTeam = new Dictionary<string, int>();
        /// <summary>
        /// Two-level counters: the outer int key selects a separate string-keyed counter set, so
        /// the same sex, category or team key is counted independently under each outer key; the
        /// inner dictionary has to be created before a key is first counted under it.
        /// </summary>
        private Dictionary<int, Dictionary<string, int>> posizioniPerSessoPerPercorso = new Dictionary<int, Dictionary<string, int>>();
        private Dictionary<int, Dictionary<string, int>> posizioniPerCategoriaPerPercorso = new Dictionary<int, Dictionary<string, int>>();
        private Dictionary<int, Dictionary<string, int>> posizioniPerTeamPerPercorso = new Dictionary<int, Dictionary<string, int>>();

        // Nuova struttura per gestire gli stili differenziati
        private readonly Dictionary<string, ColumnStyle> columnStyles = new Dictionary<string, ColumnStyle> {
            ["tempi_tot"] = new ColumnStyle { FontSize = 9, IsBold = true, Alignment = TextAlignment.Center, HeaderFontSize = 9, HeaderBold = true },
            ["tempi_tappe"] = new ColumnStyle { FontSize = 9, IsBold = false, Alignment = TextAlignment.Center, HeaderFontSize = 8, HeaderBold = true },
            ["atleta"] = new ColumnStyle { FontSize = 10, IsBold = true, Alignment = TextAlignment.Left, HeaderFontSize = 9, HeaderBold = true },
            ["posizione"] = new ColumnStyle { FontSize = 9, IsBold = true, Alignment = TextAlignment.Left, HeaderFontSize = 9, HeaderBold = true },
            ["default"] = new ColumnStyle { FontSize = 9, Alignment = TextAlignment.Left, HeaderFontSize = 9, HeaderBold = true },
        };

        // Mi serve per il caricamento delle impostazioni di pubblicazione
        private race_live_publish_settings publish = null;

        /// <summary>
        /// Starts null; anything that disposes it must allow for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
