/*
 * Runs a race session window: it loads the race's registrations into a sortable results grid,
 * shows counters, starts an embedded leaderboard web server and the timing devices, and launches
 * background consumers for detections and the live monitor. The constructor only prepares controls
 * and keeps the form invisible, and the Load handler does the rest in a fixed order, showing the
 * window once all of it has finished. Detections that arrive from a websocket listener are
 * converted into rilevazioni records and pushed onto classes.DataQueue rather than written to the
 * UI directly. Work that starts off the UI thread can reach the controls through SafeInvoke.
 */
using FontAwesome.Sharp;
using Npgsql;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.ListView;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace CyleRel.forms
{
    public partial class race_run : Form
    {
        // Chiamate UI cross‑thread
        private void SafeInvoke(Action action)
        {
            // When called from a worker thread, the action is queued with BeginInvoke and runs
            // later on the UI thread, so the caller does not wait for it and does not see its
            // exceptions; on the UI thread it runs immediately and synchronously.
            if (this.InvokeRequired)
                this.BeginInvoke(action);
            else
                action();
        }
        /// <summary>
        /// Reads every visible caption and tooltip from the localized resource class, so it has to
        /// run after InitializeComponent has created the controls, as the constructor does.
        /// </summary>
        private void Traduci()
        {
            // Tooltips are attached only to buttons whose text alone may not explain the command.
            toolTip1.SetToolTip(bRicalcolaTempi, CyleRel.Properties.resource.ricalcola_tempi_gara);
            toolTip1.SetToolTip(bSortCalcolaClassifica, CyleRel.Properties.resource.ordina_posizioni);
            toolTip1.SetToolTip(bSetStartOndata, CyleRel.Properties.resource.assegna_start_ondata);
            toolTip1.SetToolTip(bCalcolaPunteggi, CyleRel.Properties.resource.calcolo_punteggi);
            toolTip1.SetToolTip(bPausePlayRefresh, CyleRel.Properties.resource.pausa_aggiornamento_automatico);
            toolTip1.SetToolTip(warningNoRefresh, CyleRel.Properties.resource.warning_aggiornamento_lista);
            toolTip1.SetToolTip(bDeselectAll, CyleRel.Properties.resource.rimuovi_filtri);
            toolTip1.SetToolTip(bImportCsv, CyleRel.Properties.resource.importa_rilevazioni_csv);
            toolTip1.SetToolTip(bExportFile, CyleRel.Properties.resource.esporta_classifica);
            toolTip1.SetToolTip(bBestLap, CyleRel.Properties.resource.miglior_tempo);

            // The colon is added in code, so the resource strings for these two labels hold only
            // the bare word.
            lblSelezionati.Text = CyleRel.Properties.resource.selezionati + ":";
            lblPercorsiSeparati.Text = CyleRel.Properties.resource.percorsi_separati + ":";
            lblOrdinamento.Text = CyleRel.Properties.resource.ordina_per;
            assegnaNuovoToolStripMenuItem.Text = CyleRel.Properties.resource.assegna;
            assegnaEsistenteToolStripMenuItem.Text = CyleRel.Properties.resource.assegna_esistente;
            this.Text = CyleRel.Properties.resource.gestione_gara;
            dettaglio_intermedi.Text = CyleRel.Properties.resource.dettaglio_intermedi;
            lblPercorsi.Text = CyleRel.Properties.resource.percorsi;
            lblStartTime.Text = CyleRel.Properties.resource.orario_start;
            label1.Text = CyleRel.Properties.resource.rilevazioni;
            bImportCsv.Text = CyleRel.Properties.resource.importa;
            bPubblica.Text = CyleRel.Properties.resource.pubblica;
            bLcdserial.Text = CyleRel.Properties.resource.led_panel;
            lblIscritti.Text = CyleRel.Properties.resource.iscritti;
            lblDetections.Text = CyleRel.Properties.resource.rilevazioni;
            lblFinishers.Text = CyleRel.Properties.resource.completati;
            lblMostraNascondiColonne.Text = CyleRel.Properties.resource.show_hide_colonne;
            lblSpunta.Text = CyleRel.Properties.resource.spunta;
            lblIntermedi.Text = CyleRel.Properties.resource.punti_intermedi;
            lblStartOndate.Text = CyleRel.Properties.resource.tempo_start_ondate;
            lblOndate.Text = CyleRel.Properties.resource.ondate;
            bExportFile.Text = CyleRel.Properties.resource.esporta;
            lblNumPercorsi.Text = CyleRel.Properties.resource.percorsi;
            assegnaGunStartARealTime.Text = CyleRel.Properties.resource.assegna_gun_start_rt;
            assegnaOrarioGunstartToolStripMenuItem.Text = CyleRel.Properties.resource.assegna_gun_start;
            bestLap.Text = CyleRel.Properties.resource.miglior_tempo;
            dettaglio_intermedi.Text = CyleRel.Properties.resource.dettaglio_intermedi;
            dettagli_giri.Text = CyleRel.Properties.resource.dettaglio_giri;
            ricalcolo_tot.Text = CyleRel.Properties.resource.ricalcolo_tempo_tot;
            assegnaHandicapToolStripMenuItem.Text = CyleRel.Properties.resource.assegna_handicap;
            dettaglioPuntiDiControlloToolStripMenuItem.Text = CyleRel.Properties.resource.dettaglio_punti_controllo;

            grpDispositivi.Text = CyleRel.Properties.resource.b_devices;
            // This caption is fixed and is not localized, unlike the other group boxes.
            grpFiles.Text = "File";
            grpRisultati.Text = CyleRel.Properties.resource.risultati;
        }

        /// <summary>
        /// The race this window manages, assigned once in the constructor; its id filters the
        /// registrations that are loaded in race_run_Load.
        /// </summary>
        classes.db_ralmetec.gare GARA;
        GaraConfig config;

        /// <summary>
        /// Created in race_run_Load from the registrations of GARA and bound to dgRisultati; the
        /// sortable list lets SortBindingListClassifica reorder the leaderboard in place.
        /// </summary>
        private classes.SortableBindingList<classes.db_ralmetec.iscrizioni> bIscrizioni;
        
        private BindingList<classes.db_ralmetec.percorsi> bPercorsi;
        private BindingList<classes.db_ralmetec.punti_rilevazione_intermedi> bIntermedi;
        /// <summary>
        /// race_run_Load reads Count on this list and on bRilevazioniIntermedi right after
        /// CreateDatagrid, so both must already hold a list at that point or Load will fail.
        /// </summary>
        private BindingList<classes.db_ralmetec.rilevazioni> bRilevazioni;
        private BindingList<classes.db_ralmetec.rilevazioni_intermedi> bRilevazioniIntermedi;
        private BindingList<classes.db_ralmetec.rilevazioni_controlli> bRilevazioniControlli;
        private BindingList<classes.db_ralmetec.ondate> bOndate;

        /// <summary>
        /// Both flags start false in the constructor.
        /// </summary>
        bool race_running;
        bool spunta_running;
        private Dictionary<int, string> DicPercorsiDatagrid = new Dictionary<int, string>();

        private Dictionary<int, bool> dic_status_percorsi = new Dictionary<int, bool>();

        /// <summary>
        /// Created in race_run_Load; its token is passed to the ConsumeData task, which keeps
        /// running until this source is cancelled.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// Kept separate from cancellationTokenSource so the live monitor consumer can be stopped
        /// without stopping detection consumption.
        /// </summary>
        private CancellationTokenSource cancellationTokenLive;

        private List<classes.db_ralmetec.dispositivi> lst_dev = new List<classes.db_ralmetec.dispositivi>();

        /// <summary>
        /// Created in the constructor, which also starts its connection monitoring before the form
        /// loads.
        /// </summary>
        private classes.ImpinjReaderManager _impinjManager;

        private DalreDor.forms.wait_form waitForm;
        private classes.BeepPlayer player = new classes.BeepPlayer();
        private DateTime previousDtPickerValue;        
        private object previousValue = null;
        /// <summary>
        /// Per-group running counters keyed by the group value; the nested dictionaries below
        /// repeat the same counts separately for each int key.
        /// </summary>
        private Dictionary<int, int> posizioniPerPercorso = new Dictionary<int, int>();
        private Dictionary<string, int> posizioniPerCategoria = new Dictionary<string, int>();
        private Dictionary<string, int> posizioniPerSesso = new Dictionary<string, int>();
        private Dictionary<string, int> posizioniPerTeam = new Dictionary<string, int>();
        /// <summary>
        /// The outer int key selects a group and the inner string key selects the value within it,
        /// so a single position count is read as dict[outerKey][innerKey].
        /// </summary>
        private Dictionary<int, Dictionary<string, int>> posizioniPerSessoPerPercorso = new Dictionary<int, Dictionary<string, int>>();
        private Dictionary<int, Dictionary<string, int>> posizioniPerCategoriaPerPercorso = new Dictionary<int, Dictionary<string, int>>();
        private Dictionary<int, Dictionary<string, int>> posizioniPerTeamPerPercorso = new Dictionary<int, Dictionary<string, int>>();

        bool ReportFormIsOpen = false;
        private race_print_settings form_print_set = null;

        private form_iscrizioni childForm = null;

        private Dictionary<string, classes.DeviceStatusSerializer> dic_status_local;
        
        private bool BoxFormIsOpen = false;
        private race_run_devices childFormDev = null;
        private HashSet<string> addedDeviceIds = new HashSet<string>();

        /// <summary>
        /// Starts true.
        /// </summary>
        private bool flag_is_realtime_refresh = true;

        /// <summary>
        /// Aliased to the Windows Forms timer at the top of the file, so its Tick events run on the
        /// UI thread and may touch controls directly.
        /// </summary>
        private Timer timer = new Timer();
        private led_panel_form led_form = null;

        private bool LiveMonitorFormIsOpen = false;
        private live_monitor_panel live_monitor = null;

        private race_live_publish_settings publish = null;

        private race_best_lap frmBestLap = null;

        private System.ComponentModel.IContainer components = null;

        private Panel pnlHeader;
        private Panel pnlCommands;
        private Panel pnlDettagli;
        private Panel pnlMain;
        private IconButton bStampa;
        private Label lblDataLuogoOrganizzazione;
        private Label lblNomeGara;
        private Panel pnlDashboard;
        private Panel pnlDetections;
        private Label lblNdetections;
        private IconPictureBox iconPictureBox2;
        private Panel pnlIscritti;
        private Label lblNiscritti;
        private IconPictureBox iconPictureBox1;
        private Label lblDetections;
        private Label lblIscritti;
        private IconButton bShowHideDetails;
        private IconButton bImportCsv;
        private Panel pnlCompletati;
        private Label lblFinishers;
        private Label lblNCompletati;
        private IconPictureBox iconPictureBox3;
        private Panel pnlRisultati;
        private Label lblTimer;
        private SfDataGrid dgDetections;
        private IconButton bPubblica;
        private IconButton bMonitorEsterno;
        private IconButton bBox;
        private Label label1;
        private IconButton bImpostazioni;
        private Panel pnlHideShow;
        private Panel panel8;
        private SfComboBox cmbShowColumns;
        private IconButton bOpenIscritti;
        private Panel panel5;
        private Label lblMostraNascondiColonne;
        private Panel pnlSpunta;
        private Label lblSpunta;
        private Label lblNSpunta;
        private IconPictureBox iconPictureBox4;
        private IconButton bDeselectAll;
        private IconButton bStartStop;
        private SfComboBox cmbPercorsi;
        private IconButton bStartStopSpunta;
        private Panel pnlRilevazioni;
        private Panel pnlStart;
        private DateTimePickerAdv dateTimeStartPercorso;
        private IconPictureBox iconPictureBox5;
        private Label lblStartTime;
        private IconPictureBox iconPictureBox6;
        private Label lblPercorsi;
        private Label label2;
        private Syncfusion.Windows.Forms.Tools.ToggleButton toggleConnect;
        private IconPictureBox iconPictureBox7;
        private IconPictureBox iconPictureBox8;
        private IconPictureBox iconSpuntaAttiva;
        private Timer tUpdate;
        private PictureBox picRfRunning;
        private Timer t_update_devices;
        private IconPictureBox picSpuntaAttiva;
        private IconButton bRilevazioniDettagli;
        private Panel pnlIntermedi;
        private Label lblIntermedi;
        private Label lblNIntermedi;
        private IconButton bIntermediDettagli;
        private SfComboBox cmbOrdinamentoClassifica;
        private Label lblOrdinamento;
        private IconButton bPercorsiSeparati;
        private Label lblPercorsiSeparati;
        private IconButton bDeselectAllRilevazioni;
        private ContextMenuStripEx contextmenu_risultati;
        private ToolStripMenuItem dettagli_giri;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem dsq;
        private ToolStripMenuItem dnf;
        private ToolStripMenuItem dns;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ricalcolo_tot;
        private ToolStripMenuItem dettaglio_intermedi;
        private IconButton bLcdserial;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem assegnaHandicapToolStripMenuItem;
        private Label lblSelezionati;
        private TextBoxExt txtNSelected;
        private ContextMenuStripEx contextmenu_detections;
        private ToolStripMenuItem assegnaNuovoToolStripMenuItem;
        private ToolStripMenuItem assegnaEsistenteToolStripMenuItem;
        private ToolStripComboBoxEx toolstripCmbIscritti;
        private IconButton bStartStopReduced;
        private IconButton bRicalcolaTempi;
        private ToolTip toolTip1;
        private Label lblStartOndate;
        private IconPictureBox iconPicStartOndate;
        private Label lblOndate;
        private IconPictureBox iconPicOndate;
        private SfComboBox cmbOndate;
        private DateTimePickerAdv dateTimeStartOndate;
        private IconButton bSetStartOndata;
        private IconButton bExportFile;
        private ContextMenuStripEx contextEsportaFile;
        private ToolStripMenuItem fileCSVToolStripMenuItem;
        private ToolStripMenuItem jsonToolStripMenuItem;
        private ToolStripMenuItem hTMLToolStripMenuItem;
        private ToolStripMenuItem excelToolStripMenuItem;
        private GroupBox grpDispositivi;
        private GroupBox grpFiles;
        private GroupBox grpRisultati;
        private GroupBox grpStatus;
        private Panel pnlDev;
        private Panel pnlPercorsi;
        private IconButton iconButton1;
        private Label lblNPercorsi;
        private IconPictureBox iconPictureBox9;
        private Label lblNumPercorsi;
        private IconButton bOpenPercorsi;
        private Label lblLastStart;
        private IconButton bSortCalcolaClassifica;
        private SfDataGrid dgRisultati;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem assegnaGunStartARealTime;
        private IconButton bCalcolaPunteggi;
        private ToolStripMenuItem assegnaOrarioGunstartToolStripMenuItem;
        private IconButton bPausePlayRefresh;
        private IconButton warningNoRefresh;
        private IconPictureBox iconWavePresent;
        private ToolStripMenuItem dettaglioPuntiDiControlloToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem bestLap;
        private IconButton bBestLap;
        private IconButton bShowPerformance;
        private ToolStripMenuItem dBFToolStripMenuItem;

        /// <summary>
        /// The form stays at zero opacity until race_run_Load finishes, so the user never sees a
        /// half-filled window while the grids and devices are loading.
        /// </summary>
        public race_run(classes.db_ralmetec.gare gara)
        {
            this.Opacity = 0;
            
            // Everything after this line depends on the designer-created controls, including the
            // toggle styling and Traduci.
            InitializeComponent();
            
            // Report loading is started on the thread pool and not awaited, so the constructor
            // does not wait for it and nothing here observes whether it fails.
            Task.Run(() => classes.globals.CaricaReports());

            // In OnOff mode the toggle shows the ON/OFF texts set below, with one color scheme per
            // state.
            toggleConnect.DisplayMode = Syncfusion.Windows.Forms.Tools.DisplayType.OnOff;
            toggleConnect.ActiveState.Text = "ON";
            toggleConnect.ActiveState.BackColor = Color.FromArgb(255, 182, 15);
            toggleConnect.ActiveState.BorderColor = Color.FromArgb(255, 182, 15);
            toggleConnect.ActiveState.ForeColor = Color.White;
            toggleConnect.ActiveState.HoverColor = Color.FromArgb(214, 93, 17);

            toggleConnect.InactiveState.Text = "OFF";
            toggleConnect.InactiveState.BackColor = Color.FromArgb(1, 115, 199);
            toggleConnect.InactiveState.BorderColor = Color.FromArgb(1, 115, 199);
            toggleConnect.InactiveState.ForeColor = Color.White;
            toggleConnect.InactiveState.HoverColor = Color.FromArgb(0, 103, 176);

            // The editor and read-only styles get the same colors, so the sort combo looks the
            // same whether or not it can be edited.
            cmbOrdinamentoClassifica.Style.EditorStyle.BackColor = Color.FromArgb(33, 33, 33);
            cmbOrdinamentoClassifica.Style.EditorStyle.BorderColor = classes.globals.ralmetec_orange_light_color;
            cmbOrdinamentoClassifica.Style.EditorStyle.ForeColor = classes.globals.ralmetec_orange_light_color;

            cmbOrdinamentoClassifica.Style.ReadOnlyEditorStyle.BackColor = Color.FromArgb(33, 33, 33);
            cmbOrdinamentoClassifica.Style.ReadOnlyEditorStyle.BorderColor = classes.globals.ralmetec_orange_light_color;
            cmbOrdinamentoClassifica.Style.ReadOnlyEditorStyle.ForeColor = classes.globals.ralmetec_orange_light_color;
            
            // Called only after the custom styling, and it replaces every caption the designer set
            // with the localized strings.
            Traduci();

            dateTimeStartPercorso.NoneButtonVisible = false;

            // The header shows the race id and name, then the date and place, all taken from the
            // passed record.
            GARA = gara;
            lblNomeGara.Text = gara.id.ToString() + " - " + gara.nome_gara;
            lblDataLuogoOrganizzazione.Text = gara.data_gara.ToString() + " - " + gara.luogo;

            race_running = false;
            spunta_running = false;

            // These shared global flags are reset each time the window is built, so state left
            // over from an earlier session does not carry into this race.
            classes.globals.flag_update_device_status = false;
            classes.globals.risultati_live_en = false;
            _impinjManager = new classes.ImpinjReaderManager();
            _impinjManager.StartConnectionMonitoring(30000);
            // Registering Load here means the data and device setup runs when the form is first
            // shown, not when it is constructed.
            this.Load += race_run_Load;
        }
        /// <summary>
        /// This is an async void handler, so its awaited steps keep running on the UI thread
        /// between awaits, and their order matters: the grids must exist before counters are read,
        /// and the data must be bound before devices start producing detections.
        /// </summary>
        private async void race_run_Load(object sender, EventArgs e)
        {
            // Both start pickers default to the current local time.
            dateTimeStartPercorso.Value = DateTime.Now;
            dateTimeStartOndate.Value = DateTime.Now;
            // Showing the wait form with this form as owner keeps it above the race window while
            // loading.
            waitForm = new DalreDor.forms.wait_form();
            waitForm.Show(this);
            

            // The global list of websocket-enabled devices is emptied before InitDevices runs, so
            // devices left from an earlier session are not reused.
            classes.globals.ws_enabled_dev_list.Clear();

            // Assegna il suono
            player.Stream = CyleRel.Properties.Resources.beep;
            // Loading the beep now lets later detections play it without waiting for the sound to
            // load.
            player.LoadAsync();

            // Must finish first, because the counters below read bRilevazioniIntermedi and
            // bRilevazioni.
            await CreateDatagrid();

            // Fetches every registration whose id_gara equals GARA.id, in ascending order.
            var bindIscrizioni = await classes.db_ralmetec.SelectRecordsAsyncList<classes.db_ralmetec.iscrizioni>("public.iscrizioni", "id_gara", GARA.id, false, "", "ASC");

            // Wrapped in a SortableBindingList so that the sorting below and later sorting act on
            // the same instance the grid shows.
            bIscrizioni = new classes.SortableBindingList<classes.db_ralmetec.iscrizioni>(bindIscrizioni);

            // The counters are refreshed one after another; the spunta counter is called with
            // true.
            await AggiornaContatoreIscritti(bIscrizioni.Count);
            await AggiornaContatoreIntermedi(bRilevazioniIntermedi.Count);
            await AggiornaContatoreCompletati();
            await AggiornaContatoreSpunta(true);
            await AggiornaContatoreRilevazioni(bRilevazioni.Count());

            // Binding, sorting and positions run together on the UI thread, and the positions are
            // computed only after the sort, so CalculatePositions sees the final leaderboard
            // order.
            dgRisultati.Invoke(new Action(() =>
            {
                dgRisultati.DataSource = bIscrizioni;

                SortBindingListClassifica();
                CalculatePositions();
            }));

            // The leaderboard web server (port 5000) shows the standings while this window is open.
            FormClosed += (s, a) => webServer.StopServerAsync();
            // If the web server fails to start, the error is logged and loading goes on, so the
            // window still opens without the leaderboard page.
            try { await webServer.StartServerAsync(); }
            catch (Exception ex) { classes.globals.log.Error("web server: " + ex.Message); }

            // Devices are initialized before the update timer starts, so the first Tick already
            // finds the device state prepared.
            await InitDevices();

            // tUpdate starts before ConnectDevices, so its ticks can already run while the
            // connection attempt is awaited.
            tUpdate.Start();

            // Connecting comes after InitDevices, so devices are prepared before any of them is
            // connected.
            await ConnectDevices();
            

            // Avvia un task separato per ascoltare i dati
            cancellationTokenSource = new CancellationTokenSource();
            // ConsumeData runs on the thread pool and the task is not awaited; it stops only
            // through cancellationTokenSource.
            Task task_rx_detections = Task.Run(() => ConsumeData(cancellationTokenSource.Token));

            if (CyleRel.Properties.Settings.Default.tabellone_tipologia == 0) //Tabellone China
            {
                // Each write opens the port, sends a single command and closes it again, so the
                // port is not kept open during the race; only the two panel types 0 and 4 get a
                // command here.
                TabVelmeTra.TabelloneChina.InitCom();
                TabVelmeTra.TabelloneChina.WriteString("W000000");
                TabVelmeTra.TabelloneChina.CloseCom();
            }
            else if (CyleRel.Properties.Settings.Default.tabellone_tipologia == 4)
            {
                TabVelmeTra.TabelloneChina.InitCom();
                TabVelmeTra.TabelloneChina.WriteString("D000000");
                TabVelmeTra.TabelloneChina.CloseCom();
            }

            // The live monitor consumer starts last, after devices and the detection consumer are
            // running.
            cancellationTokenLive = new CancellationTokenSource();
            Task task_live_monitor = Task.Run(() => ConsumeDataLiveMonitor(cancellationTokenLive.Token));

            // Closing the wait form and raising the opacity happen only after every earlier step
            // has finished, so the window appears fully loaded.
            waitForm.Close();

            // Opacity is a fraction from 0 to 1, so this value shows the form fully opaque.
            this.Opacity = 100;
        }

        /// <summary>
        /// Converts one websocket detection into a rilevazioni record and enqueues it; it runs on
        /// the listener's thread, so it touches no controls, and any parse error is logged and that
        /// detection is dropped.
        /// </summary>
        private void Ws_dataReceivedEvent(object sender, classes.websocket_listener.dataReceivedEventArgs e)
        {
            try
            {
                // The box label identifies the device, and it is stored as id_dispositivo.
                string id_disp = e.detection.label_box;
                string epc = e.detection.epc;
                string antenna = e.detection.antenna;
                // datetime_tag is split at 'T' into a date part and a time part; if there is no
                // 'T', indexing [1] throws and the catch below drops the detection.
                string date_det = e.detection.datetime_tag.Split('T')[0];
                string time_det = e.detection.datetime_tag.Split('T')[1];
                // A time part longer than 19 characters loses its last 3 characters; a
                // 22-character time part, for example, becomes 19 characters before parsing.
                if (time_det.Length > 19)
                {
                    time_det = e.detection.datetime_tag.Split('T')[1].Substring(0, e.detection.datetime_tag.Split('T')[1].Length - 3);
                }

                // The parts are joined with a space and parsed with Convert.ToDateTime, which uses
                // the current culture, so the result depends on the machine's format settings.
                DateTime datetime_local = Convert.ToDateTime(date_det + " " + time_det);

                string rssi = e.detection.rssi;
                classes.db_ralmetec.rilevazioni det = new classes.db_ralmetec.rilevazioni();
                det.codice_chip = epc;
                det.antenna = antenna;
                det.id_dispositivo = id_disp;
                det.orario_rilevazione = datetime_local;
                // The detection goes to the shared queue instead of into the grid, so this handler
                // never touches controls from the listener thread.
                classes.DataQueue.Enqueue(det);
            }
            catch (Exception ex)
            {
                // Only the message is logged; the detection is lost and nothing is retried.
                classes.globals.log.Error("ws data rx: " + ex.Message);
            }
            
        }
    }
}
