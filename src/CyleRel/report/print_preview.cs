/*
 * Builds and shows a print preview of race results in a ReportViewer local report. The constructor
 * stores the race, the registrations, the ids of the rows to print and the filter choices. The
 * Load handler narrows the registrations to those ids and awaits LoadReportAsync, which sends the
 * report code to one of three loaders. Each loader picks an .rdl file, builds ReportParameters
 * from the race configuration and resource strings, calls SetParameters and returns the rows.
 * LoadReportAsync then turns those rows into a DataTable and binds it under the data set name the
 * chosen report expects, while a spinner picture covers the viewer until loading ends.
 */
using CyleRel.classes;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http.Json;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CyleRel.report
{
    /// <summary>
    /// State is filled once by the constructor and then read by the loaders at Load time. Nothing
    /// in the form resets it, so each instance renders one report configuration.
    /// </summary>
    public class  print_preview : Form
    {
        

        /// <summary>
        /// Race whose name and date become the nome_gara and testo2 parameters, and whose id keys
        /// the configuration and the relay queries.
        /// </summary>
        classes.db_ralmetec.gare gara;
        /// <summary>
        /// Per-race settings loaded in the constructor. A non-empty testo_titolo3 overrides the
        /// default title, formato_tempi formats every printed time, the b* flags drive column
        /// visibility, and report_includi_dsq decides whether disqualified and similar entrants are
        /// listed.
        /// </summary>
        GaraConfig config;
        /// <summary>
        /// Worker started in the constructor and cancelled at the end of Load. Its DoWork handler
        /// is empty; the report itself is built on the UI thread by the awaited loaders.
        /// </summary>
        System.ComponentModel.BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Report code that drives every branch. Going by the case comments: 0 overall, 1 category,
        /// 2 sex, 3 and 4 triathlon, 5 team points, 6 entrant points, 7 team, 8 non starters, 9
        /// disqualified, 10 team relay, 11 individual relay, 12 real time, 13 team attendance.
        /// </summary>
        int report_selezionato;
        /// <summary>
        /// For report 7 only, this picks which member stands for each team: 0 the best placed, 1
        /// the worst placed, 2 the member at report_team_posizione.
        /// </summary>
        int report_team_tipo;
        /// <summary>
        /// One-based rank inside a team, read only when report_team_tipo is 2; a value of 3 means
        /// the third-best placed member.
        /// </summary>
        int report_team_posizione;
        /// <summary>
        /// Row cap applied by FiltraRighe after the parameters are set. A value of 0 or less means
        /// no cap.
        /// </summary>
        int numRighe;
        /// <summary>
        /// Course id to keep in LoadReportData; 0 keeps every course.
        /// </summary>
        int report_percorso_selezionato;
        /// <summary>
        /// Courses. The first entry supplies the speed unit for the standard reports and the lap
        /// length passed to both relay queries.
        /// </summary>
        BindingList<classes.db_ralmetec.percorsi> bPercorsi;
        /// <summary>
        /// Intermediate timing points. Their order gives the triathlon fraction headers 1 to 3, and
        /// they are passed to the split calculation.
        /// </summary>
        BindingList<classes.db_ralmetec.punti_rilevazione_intermedi> bPERCORSIIntermedi;
        /// <summary>
        /// Filters for category and sex; an empty string means no filter. For sex, only "M" and "F"
        /// add a title suffix or pick a relay filter.
        /// </summary>
        string CATEGORIA;
        string SESSO;
        /// <summary>
        /// Finish and intermediate readings, used only to compute triathlon splits for reports 3
        /// and 4.
        /// </summary>
        BindingList<classes.db_ralmetec.rilevazioni> BRilevazioni;
        BindingList<classes.db_ralmetec.rilevazioni_intermedi> BRilevazioni_Intermedi;
        /// <summary>
        /// All registrations handed in by the caller. LoadReportData edits field-by-field clones,
        /// so the caller's objects keep their original times and categories.
        /// </summary>
        List<classes.db_ralmetec.iscrizioni> BIscrizioni;
        /// <summary>
        /// BIscrizioni narrowed to the visible ids by the Load handler before any loader runs.
        /// Report 13 counts from this list directly when disqualified entrants are included.
        /// </summary>
        List<classes.db_ralmetec.iscrizioni> recordReport;
        /// <summary>
        /// Ids of the rows chosen for printing, copied in the constructor so that later changes to
        /// the caller's list do not reach this form.
        /// </summary>
        List<int> ListIdRecordVisibili;

        /// <summary>
        /// Relay time window, used only when filterTimeStaf is true. Only its HH:mm part is printed
        /// in the team relay title.
        /// </summary>
        DateTime daDataStaf;
        DateTime aDataStaf;
        bool filterTimeStaf;

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        /// <summary>
        /// Spinner drawn over the viewer. It is shown in the constructor and hidden once the Load
        /// handler has finished building the report.
        /// </summary>
        private System.Windows.Forms.PictureBox picWait;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// CSS for a paged HTML layout. On screen each .page is boxed to A4 size with sticky header
        /// and footer. In print each page breaks after itself, header and footer become fixed, and
        /// the page-content margins keep the body clear of them.
        /// </summary>
        string report_syle = @"
            /* Stili per la visualizzazione su schermo */
            @media screen {
              .page {
                border: 1px solid black;
                margin-bottom: 20px;
                padding: 20px;
                /* Simula una pagina A4 */
                width: 210mm;
                min-height: 297mm;
                margin: 10mm auto;
                background: white;
                box-shadow: 0 0 10px rgba(0,0,0,0.1);
              }
  
              .page-header {
                position: sticky;
                top: 0;
                background-color: white;
                padding: 10px 0;
                border-bottom: 1px solid #ddd;
              }
  
              .page-footer {
                position: sticky;
                bottom: 0;
                background-color: white;
                padding: 10px 0;
                border-top: 1px solid #ddd;
              }
            }

            /* Stili per la stampa */
            @media print {
              .page {
                page-break-after: always;
                /* Rimuovi bordi e ombre per la stampa */
                border: none;
                box-shadow: none;
              }

              .page-header, .page-footer {
                position: fixed;
                width: 100%;
              }

              .page-header {
                top: 0;
              }

              .page-footer {
                bottom: 0;
              }

              /* Assicura che il contenuto non si sovrapponga all'header e al footer */
              .page-content {
                margin-top: 50px; /* Regola in base all'altezza dell'header */
                margin-bottom: 50px; /* Regola in base all'altezza del footer */
              }
            }
            ";

        /// <summary>
        /// Parameters map one-to-one onto the fields above; NumMaxRecord becomes numRighe and
        /// percorso_selezionato becomes report_percorso_selezionato. Nothing here touches the
        /// report viewer beyond InitializeComponent. All loading waits for the Load event, which
        /// fires after the constructor has returned, so every field is assigned by then.
        /// </summary>
        public print_preview(
            classes.db_ralmetec.gare GARA,
            List<classes.db_ralmetec.iscrizioni> binIscrizioni, 
            List<int> id_record_visibili, 
            int tipo_report,
            int tipo_classifica_team,
            int pos_classifica_team,
            int percorso_selezionato,
            BindingList<classes.db_ralmetec.percorsi> percorsi,
            string categoria,
            string sesso,
            BindingList<classes.db_ralmetec.rilevazioni> bRilevazioni,
            BindingList<classes.db_ralmetec.rilevazioni_intermedi> bRilevazioniIntermedi,
            BindingList<classes.db_ralmetec.punti_rilevazione_intermedi> bPuntiIntermedi,
            bool filtraOrariStaffetta,
            DateTime DaDataStaffetta,
            DateTime ADataStaffetta,
            int NumMaxRecord
            )
        {
            // Must run first, because picWait is created here and is made visible on the next
            // line.
            InitializeComponent();

            picWait.Visible = true;

            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.WorkerSupportsCancellation = true;
            // RunWorkerAsync returns at once, and the DoWork handler is empty, so starting the
            // worker here does not delay the field assignments below.
            bw.RunWorkerAsync();

            gara = GARA;
            // Configuration is keyed by the race id as a string. It is loaded here because every
            // loader and several data steps read it.
            config = GaraConfig.CaricaConfigurazione(GARA.id.ToString());
            report_selezionato = tipo_report;
            report_team_tipo = tipo_classifica_team;
            report_team_posizione = pos_classifica_team;
            report_percorso_selezionato = percorso_selezionato;
            // A BindingList built over an IList wraps that list rather than copying it, so
            // bPercorsi reflects the caller's course list.
            bPercorsi = new BindingList<classes.db_ralmetec.percorsi>(percorsi);
            // Wraps the caller's intermediate points the same way; their order fixes which point
            // becomes fraction 1, 2 or 3.
            bPERCORSIIntermedi = new BindingList<classes.db_ralmetec.punti_rilevazione_intermedi>(bPuntiIntermedi);
            BRilevazioni = bRilevazioni;
            BRilevazioni_Intermedi = bRilevazioniIntermedi;
            CATEGORIA = categoria;
            SESSO = sesso;
            BIscrizioni = binIscrizioni;
            // A copy is taken here, so the Load handler filters against the ids as they were when
            // the form was created.
            ListIdRecordVisibili = new List<int>(id_record_visibili);
            // Zero or a negative value disables the row cap in LoadReportData.
            numRighe = NumMaxRecord;
            daDataStaf = DaDataStaffetta;
            aDataStaf = ADataStaffetta;
            filterTimeStaf = filtraOrariStaffetta;

        }

        /// <summary>
        /// Does nothing, so the worker completes as soon as it starts.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {


        }


        /// <summary>
        /// Cancelled reflects an e.Cancel set inside DoWork, not a CancelAsync call on its own. The
        /// Load handler hides the spinner directly once the report is built.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {

                picWait.Visible = false;

            }
        }


        /// <summary>
        /// Builds one column per property seen by TypeDescriptor. Each column uses the underlying
        /// type of a Nullable, so an int? property becomes an Int32 column, and null values are
        /// stored as DBNull. A row is added only after every cell is set, so an item whose getter
        /// or value conversion throws is logged and left out instead of being half filled. Example:
        /// an item with Nome "A" and Punti null gives a row with Nome "A" and Punti DBNull.
        /// </summary>
        public static DataTable ConvertToDataTable<T>(BindingList<T> bindingList)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));

            DataTable dataTable = new DataTable();
            foreach (PropertyDescriptor property in properties)
            {
                dataTable.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }

            // Iterates a snapshot taken with ToList, so changes made to the BindingList during the
            // loop cannot break the enumeration.
            foreach (T item in bindingList.ToList())
            {
                try
                {
                    DataRow row = dataTable.NewRow();
                    foreach (PropertyDescriptor property in properties)
                    {
                        row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                    }
                    if (row != null) { dataTable.Rows.Add(row); }
                    
                }
                catch (Exception e)
                {
                    globals.log.Error("print_preview ConvertToDataTable: " + e.Message);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Unlike the two PropertyDescriptor converters, columns are added without a type, so each
        /// becomes a string column and every value is converted to text on insert. Reflection takes
        /// public instance properties only, and the table is named after T.
        /// </summary>
        public static DataTable ListToDataTableConverter<T>(List<T> items)
        {
            DataTable dataTable = new DataTable(typeof(T).Name);

            //Get all the properties by using reflection   
            System.Reflection.PropertyInfo[] Props = typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            //Setting column names as Property names  
            foreach (var prop in Props)
            {
                dataTable.Columns.Add(prop.Name);
            }

            foreach (T item in items)
            {
                var values = new object[Props.Length];
                for (int i = 0; i < Props.Length; i++)
                {
                    //inserting property values to datatable rows  
                    values[i] = Props[i].GetValue(item, null);

                }
                // Rows.Add with an object array maps values to columns by position, so values[i]
                // lands in the column made from Props[i].
                dataTable.Rows.Add(values);
            }

            return dataTable;
        }


        /// <summary>
        /// Same conversion as ConvertToDataTable, typed columns and DBNull for nulls, but takes a
        /// List and iterates it directly. LoadReportAsync uses it for the team relay, individual
        /// relay and category/standard data sources.
        /// </summary>
        public static DataTable ConvertToDataTableList<T>(List<T> bindingList)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));

            DataTable dataTable = new DataTable();
            foreach (PropertyDescriptor property in properties)
            {
                dataTable.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }

            foreach (T item in bindingList)
            {
                try
                {
                    DataRow row = dataTable.NewRow();
                    foreach (PropertyDescriptor property in properties)
                    {
                        row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                    }
                    if (row != null) { dataTable.Rows.Add(row); }

                }
                catch (Exception e)
                {
                    globals.log.Error("print_preview ConvertToDataTableList: " + e.Message);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Because the handler is async void, the Load event returns at the first await while the
        /// spinner stays visible; the code after the await resumes on the UI thread. Visible ids go
        /// into a HashSet, so each membership test is constant time and filtering n registrations
        /// against m ids costs about n + m instead of n × m. Where keeps the order of BIscrizioni,
        /// not the order of the id list.
        /// </summary>
        private async void print_preview_Load(object sender, EventArgs e)
        {


            // Creare un HashSet per ricerche rapide
            HashSet<int> idRecordVisibiliSet = new HashSet<int>(ListIdRecordVisibili);


            // Filtrare obj_binIscrizioni utilizzando l'HashSet
            recordReport = BIscrizioni.Where(iscrizione => idRecordVisibiliSet.Contains(iscrizione.id)).ToList();


            // recordReport must be assigned before this call, because LoadReportData iterates it
            // and report 13 counts from it.
            await LoadReportAsync();

            // Fine della logica del report
            bw.CancelAsync();
            // Reached whenever LoadReportAsync returns normally, and that includes failures it has
            // already caught and logged.
            picWait.Visible = false;
           

        }

        /// <summary>
        /// Codes 10 and 11 go to the relay loaders; everything else goes to LoadReportData. The
        /// name given to each ReportDataSource must match the dataset name in the .rdl the loader
        /// chose, so each branch pairs a fixed name with its report files. By the time a data
        /// source is replaced and RefreshReport renders, the loaders have already set ReportPath
        /// and the parameters.
        /// </summary>
        private async Task LoadReportAsync()
        {
            // Variabili temporanee per detenere i risultati
            List<ReportParameter> paramList = new List<ReportParameter>();
            // Placeholders; each branch overwrites only the values its loader returns.
            List<classes.db_ralmetec.iscrizioni> bindingList = new List<classes.db_ralmetec.iscrizioni>();
            BindingList<classes.db_ralmetec.PunteggiTeam> sommaPuntiTeam = new BindingList<classes.db_ralmetec.PunteggiTeam>();
            List<classes.db_ralmetec.TeamStaffettaRisultati> risultatiTeamStaf = new List<classes.db_ralmetec.TeamStaffettaRisultati>();
            List<classes.db_ralmetec.TeamStaffettaIndividuale> risultatiIndividualiStaf = new List<classes.db_ralmetec.TeamStaffettaIndividuale>();

            

            // Esegue LoadReportData in un task separato
            if (report_selezionato == 10)
            {
                // Any failure in this branch is logged and no data source is bound. That covers a
                // query error, an empty course list when bPercorsi[0] is read, and a parameter the
                // report rejects.
                try
                {
                    (paramList, risultatiTeamStaf) = await LoadReportDataStaffettaTeam();
                    // Aggiorna i dataSource del report
                    DataTable dt = ConvertToDataTableList(risultatiTeamStaf);
                    // DS_TeamStaffetta has to match the dataset name declared in
                    // report_ranking_staffetta_team.rdl.
                    ReportDataSource DS = new ReportDataSource("DS_TeamStaffetta", dt);
                    // Clearing first keeps exactly one data source bound to the local report.
                    reportViewer1.LocalReport.DataSources.Clear();
                    reportViewer1.LocalReport.DataSources.Add(DS);
                    reportViewer1.RefreshReport();
                }
                catch (Exception ex)
                {
                    globals.log.Error("report load team staff: " + ex.Message);
                }
            }
            else if (report_selezionato == 11)
            {

                // As in the team relay branch, loading is inside the try here, so a data error is
                // logged instead of propagating out of the Load handler.
                try
                {
                    (paramList, risultatiIndividualiStaf) = await LoadReportDataStaffettaIndividuale();
                    // Aggiorna i dataSource del report
                    DataTable dt = ConvertToDataTableList(risultatiIndividualiStaf);
                    // DS_StaffettaIndividuale has to match the dataset name in
                    // report_ranking_staffetta_individuale.rdl.
                    ReportDataSource DS = new ReportDataSource("DS_StaffettaIndividuale", dt);
                    reportViewer1.LocalReport.DataSources.Clear();
                    reportViewer1.LocalReport.DataSources.Add(DS);
                    reportViewer1.RefreshReport();
                }
                catch (Exception ex)
                {
                    globals.log.Error("report load individual staff: " + ex.Message);
                }

            }
            else
            { 
                (paramList, bindingList, sommaPuntiTeam) = await LoadReportData();

                
                    // Only the binding steps sit inside this try. LoadReportData is awaited before
                    // it and handles its own errors for the points query, each registration and
                    // SetParameters.
                    try
                    {
                        // Aggiorna i dataSource del report
                        if (report_selezionato == 5 || report_selezionato == 13)
                        {
                            // Reports 5 and 13 print team aggregates instead of individual rows.
                            // For report 5 the list stays empty when the points table did not
                            // load, because no points were assigned.
                            DataTable dt = ConvertToDataTable(sommaPuntiTeam);
                            ReportDataSource DS = new ReportDataSource("DS_Team", dt);
                            reportViewer1.LocalReport.DataSources.Clear();
                            reportViewer1.LocalReport.DataSources.Add(DS);
                        }
                        else
                        {
                            // Triathlon reports need a time for each fraction. These are computed
                            // from the finish readings, the intermediate readings and the
                            // intermediate points, not read from the registrations.
                            if (report_selezionato == 3 || report_selezionato == 4)
                            {
                                Task<BindingList<classes.db_ralmetec.TriathlonRanking>> bindingTriathlonTask = globals.CalcolaFrazioniTriathlon(
                                    bindingList,
                                    BRilevazioni_Intermedi,
                                    BRilevazioni,
                                    config.formato_tempi,
                                    bPERCORSIIntermedi
                                );
                                BindingList<classes.db_ralmetec.TriathlonRanking> bindingTriathlon = await bindingTriathlonTask;
                                // Rows go into the typed dataset ds_classifica_triathlon, so the
                                // split columns carry the schema the triathlon layouts bind to.
                                ds_classifica_triathlon ds = new ds_classifica_triathlon();
                                foreach (classes.db_ralmetec.TriathlonRanking ranking in bindingTriathlon)
                                {
                                    var rankingRow = ds.dtTriathlonRanking.NewdtTriathlonRankingRow();
                                    rankingRow.Posizione = ranking.Posizione;
                                    rankingRow.Pettorale = ranking.Pettorale;
                                    rankingRow.PosizioneCategoria = ranking.PosizioneCategoria;
                                    rankingRow.PosizioneSesso = ranking.PosizioneSesso;
                                    rankingRow.Nome = ranking.Nome;
                                    rankingRow.Cognome = ranking.Cognome;
                                    rankingRow.Team = ranking.Team;
                                    rankingRow.Categoria = ranking.Categoria;
                                    rankingRow.Sesso = ranking.Sesso;
                                    rankingRow.TempoTotale = ranking.TempoTotale;
                                    rankingRow.Distacco = ranking.Distacco;

                                    // Dinamic add split
                                    for (int i = 0; i < 5; i++)
                                    {
                                        // Up to five splits are written, with columns addressed by
                                        // name from TempoT1 to TempoT5. A missing split gets empty
                                        // text and position 0. Example: three fractions fill T1 to
                                        // T3 and leave T4 and T5 blank; a sixth fraction, if
                                        // present, is not printed.
                                        if (ranking.Tempi.Count > i)
                                        {
                                            // The split time is reformatted with the race time
                                            // format, while position and average are copied
                                            // unchanged.
                                            rankingRow["TempoT" + (i + 1).ToString()] = globals.ConvertiFormatoTempo(ranking.Tempi[i].Tempo, config.formato_tempi);
                                            rankingRow["PosizioneT" + (i + 1).ToString()] = ranking.Tempi[i].Posizione;
                                            rankingRow["MediaT" + (i + 1).ToString()] = ranking.Tempi[i].Media;
                                        }
                                        else
                                        {
                                            rankingRow["TempoT" + (i + 1).ToString()] = "";
                                            rankingRow["PosizioneT" + (i + 1).ToString()] = 0;
                                            rankingRow["MediaT" + (i + 1).ToString()] = "";
                                        }
                                    }

                                    ds.dtTriathlonRanking.Rows.Add(rankingRow);
                                }

                                // DsClassificaTri is the dataset name both triathlon layouts bind
                                // to; the table is looked up by its name inside the typed dataset.
                                ReportDataSource DS = new ReportDataSource("DsClassificaTri", ds.Tables["dtTriathlonRanking"]);
                                reportViewer1.LocalReport.DataSources.Clear();
                                reportViewer1.LocalReport.DataSources.Add(DS);
                            }
                            else
                            {
                                // Every other code, including 0 to 2, 6 to 9 and 12, binds the
                                // processed registrations. These have already been reduced to team
                                // representatives for report 7 and capped by FiltraRighe.
                                DataTable dt = ConvertToDataTableList(bindingList);
                                ReportDataSource DS = new ReportDataSource("DsClassificaCat", dt);
                                reportViewer1.LocalReport.DataSources.Clear();
                                reportViewer1.LocalReport.DataSources.Add(DS);
                            }
                        }

                        // Aggiorna il report
                        reportViewer1.RefreshReport();
                    }
                    catch (Exception ex)
                    {
                        globals.log.Error("print_preview : " + ex.Message);
                    }

            }

        }




        /// <summary>
        /// Works in three stages. First it loads the position-to-points table. Then it picks the
        /// .rdl and builds the parameters for the report code. Finally it clones, filters,
        /// reformats and ranks the registrations. The returned rows are already
        /// position-recalculated, course-filtered, reduced per team for report 7 and row-capped;
        /// the team list is filled only for reports 5 and 13. Parameters are applied to the viewer
        /// inside this method.
        /// </summary>
        private async Task<(
            List<ReportParameter>, 
            List<classes.db_ralmetec.iscrizioni>,
            BindingList<classes.db_ralmetec.PunteggiTeam>)> LoadReportData()
        {

            

            // This method is awaited on the UI thread, so ProcessingMode, ReportPath and
            // SetParameters on reportViewer1 are set from the UI thread.
            reportViewer1.ProcessingMode = ProcessingMode.Local;
            LocalReport localReport = reportViewer1.LocalReport;
            localReport.EnableExternalImages = true;
            string appPath = Path.GetDirectoryName(Application.ExecutablePath);
            // Maps a finishing position to the points it earns. It stays empty if the query fails,
            // and that turns off the points stage for reports 5 and 6.
            Dictionary<int, int> dict_punteggi = new Dictionary<int, int>();

            try
            {

                // Opens a fresh connection for each build. The using blocks close it before the
                // parameters are built.
                using (var conn = new Npgsql.NpgsqlConnection(globals.StringaConnessione))
                {
                    await conn.OpenAsync(); // Usa OpenAsync per una connessione asincrona

                    string query = "SELECT posizione, punti FROM public.punteggi";
                    using (var cmd = new Npgsql.NpgsqlCommand(query, conn))
                    using (var reader = await cmd.ExecuteReaderAsync()) // Usa ExecuteReaderAsync
                    {
                        int rowIndex = 1;
                        // Ciclo asincrono che legge i dati
                        while (await reader.ReadAsync())
                        {
                            // A later row with the same position overwrites the earlier one, so
                            // one value survives per position.
                            dict_punteggi[reader.GetInt32(0)] = reader.GetInt32(1);
                            rowIndex++;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The failure is only logged; the build continues and no points are assigned.
                globals.log.Error("Load punteggi print report: " + ex.Message);
            }

            // testo2 uses the current culture's names for the weekday and month, followed by the
            // day number and the four-digit year.
            List<ReportParameter> paramList = new List<ReportParameter>
            {
                new ReportParameter("nome_gara", gara.nome_gara),
                new ReportParameter("testo2", gara.data_gara.ToString("dddd dd MMMM yyyy"))
            };

            // Stays empty for a code that matches no case below, and in that case ReportPath is
            // also left unchanged; codes 10 and 11 never reach this method.
            string titolo3 = "";

            // In every case a non-empty config.testo_titolo3 replaces the whole default title,
            // including any category or sex suffix. The course name suffix added further down
            // still applies on top of it.
            switch (report_selezionato)
            {
                case 0:
                    // classifica standard
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.classifica_assoluta_titolo;
                    }
                    localReport.ReportPath = appPath + @"\report\report_ranking_standard.rdl";
                    break;
                case 1:
                    // classifica categorie
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.classifica_categoria_titolo;
                        // Example: category "M40" gives the category resource title followed by "
                        // - M40".
                        if (CATEGORIA != "")
                        {
                            titolo3 += " - " + CATEGORIA;
                        }
                    }
                    localReport.ReportPath = appPath + @"\report\report_ranking_categorie.rdl";
                    break;
                case 2:
                    // classifica sesso
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.classifica_sesso_titolo;
                        // Any value other than "M" or "F", including an empty string, leaves the
                        // title without a sex suffix.
                        if (SESSO == "M")
                        {
                            titolo3 += " - " + Properties.resource.maschile;
                        }
                        else if (SESSO == "F")
                        {
                            titolo3 += " - " + Properties.resource.femminile;
                        }
                    }

                    localReport.ReportPath = appPath + @"\report\report_ranking_sesso.rdl";
                    break;
                case 3:
                case 4:
                    // ranking triathlon
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        // When a filter is set, the title becomes a generic word followed by the
                        // filters. Example: sex "F" and category "S1" give "Classifica", then " -
                        // " plus the female label, then " - S1".
                        if (SESSO != "" || CATEGORIA != "")
                        {
                            titolo3 = "Classifica";
                        }
                        else
                        {
                            titolo3 = Properties.resource.classifica_assoluta_titolo;
                        }
                        if (SESSO == "M")
                        {
                            titolo3 += " - " + Properties.resource.maschile;
                        }
                        else if (SESSO == "F")
                        {
                            titolo3 += " - " + Properties.resource.femminile;
                        }
                        if (CATEGORIA != "")
                        {
                            titolo3 += " - " + CATEGORIA;
                        }
                    }
                    // Headers for three fractions are always supplied, so the report always
                    // receives frazione1 to frazione3. With two intermediate points, the third
                    // gets label "T3" with empty distance and unit.
                    for (int i = 0; i < 3; i++)
                    {
                        if (bPERCORSIIntermedi.Count > i)
                        {
                            paramList.Add(new ReportParameter("frazione" + (i + 1).ToString(), bPERCORSIIntermedi[i].descrizione));
                            paramList.Add(new ReportParameter("distanza" + (i + 1).ToString(), bPERCORSIIntermedi[i].lunghezza_percorso.ToString()));
                            // The speed unit text is looked up by the point's misura_velocita key.
                            paramList.Add(new ReportParameter("umediaT" + (i + 1).ToString(), globals.dic_misure_velocita[bPERCORSIIntermedi[i].misura_velocita]));
                        }
                        else
                        {
                            paramList.Add(new ReportParameter("frazione" + (i + 1).ToString(), "T" + (i + 1).ToString()));
                            paramList.Add(new ReportParameter("distanza" + (i + 1).ToString(), ""));
                            paramList.Add(new ReportParameter("umediaT" + (i + 1).ToString(), ""));
                        }
                    }

                    // Codes 3 and 4 share titles and data but use the normal and extended
                    // triathlon layouts.
                    if (report_selezionato == 3)
                    {
                        localReport.ReportPath = appPath + @"\report\report_ranking_triathlon.rdl";
                    }
                    else
                    {
                        localReport.ReportPath = appPath + @"\report\report_ranking_triathlon_estesa.rdl";
                    }

                    break;
                case 5:
                    // punti team
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.classifica_punteggi_team;
                    }
                    // Team points share this layout with team attendance (13); only the
                    // punti_string label differs.
                    localReport.ReportPath = appPath + @"\report\report_ranking_punti_team.rdl";
                    break;
                case 6:
                    // punti concorrenti
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.classifica_punteggi_concorrenti;
                    }
                    localReport.ReportPath = appPath + @"\report\report_ranking_punti_concorrenti.rdl";
                    break;
                case 7:
                    // team
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.classifica_team_titolo;
                    }
                    // Team ranking reuses the standard layout. Its rows are reduced to one per
                    // team further down.
                    localReport.ReportPath = appPath + @"\report\report_ranking_standard.rdl";
                    break;
                case 8:
                    // non partiti
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.non_partiti_non_arrivati;
                    }
                    // Non starters and disqualified share a layout. Their rows differ only by the
                    // stato_gara filter applied in the loop below.
                    localReport.ReportPath = appPath + @"\report\report_ranking_standard_dnfsq.rdl";
                    break;
                case 9:
                    // squalificati
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.squalificati;
                    }
                    localReport.ReportPath = appPath + @"\report\report_ranking_standard_dnfsq.rdl";
                    break;
                case 12:
                    // classifica real time
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.classifica_assoluta_titolo;
                    }
                    localReport.ReportPath = appPath + @"\report\report_ranking_standard_realtime.rdl";
                    break;
                case 13:
                    // classifica presenze team
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.classifica_presenze_team;
                    }
                    localReport.ReportPath = appPath + @"\report\report_ranking_punti_team.rdl";
                    break;
            }


            // Unita di misura
            var unita_misura = "Km/h";
            // The first course sets the unit for the whole report. Any failure in the lookup is
            // swallowed and keeps "Km/h".
            if (bPercorsi.Count>0)
            {
                try
                {
                    unita_misura = globals.dic_misure_velocita[bPercorsi[0].misura_velocita];
                }
                catch { }
            }
            

            // Column headers come from the localized resource strings, so the report follows the
            // application language.
            paramList.Add(new ReportParameter("pettorale_string", Properties.resource.report_pettorale));
            paramList.Add(new ReportParameter("nome_string", Properties.resource.user_add_name));
            paramList.Add(new ReportParameter("nome_team_string", Properties.resource.anagrafica_nome_team));
            paramList.Add(new ReportParameter("categoria_string", Properties.resource.report_categoria));
            paramList.Add(new ReportParameter("sesso_string", Properties.resource.report_sesso));
            paramList.Add(new ReportParameter("posizione_string", Properties.resource.report_posizione_assoluta));
            paramList.Add(new ReportParameter("posizione_categoria_string", Properties.resource.report_posizione_categoria));
            paramList.Add(new ReportParameter("posizione_sesso_string", Properties.resource.report_posizione_sesso));
            paramList.Add(new ReportParameter("n_giri_string", Properties.resource.n_giri));
            paramList.Add(new ReportParameter("distacco_string", Properties.resource.distacco));
            paramList.Add(new ReportParameter("media_string", Properties.resource.media));
            paramList.Add(new ReportParameter("unita_misura", unita_misura));
            paramList.Add(new ReportParameter("testo_button", ""));
            paramList.Add(new ReportParameter("anno_string", ""));
            // The third argument marks the parameter as not shown in the viewer's parameter area.
            // Birth date is passed as hidden for every report built here.
            paramList.Add(new ReportParameter("data_nascita_visible", "false", false));


            // The time header says real time or partial, matching which time the rows carry: with
            // bRealTime the real time is copied into tempo_totale in the loop below.
            if (config.bRealTime)
            {
                paramList.Add(new ReportParameter("tempo_totale_string", Properties.resource.real_time));
            }
            else
            {
                paramList.Add(new ReportParameter("tempo_totale_string", Properties.resource.parziale));
            }

            // The note parameter is passed only when there is text.
            if (config.testo_note != "")
            {
                paramList.Add(new ReportParameter("note", config.testo_note));
            }


            // Visibility flags travel as "True" or "False" strings produced by bool.ToString.
            paramList.Add(new ReportParameter("sesso_visible", config.bSesso.ToString(), false));
            paramList.Add(new ReportParameter("categoria_visible", config.bCategoria.ToString(), false));
            paramList.Add(new ReportParameter("nome_visible", config.bNome.ToString(), false));
            paramList.Add(new ReportParameter("nome_team_visible", config.bTeam.ToString(), false));

            // Reports 8 and 9 list entrants without a valid result, so rank, time, gap, speed and
            // lap columns are hidden regardless of the configuration.
            if (report_selezionato != 8 && report_selezionato != 9)
            {
                paramList.Add(new ReportParameter("n_giri_visible", config.bNGiri.ToString(), false));
                paramList.Add(new ReportParameter("distacco_visible", config.bDistacco.ToString(), false));
                paramList.Add(new ReportParameter("media_visible", config.bMedia.ToString(), false));
                paramList.Add(new ReportParameter("posizione_visible", "True", false));
                paramList.Add(new ReportParameter("tempo_totale_visible", "True", false));
            }
            else
            {
                paramList.Add(new ReportParameter("posizione_visible", "False", false));
                paramList.Add(new ReportParameter("tempo_totale_visible", "False", false));
                paramList.Add(new ReportParameter("distacco_visible", "False", false));
                paramList.Add(new ReportParameter("media_visible", "False", false));
                paramList.Add(new ReportParameter("n_giri_visible", "False", false));
            }

            // The same parameter name carries a different label: points for report 5, athletes for
            // report 13.
            if (report_selezionato == 5)
            {
                paramList.Add(new ReportParameter("punti_string", Properties.resource.punti));
            }

            if (report_selezionato == 13)
            {
                paramList.Add(new ReportParameter("punti_string", Properties.resource.atleti));
            }


            // Aggiungi i parametri relativi alle immagini
            reportViewer1.LocalReport.EnableExternalImages = true;
            // An image parameter is added only when its file exists. The file:\\\ prefix turns the
            // local path into the file URI that an external image needs, which is why
            // EnableExternalImages is set just above.
            if (File.Exists(config.report_img_1))
            {
                paramList.Add(new ReportParameter("imagePath", @"file:\\\" + config.report_img_1));
            }
            if (File.Exists(config.report_img_2))
            {
                paramList.Add(new ReportParameter("imagePath2", @"file:\\\" + config.report_img_2));
            }
            if (File.Exists(config.report_img_3))
            {
                paramList.Add(new ReportParameter("imagePath3", @"file:\\\" + config.report_img_3));
            }

            //binding per report
            List<classes.db_ralmetec.iscrizioni> bindingList = new List<classes.db_ralmetec.iscrizioni>();

            // Each visible registration is filtered by sex, cloned, filtered by race status,
            // reformatted and, for category reports, matched against its secondary categories. An
            // exception drops only that registration.
            foreach (classes.db_ralmetec.iscrizioni obj_binIscrizioni in recordReport)
            {
                try
                {
     
                    // The sex filter applies to every report code handled here, team and points
                    // reports included.
                    if (SESSO != "")
                    {
                        if (obj_binIscrizioni.sesso != SESSO)
                        {
                            continue;
                        }

                    }
                    // Creazione di una nuova istanza di classes.db_ralmetec.iscrizioni per contenere i dati originali e modificati
                
                    classes.db_ralmetec.iscrizioni modificaIscrizione = new classes.db_ralmetec.iscrizioni();

                    // Copiare tutti i campi (fields) dei dati originali nella nuova istanza usando reflection
                    FieldInfo[] campi = typeof(classes.db_ralmetec.iscrizioni).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                    // Copying every instance field, private fields and auto-property backing
                    // fields included, makes a shallow clone. The time, category, position and
                    // points rewrites that follow therefore never touch the caller's
                    // registrations, while reference-type fields still point at the same objects.
                    foreach (FieldInfo campo in campi)
                    {
                        // Ottenere il valore del campo dai dati originali
                        var valore = campo.GetValue(obj_binIscrizioni);

                        // Setting valore field sull'oggetto clonato
                        campo.SetValue(modificaIscrizione, valore);

                     
                    }

                    // Report 8 keeps status "", "3" or "4", and report 9 keeps only "2". Their
                    // times are not reformatted and no category check is made.
                    if (report_selezionato == 8 || report_selezionato == 9)
                    {
                        if (report_selezionato == 8)
                        {
                            if (modificaIscrizione.stato_gara == "" || modificaIscrizione.stato_gara == "3" || modificaIscrizione.stato_gara == "4")
                            {
                                bindingList.Add(modificaIscrizione);
                            }

                        }
                        if (report_selezionato == 9)
                        {
                            if (modificaIscrizione.stato_gara == "2")
                            {
                                bindingList.Add(modificaIscrizione);
                            }
                        }

                    }
                    else
                    {
                        // Other reports keep an entrant only if it has a total or real time, or
                        // status 2, 3 or 4. An entrant with no time and an empty status is left
                        // out.
                        if ((modificaIscrizione.tempo_totale != "" && modificaIscrizione.tempo_totale != null)
                            || (modificaIscrizione.tempo_real_time != "" && modificaIscrizione.tempo_real_time != null)
                            || (modificaIscrizione.stato_gara == "2")
                            || (modificaIscrizione.stato_gara == "3")
                            || (modificaIscrizione.stato_gara == "4")
                            )
                        {
                            //escludi squalificati arrivi se l'opzione è disabilitata
                            if (!config.report_includi_dsq)
                            {
                                // With report_includi_dsq off, every entrant with status 2, 3 or 4
                                // is dropped here, even one that has a recorded time.
                                if (modificaIscrizione.stato_gara == "2" || modificaIscrizione.stato_gara == "3" || modificaIscrizione.stato_gara == "4")
                                {
                                    continue;
                                }
                            }

                            // assegna formato tempo totale
                            if (modificaIscrizione.tempo_totale != null && modificaIscrizione.tempo_totale != "") { modificaIscrizione.tempo_totale = globals.ConvertiFormatoTempo(modificaIscrizione.tempo_totale, config.formato_tempi); }
                            // assegna formato tempo real time
                            if (modificaIscrizione.tempo_real_time != null && modificaIscrizione.tempo_real_time != "") { modificaIscrizione.tempo_real_time = globals.ConvertiFormatoTempo(modificaIscrizione.tempo_real_time, config.formato_tempi); }

                            // tempo real time
                            if (config.bRealTime) { modificaIscrizione.tempo_totale = modificaIscrizione.tempo_real_time; }

                            // sovrascrizione per squalificati/non partiti/ecc
                            if (modificaIscrizione.stato_gara == "2" || modificaIscrizione.stato_gara == "3" || modificaIscrizione.stato_gara == "4")
                            {
                                // Both times are formatted first, and with bRealTime the already
                                // formatted real time is then copied into tempo_totale. After
                                // that, the status text replaces both times for status 2, 3 or 4,
                                // so it wins over any time, and gap and average are blanked.
                                modificaIscrizione.tempo_totale = globals.dic_stato_concorrente[modificaIscrizione.stato_gara];
                                modificaIscrizione.tempo_real_time = globals.dic_stato_concorrente[modificaIscrizione.stato_gara];
                                modificaIscrizione.distacco = "";
                                modificaIscrizione.media = "";
                            }
                            // check categorie aggiuntive
                            if ((report_selezionato == 1
                                || report_selezionato == 3
                                || report_selezionato == 4) && CATEGORIA != "")
                            {
                                // recupera eventuali categorie agg
                                BindingList<classes.db_ralmetec.categorie_secondarie_iscrizioni> cat2 = await classes.db_ralmetec.SelectRecordsAsync<classes.db_ralmetec.categorie_secondarie_iscrizioni>(
                                    "public.categorie_secondarie_iscrizioni",
                                    "id_iscrizione",
                                    modificaIscrizione.id,
                                    false,
                                    "",
                                    "ASC"
                                    );

                                // For reports 1, 3 and 4 with a category filter, each registration
                                // costs one query for its secondary categories. Each one counts
                                // under its override when that is set and under its own name
                                // otherwise. ToDictionary throws if two secondary rows share the
                                // same categoria, and the catch below then drops the registration.
                                List<string> list_cat2 = cat2
                                    .ToDictionary(x => x.categoria, x => x.categoria_override)
                                    .Select(x => string.IsNullOrEmpty(x.Value) ? x.Key.ToString() : x.Value)
                                    .ToList();

                                // The primary category is resolved the same way, with the override
                                // taking precedence when it is non-empty.
                                string cat = modificaIscrizione.categoria;
                                if (modificaIscrizione.categoria_override != "" && modificaIscrizione.categoria_override != null)
                                {
                                    cat = modificaIscrizione.categoria_override;
                                }
                                list_cat2.Add(cat);

                                // Example: primary "M40" with no override plus a secondary "SEN"
                                // overridden to "OPEN" yields ["OPEN", "M40"]. The filter "OPEN"
                                // keeps the entrant and rewrites its category to "OPEN", so it
                                // prints and is capped under the selected category.
                                if (list_cat2.Contains(CATEGORIA))
                                {
                                    modificaIscrizione.categoria = CATEGORIA;
                                    bindingList.Add(modificaIscrizione);
                                }
                            }
                            else
                            {
                                // aggiungi a bindingList
                                bindingList.Add(modificaIscrizione);
                            }



                        }

                    }
                 
                }
                catch (Exception ex)
                {

                    // Errors go to both the console and the log, and the loop moves on to the next
                    // registration.
                    Console.WriteLine(ex.Message);

                    globals.log.Error("print_preview LoadReportData: " + ex.Message);
                }



               
            }

            // Ricalcola le posizioni
            globals.CalculatePositions(
                bindingList, 
                config.report_ricalcola_pos_assoluta, 
                config.PercorsiSeparati
                );

      
            // filtra report per percorso
            if (report_percorso_selezionato != 0)
            {
                // Filtra gli oggetti in base all'ID
                var listaFiltrata = bindingList.Where(oggetto => oggetto.id_percorso == report_percorso_selezionato);
                // Runs after CalculatePositions, so removing other courses does not change the
                // positions already computed on the wider list.
                bindingList = new List<classes.db_ralmetec.iscrizioni>(listaFiltrata.ToList());

                classes.db_ralmetec.percorsi p = bPercorsi.FirstOrDefault(oggetto => oggetto.id == report_percorso_selezionato);

                // If no course has this id, rows are still filtered but the title gets no course
                // suffix.
                if (p != null)
                {
                    titolo3 += " - " + p.nome;
                }

              

            }




            // caclola punteggi
            BindingList<classes.db_ralmetec.PunteggiTeam> sommaPuntiTeam = new BindingList<classes.db_ralmetec.PunteggiTeam>();
            // Points are assigned only for reports 5 and 6, and only when the points table loaded.
            // A position with no table entry keeps the punti value already on the clone.
            if (report_selezionato == 5 || report_selezionato == 6)
            {
                // verifica se sono visibili o meno i punti
                if (dict_punteggi.Count > 0)
                {
           
                    foreach (classes.db_ralmetec.iscrizioni obj_binIscrizioni in bindingList)
                    {
                        // assoluta
                        if (Properties.Settings.Default.report_punteggi == 0)
                        {
                            // The application setting report_punteggi picks which rank is the key:
                            // 0 overall, 1 category, 2 sex; any other value assigns nothing.
                            // Example: table {1:10, 2:8}, setting 1 and a category rank of 2 give
                            // 8 points.
                            if (dict_punteggi.TryGetValue(obj_binIscrizioni.posizione, out int punti))
                            {
                                obj_binIscrizioni.punti = punti;
                            }
                        }
                        // categoria
                        else if (Properties.Settings.Default.report_punteggi == 1)
                        {
                            if (dict_punteggi.TryGetValue(obj_binIscrizioni.posizione_categoria, out int punti))
                            {
                                obj_binIscrizioni.punti = punti;
                            }
                        }
                        // sesso
                        else if (Properties.Settings.Default.report_punteggi == 2)
                        {
                            if (dict_punteggi.TryGetValue(obj_binIscrizioni.posizione_sesso, out int punti))
                            {
                                obj_binIscrizioni.punti = punti;
                            }
                        }
                    }



                    // aggrega risultati per team
                    if (report_selezionato == 5)
                        sommaPuntiTeam = new BindingList<classes.db_ralmetec.PunteggiTeam>(bindingList
                        .GroupBy(i => i.nome_team)
                        .Select(g => new classes.db_ralmetec.PunteggiTeam
                        {
                            NomeTeam = g.Key,
                            SommaPunti = g.Sum(i => i.punti)
                        })
                        .OrderByDescending(p => p.SommaPunti) // Ordinamento per punti decrescenti
                        .Select((team, index) =>
                        {
                            // Teams are numbered by descending total. OrderByDescending is stable,
                            // so tied teams keep the order in which their first member appears and
                            // get consecutive, distinct positions. Example: A 18, B 18, C 5 gives
                            // A 1, B 2, C 3 when A's member came first.
                            team.posizione = index + 1; // Assegnazione della posizione
                            return team;
                        })
                        .ToList()); // Converti la query in una lista

                }

            }

            // team presenze
            if (report_selezionato == 13)
            {
                // Attendance is the number of registrations per team. With disqualified included
                // it counts every visible registration in recordReport, ignoring the sex, status,
                // category and course filters above; otherwise it counts the filtered bindingList.
                if (config.report_includi_dsq)
                    sommaPuntiTeam = new BindingList<classes.db_ralmetec.PunteggiTeam>(recordReport
                    .GroupBy(i => i.nome_team)
                    .Select(g => new classes.db_ralmetec.PunteggiTeam
                    {
                        NomeTeam = g.Key,
                        SommaPunti = g.Count()
                    })
                    .OrderByDescending(p => p.SommaPunti) // Ordinamento per punti decrescenti
                    .Select((team, index) =>
                    {
                        team.posizione = index + 1; // Assegnazione della posizione
                        return team;
                    })
                    .ToList()); // Converti la query in una lista
                else
                    sommaPuntiTeam = new BindingList<classes.db_ralmetec.PunteggiTeam>(bindingList
                    .GroupBy(i => i.nome_team)
                    .Select(g => new classes.db_ralmetec.PunteggiTeam
                    {
                        NomeTeam = g.Key,
                        SommaPunti = g.Count()
                    })
                    .OrderByDescending(p => p.SommaPunti) // Ordinamento per punti decrescenti
                    .Select((team, index) =>
                    {
                        team.posizione = index + 1; // Assegnazione della posizione
                        return team;
                    })
                    .ToList()); // Converti la query in una lista
            }

            // titolo 3
            paramList.Add(new ReportParameter("testo3", titolo3));

            // Reduces the ranking to one registration per team, chosen by posizione within the
            // team. A report_team_tipo outside 0 to 2 leaves the list empty.
            if (report_selezionato == 7)
            {
                // Classificha team
                BindingList<classes.db_ralmetec.iscrizioni> bClassificaTeam = new BindingList<classes.db_ralmetec.iscrizioni>();
                switch (report_team_tipo)
                {
                    case 0:
                        // migliore frazione punteggio
                        bClassificaTeam = new BindingList<classes.db_ralmetec.iscrizioni>(
                        bindingList
                        .GroupBy(c => c.nome_team) // Raggruppa per campo u
                        .Select(g => g.OrderBy(c => c.posizione).FirstOrDefault()) // Seleziona il primo elemento (o ultimo) dopo aver ordinato per posizione
                        .Where(c => c != null)
                        .ToList()
                        );
                        break;
                    // LastOrDefault after sorting by position picks the team's worst placed
                    // member.
                    case 1:
                        // peggiore frazione
                        bClassificaTeam = new BindingList<classes.db_ralmetec.iscrizioni>(
                        bindingList
                        .GroupBy(c => c.nome_team) // Raggruppa per campo u
                        .Select(g => g.OrderBy(c => c.posizione).LastOrDefault()) // Seleziona il primo elemento (o ultimo) dopo aver ordinato per posizione
                        .Where(c => c != null)
                        .ToList()
                        );
                        break;
                    // Skip(k - 1) followed by FirstOrDefault picks the k-th best member. Teams
                    // with fewer than k members yield null and are removed, so k 3 drops a
                    // two-member team. A k of 0 or below skips nothing and picks the best member.
                    case 2:
                        // k-esima frazione
                        bClassificaTeam = new BindingList<classes.db_ralmetec.iscrizioni>(bindingList
                        .GroupBy(c => c.nome_team) // Raggruppa per campo u
                        .Select(g => g.OrderBy(c => c.posizione).Skip(report_team_posizione - 1).FirstOrDefault()) // Seleziona il k-esimo elemento dopo aver ordinato per posizione
                        .Where(c => c != null)
                        .ToList()
                        );
                        break;
                }

                // The team representatives replace the individual rows, so n_records and the row
                // cap then count teams.
                bindingList = new List<classes.db_ralmetec.iscrizioni>();
                foreach (var tm in bClassificaTeam)
                {
                    bindingList.Add(tm);
                }
            }

            
            // Aggiungi parametro con il numero di record
            paramList.Add(new ReportParameter("n_records", bindingList.Count().ToString()));

            // Imposta i parametri nel report
            try
            {
                // n_records was added just before from the list as it stood before the cap, so it
                // can exceed the printed rows when numRighe is set. A SetParameters failure, for
                // instance a parameter the report does not declare, is logged and the build still
                // returns its rows.
                reportViewer1.LocalReport.SetParameters(paramList);
            }
            catch (Exception ex)
            {
                globals.log.Error("SetParameters error: " + ex.Message);
                if (ex.InnerException != null)
                {
                    globals.log.Error("Inner exception: " + ex.InnerException.Message);
                }

            }
            

            // filtro righe
            if (numRighe > 0)
            {
                // The cap runs last, after the team reduction and after the parameters were
                // applied.
                bindingList = FiltraRighe(bindingList, numRighe);
            }

            return (paramList, bindingList, sommaPuntiTeam);
        }

        /// <summary>
        /// Builds the team relay report. It sets the title with an optional time window, the
        /// labels, visibility flags and images, then fetches team results from GetTeamResultsAsync
        /// using the race id, the first course's length and the time format. Unlike LoadReportData,
        /// SetParameters is not wrapped here, so a parameter error reaches the catch in
        /// LoadReportAsync and no data source is bound.
        /// </summary>
        private async Task<(
            List<ReportParameter>,
            List<classes.db_ralmetec.TeamStaffettaRisultati>)> LoadReportDataStaffettaTeam()
        {
            
            reportViewer1.ProcessingMode = ProcessingMode.Local;
            LocalReport localReport = reportViewer1.LocalReport;
            localReport.EnableExternalImages = true;
            string appPath = Path.GetDirectoryName(Application.ExecutablePath);
            


            // genera lista parametri
            List<ReportParameter> paramList = new List<ReportParameter>
            {
                new ReportParameter("nome_gara", gara.nome_gara),
                new ReportParameter("testo2", gara.data_gara.ToString("dddd dd MMMM yyyy"))
            };

            string titolo3 = "";

            if (config.testo_titolo3 != "")
            {
                titolo3 = config.testo_titolo3;
            }
            else
            {
                titolo3 = Properties.resource.classifica_team_titolo;

                if (filterTimeStaf)
                {
                    // Example: a window from 09:00 to 11:30 adds a second title line with the
                    // interval label and "09:00 - 11:30"; seconds and the date are not printed.
                    titolo3 += Environment.NewLine + Properties.resource.intervallo_ore + " " + daDataStaf.ToString("HH:mm")+" - "+ aDataStaf.ToString("HH:mm");
                }
            }
            // ReportPath is set before SetParameters is called further down, because the
            // parameters are checked against this report definition.
            localReport.ReportPath = appPath + @"\report\report_ranking_staffetta_team.rdl";

            paramList.Add(new ReportParameter("nome_team_string", Properties.resource.anagrafica_nome_team));
            paramList.Add(new ReportParameter("posizione_string", Properties.resource.report_posizione_assoluta));
            paramList.Add(new ReportParameter("n_giri_string", Properties.resource.n_giri));
            paramList.Add(new ReportParameter("distanza_string", Properties.resource.distanza_percorsa));
            paramList.Add(new ReportParameter("tempo_totale_string", Properties.resource.parziale));
            paramList.Add(new ReportParameter("pettorale_string", Properties.resource.report_pettorale));
            paramList.Add(new ReportParameter("categoria_string", Properties.resource.report_categoria));
            paramList.Add(new ReportParameter("sesso_string", Properties.resource.report_sesso));
            paramList.Add(new ReportParameter("distacco_string", Properties.resource.distacco));
            paramList.Add(new ReportParameter("media_string", Properties.resource.media));


            // visibilità campi
            paramList.Add(new ReportParameter("sesso_visible", "False", false));
            // Sex and bib columns are always hidden in the team relay layout, while category, gap
            // and speed follow the configuration.
            paramList.Add(new ReportParameter("categoria_visible", config.bCategoria.ToString(), false));
            paramList.Add(new ReportParameter("distacco_visible", config.bDistacco.ToString(), false));
            paramList.Add(new ReportParameter("pettorale_visible", "False", false));
            paramList.Add(new ReportParameter("media_visible", config.bMedia.ToString(), false));


            if (config.testo_note != "")
            {
                paramList.Add(new ReportParameter("note", config.testo_note));
            }


            // Aggiungi i parametri relativi alle immagini
            reportViewer1.LocalReport.EnableExternalImages = true;
            if (File.Exists(config.report_img_1))
            {
                paramList.Add(new ReportParameter("imagePath", @"file:\\\" + config.report_img_1));
            }
            if (File.Exists(config.report_img_2))
            {
                paramList.Add(new ReportParameter("imagePath2", @"file:\\\" + config.report_img_2));
            }
            if (File.Exists(config.report_img_3))
            {
                paramList.Add(new ReportParameter("imagePath3", @"file:\\\" + config.report_img_3));
            }

            // titolo3
            paramList.Add(new ReportParameter("testo3", titolo3));


            // genera report
            List<classes.db_ralmetec.TeamStaffettaRisultati> lst_risultati = new List<classes.db_ralmetec.TeamStaffettaRisultati>();
            // bPercorsi[0] must exist: with no courses the indexer throws and the report is not
            // built. The two calls differ only in the time window.
            if (filterTimeStaf)
            {
                // get classifica team staffetta date
                lst_risultati = await classes.db_ralmetec.GetTeamResultsAsync(gara.id, bPercorsi[0].lunghezza, config.formato_tempi, daDataStaf, aDataStaf);
            }
            else
            {
                // get classifica team staffetta
                lst_risultati = await classes.db_ralmetec.GetTeamResultsAsync(gara.id, bPercorsi[0].lunghezza, config.formato_tempi);
            }
            

            // Aggiungi parametro con il numero di record
            paramList.Add(new ReportParameter("n_records", lst_risultati.Count().ToString()));

            // Imposta i parametri nel report
            reportViewer1.LocalReport.SetParameters(paramList);

            return (paramList, lst_risultati);

        }

        /// <summary>
        /// Builds the individual relay report the same way as the team relay loader, without a time
        /// window. "M" and "F" pick males or females, and any other value, empty included, picks
        /// everyone.
        /// </summary>
        private async Task<(
            List<ReportParameter>,
            List<classes.db_ralmetec.TeamStaffettaIndividuale>)> LoadReportDataStaffettaIndividuale()
        {

            reportViewer1.ProcessingMode = ProcessingMode.Local;
            LocalReport localReport = reportViewer1.LocalReport;
            localReport.EnableExternalImages = true;
            string appPath = Path.GetDirectoryName(Application.ExecutablePath);



            // genera lista parametri
            List<ReportParameter> paramList = new List<ReportParameter>
            {
                new ReportParameter("nome_gara", gara.nome_gara),
                new ReportParameter("testo2", gara.data_gara.ToString("dddd dd MMMM yyyy"))
            };

            string titolo3 = "";

            if (config.testo_titolo3 != "")
            {
                titolo3 = config.testo_titolo3;
            }
            else
            {
                titolo3 = Properties.resource.classifica_individuale;
            }
            localReport.ReportPath = appPath + @"\report\report_ranking_staffetta_individuale.rdl";

            paramList.Add(new ReportParameter("nome_string", Properties.resource.anagrafica_nome));
            paramList.Add(new ReportParameter("pettorale_string", Properties.resource.report_pettorale));
            paramList.Add(new ReportParameter("nome_team_string", Properties.resource.anagrafica_nome_team));
            paramList.Add(new ReportParameter("posizione_string", Properties.resource.report_posizione_assoluta));
            paramList.Add(new ReportParameter("n_giri_string", Properties.resource.n_giri));
            paramList.Add(new ReportParameter("distanza_string", Properties.resource.distanza_percorsa));
            paramList.Add(new ReportParameter("tempo_totale_string", Properties.resource.parziale));
            paramList.Add(new ReportParameter("sesso_string", Properties.resource.report_sesso));

            // visibilità campi

            paramList.Add(new ReportParameter("nome_visible", config.bNome.ToString(), false));
            paramList.Add(new ReportParameter("nome_team_visible", config.bTeam.ToString(), false));


            if (config.testo_note != "")
            {
                paramList.Add(new ReportParameter("note", config.testo_note));
            }


            // Aggiungi i parametri relativi alle immagini
            reportViewer1.LocalReport.EnableExternalImages = true;
            // Image paths here come from the application settings, not from the race configuration
            // that the other loaders read.
            if (File.Exists(Properties.Settings.Default.report_img_1))
            {
                paramList.Add(new ReportParameter("imagePath", @"file:\\\" + Properties.Settings.Default.report_img_1));
            }
            if (File.Exists(Properties.Settings.Default.report_img_2))
            {
                paramList.Add(new ReportParameter("imagePath2", @"file:\\\" + Properties.Settings.Default.report_img_2));
            }
            if (File.Exists(Properties.Settings.Default.report_img_3))
            {
                paramList.Add(new ReportParameter("imagePath3", @"file:\\\" + Properties.Settings.Default.report_img_3));
            }

            // titolo3
            paramList.Add(new ReportParameter("testo3", titolo3));


            // genera report
            List<classes.db_ralmetec.TeamStaffettaIndividuale> lst_risultati = new List<classes.db_ralmetec.TeamStaffettaIndividuale>();
            // filtro per sesso
            if (SESSO == "M")
            {
                // get classifica concorrenti staffetta
                lst_risultati = await classes.db_ralmetec.GetStaffettaClassificaConcorrentiAsync(gara.id, bPercorsi[0].lunghezza, classes.db_ralmetec.FiltroSesso.Maschi, config.formato_tempi);
            }
            else if (SESSO == "F")
            {
                // get classifica concorrenti staffetta
                lst_risultati = await classes.db_ralmetec.GetStaffettaClassificaConcorrentiAsync(gara.id, bPercorsi[0].lunghezza, classes.db_ralmetec.FiltroSesso.Femmine, config.formato_tempi);
            }
            else
            {
                // get classifica concorrenti staffetta
                lst_risultati = await classes.db_ralmetec.GetStaffettaClassificaConcorrentiAsync(gara.id, bPercorsi[0].lunghezza, classes.db_ralmetec.FiltroSesso.Tutti, config.formato_tempi);
            }
            
           

            // Aggiungi parametro con il numero di record
            paramList.Add(new ReportParameter("n_records", lst_risultati.Count().ToString()));

            // Imposta i parametri nel report
            reportViewer1.LocalReport.SetParameters(paramList);

            return (paramList, lst_risultati);

        }

        /// <summary>
        /// Caps rows per group for category and sex reports, and across the whole list for every
        /// other code. Category groups keep their incoming order, while sex groups are first sorted
        /// by posizione. Groups appear in the order of their first row. Example: maxRecord 3, with
        /// five rows in category A and two in B, gives three A rows followed by both B rows.
        /// </summary>
        private List<classes.db_ralmetec.iscrizioni> FiltraRighe(List<classes.db_ralmetec.iscrizioni> lista, int maxRecord)
        {
            var listaFiltrata = new List<classes.db_ralmetec.iscrizioni>();

            if (report_selezionato == 1)
            {
                // Raggruppamento per categoria e filtraggio delle prime `maxRecord` posizioni per ciascuna categoria
                foreach (var categoria in lista.GroupBy(i => i.categoria))
                {
                    // Takes rows in the order left by position recalculation and filtering, not
                    // re-sorted by position.
                    var topRecord = categoria.Take(maxRecord).ToList(); // ToList() per associare un valore a ogni iterazione
                    listaFiltrata.AddRange(topRecord);
                }
            }
            else if (report_selezionato == 2)
            {
                // Raggruppamento per sesso e filtraggio delle prime `maxRecord` posizioni per ciascun sesso
                foreach (var sesso in lista.GroupBy(i => i.sesso))
                {
                    // Example: a sex group with positions 7, 2 and 5 and maxRecord 2 keeps
                    // positions 2 and 5.
                    var topRecord = sesso.OrderBy(i => i.posizione).Take(maxRecord).ToList(); // ToList() associa un valore alla variabile
                    listaFiltrata.AddRange(topRecord);
                }
            }
            else
            {
                // Filtraggio delle prime `maxRecord` posizioni in assoluto
                listaFiltrata = lista.Take(maxRecord).ToList();
            }
            // Restituzione della lista filtrata convertita in lista
            return listaFiltrata;
        }


        #region "init"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never assigns it, so only the base
            // disposal runs, and that disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// picWait is added to Controls before reportViewer1, which puts it in front in the
        /// z-order, so the spinner draws over the docked viewer. An Anchor of None keeps it at the
        /// same relative place as the form resizes. The viewer hides its export button, and the
        /// Load event is wired to print_preview_Load here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(print_preview));
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.picWait = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.Font = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "ReportViewer";
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.ShowExportButton = false;
            this.reportViewer1.Size = new System.Drawing.Size(834, 506);
            this.reportViewer1.TabIndex = 0;
            // 
            // picWait
            // 
            this.picWait.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picWait.Image = global::CyleRel.Properties.Resources.Spin_1s_200px;
            this.picWait.Location = new System.Drawing.Point(349, 190);
            this.picWait.Name = "picWait";
            this.picWait.Size = new System.Drawing.Size(150, 150);
            this.picWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picWait.TabIndex = 1;
            this.picWait.TabStop = false;
            this.picWait.Visible = false;
            // 
            // print_preview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(834, 506);
            this.Controls.Add(this.picWait);
            this.Controls.Add(this.reportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "print_preview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report";
            this.Load += new System.EventHandler(this.print_preview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
