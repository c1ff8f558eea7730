/*
 * Builds and shows a championship report in a ReportViewer: either the individual ranking (report
 * type 0) or the team points ranking (type 1). The constructor stores the championship, its
 * entries, the report type and a per-group row limit, and loads the championship's configuration.
 * On form load the entries are first cut down by FiltraRighe, then LoadReportData picks the .rdl
 * file and builds the parameter list, and LoadReportAsync binds the matching data table. A spinner
 * picture stays visible from construction until loading ends.
 */
using static CyleRel.classes.db_ralmetec;
using CyleRel.classes;
using Microsoft.Reporting.WinForms;
using System.ComponentModel;
using System.Data;
using Syncfusion.Windows.Forms;

namespace CyleRel.report
{
    public partial class print_preview_campionato : Form
    {
        #region PROPERTY
        /// <summary>
        /// Championship being printed; its nome and data_inizio fill the report header parameters.
        /// </summary>
        private campionati campionato;
        /// <summary>
        /// Per-championship configuration: title and note overrides, column visibility flags and
        /// header image paths.
        /// </summary>
        private GaraConfig config;
        /// <summary>
        /// Report type: 0 for the individual ranking, 1 for team points; it drives filtering, the
        /// .rdl file, the parameters and the data source.
        /// </summary>
        private int report_selezionato;
        /// <summary>
        /// Maximum rows kept per group; a value of 0 or less turns filtering off.
        /// </summary>
        private int numRighe;
        /// <summary>
        /// Entries to print; replaced by the filtered list in the Load handler before any report
        /// data is built.
        /// </summary>
        private List<iscrizioni_campionato> recordReport;
        private System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
        private BindingList<PunteggiTeam> sommaPuntiTeam = new();

        private string report_syle = @"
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
        #endregion
        /// <summary>
        /// Sets up and starts the spinner worker before the fields below are assigned. This is
        /// harmless because the worker's DoWork is empty and the report data is not read until the
        /// Load event.
        /// </summary>
        public print_preview_campionato(campionati CAMPIONATO, List<iscrizioni_campionato>? binIscrizioniCampionato, int tipo_report, int NumMaxRecord)
        {
            InitializeComponent();
            picWait.Visible = true;

            // Setup the background worker.
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            bw.WorkerSupportsCancellation = true;
            bw.RunWorkerAsync();

            campionato = CAMPIONATO;
            // The configuration key is "c" followed by the championship id, e.g. id 12 gives
            // "c12".
            config = GaraConfig.CaricaConfigurazione("c" + CAMPIONATO.id.ToString());
            report_selezionato = tipo_report;
            recordReport = binIscrizioniCampionato;
            numRighe = NumMaxRecord;
        }
        #region METHODS
        /// <summary>
        /// Does nothing, so the worker completes almost at once; the report itself is built on the
        /// UI thread in the Load handler.
        /// </summary>
        private void bw_DoWork(object? sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Hides the spinner only for a cancelled run; in the normal path the Load handler hides
        /// it.
        /// </summary>
        private void bw_RunWorkerCompleted(object? sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                picWait.Visible = false;
            }
        }
        /// <summary>
        /// Turns a BindingList into a DataTable with one typed column per TypeDescriptor property.
        /// Nullable types are unwrapped, so an int? property becomes an int column.
        /// </summary>
        public static DataTable ConvertToDataTable<T>(BindingList<T> bindingList)
        {
            var properties = TypeDescriptor.GetProperties(typeof(T));
            var dataTable = new DataTable();

            foreach (PropertyDescriptor prop in properties)
            {
                // Columns are typed with the underlying type because a DataColumn cannot be
                // declared as Nullable<T>; nulls are then stored as DBNull.
                dataTable.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }

            foreach (T item in bindingList)
            {
                // A failure on one item is logged and only that item's row is skipped, so the
                // table still holds every other row.
                try
                {
                    var row = dataTable.NewRow();
                    foreach (PropertyDescriptor prop in properties)
                    {
                        row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                    }
                    // NewRow never returns null, so this check always passes; the row counts only
                    // after Rows.Add.
                    if (row != null)
                    {
                        dataTable.Rows.Add(row);
                    }
                }
                catch (Exception e)
                {
                    globals.log.Error("print_preview_campionati ConvertToDataTable: " + e.Message);
                }
            }
            return dataTable;
        }
        /// <summary>
        /// Reflection-based variant: columns are added without a type, so they default to string,
        /// and each row is filled from a value array in property order. It has no try/catch, so any
        /// failing item stops the whole conversion.
        /// </summary>
        public static DataTable ListToDataTableConverter<T>(List<T> items)
        {
            DataTable dataTable = new DataTable(typeof(T).Name);

            // Ottieni le proprietà della classe T tramite la reflection
            var properties = typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

            // Aggiungi le colonne per ogni proprietà
            foreach (var prop in properties)
            {
                dataTable.Columns.Add(prop.Name);
            }

            // Aggiungi le righe per ogni item della lista
            foreach (var item in items)
            {
                var values = new object[properties.Length];
                for (int i = 0; i < properties.Length; i++)
                {
                    values[i] = properties[i].GetValue(item, null);
                }
                dataTable.Rows.Add(values);
            }

            return dataTable;
        }
        /// <summary>
        /// Same as ConvertToDataTable but for a List; used for the individual ranking, with its own
        /// log prefix.
        /// </summary>
        public static DataTable ConvertToDataTableList<T>(List<T> bindingList)
        {
            var properties = TypeDescriptor.GetProperties(typeof(T));
            var dataTable = new DataTable();

            foreach (PropertyDescriptor prop in properties)
            {
                dataTable.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }

            foreach (T item in bindingList)
            {
                try
                {
                    var row = dataTable.NewRow();
                    foreach (PropertyDescriptor prop in properties)
                    {
                        row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                    }
                    if (row != null)
                    {
                        dataTable.Rows.Add(row);
                    }
                }
                catch (Exception e)
                {
                    globals.log.Error("print_preview ConvertToDataTableList: " + e.Message);
                }
            }
            return dataTable;
        }
        /// <summary>
        /// Order matters here: filtering must happen before LoadReportAsync, because both the
        /// individual table and the team totals are built from recordReport. For type 1 this means
        /// team points are summed only over the entries that survive the per-sex limit.
        /// </summary>
        private async void print_preview_Load(object? sender, EventArgs e)
        {
            if (numRighe > 0)
            {
                recordReport = FiltraRighe(recordReport, numRighe);
            }
            await LoadReportAsync();

            // Stops the spinner worker and hides the spinner once the report is bound. Both run
            // after the await, so they run on the UI thread.
            bw.CancelAsync();
            picWait.Visible = false;
        }
        /// <summary>
        /// Fetches the parameters and rows from LoadReportData, adds n_records, then binds one data
        /// source. LoadReportData must run first because it sets ReportPath, and SetParameters
        /// needs the report definition it loads.
        /// </summary>
        private async Task LoadReportAsync()
        {
            List<ReportParameter> paramList = new List<ReportParameter>();
            List<iscrizioni_campionato> bindingList = new List<iscrizioni_campionato>();
            sommaPuntiTeam = new BindingList<PunteggiTeam>(globals.ConvertToTeamPoints(recordReport));
            int n_records = 0;

            (List<ReportParameter>, List<iscrizioni_campionato>) datiReport = await LoadReportData();
            paramList = datiReport.Item1;
            bindingList = datiReport.Item2;

            if (report_selezionato == 0)
            {
                try
                {
                    n_records = bindingList.Count();
                    // n_records is the row count after filtering, e.g. 3 categories with limit 5
                    // and at least 5 entries each give "15".
                    paramList.Add(new ReportParameter("n_records", n_records.ToString(), true));
                    reportViewer1.LocalReport.SetParameters(paramList);
                    DataTable dt = ConvertToDataTableList(bindingList);
                    // The data source name must match the dataset name in
                    // report_ranking_campionato_individuale.rdl, or the table will not bind.
                    ReportDataSource DS = new ReportDataSource("DsClassificaCat", dt);
                    reportViewer1.LocalReport.DataSources.Clear();
                    reportViewer1.LocalReport.DataSources.Add(DS);
                    reportViewer1.RefreshReport();
                }
                catch (Exception ex)
                {
                    // Any error in setting parameters or binding is only logged, leaving the
                    // viewer empty.
                    globals.log.Error("print_preview_campionati : " + ex.Message);
                }
            }
            else if (report_selezionato == 1)
            {
                // Team points are computed again from the filtered entries, and n_records counts
                // teams, not riders. This branch has no try/catch, so its exceptions reach the
                // async void Load handler.
                BindingList<PunteggiTeam> punteggiTeam = new BindingList<PunteggiTeam>(globals.ConvertToTeamPoints(recordReport));
                n_records = punteggiTeam.Count();
                paramList.Add(new ReportParameter("n_records", n_records.ToString(), true));
                reportViewer1.LocalReport.SetParameters(paramList);
                DataTable dt = ConvertToDataTable(punteggiTeam);
                // DS_Team must match the dataset name in report_ranking_punti_team.rdl.
                ReportDataSource DS = new ReportDataSource("DS_Team", dt);
                reportViewer1.LocalReport.DataSources.Clear();
                reportViewer1.LocalReport.DataSources.Add(DS);
                reportViewer1.RefreshReport();
            }
        }
        /// <summary>
        /// Configures the local report and returns the full parameter list together with the
        /// current entries; it does no awaiting of its own. Any report type other than 0 or 1 gets
        /// no ReportPath and an empty third title.
        /// </summary>
        private async Task<(List<ReportParameter>, List<iscrizioni_campionato>)> LoadReportData()
        {
            // 1 Settings iniziali report viewer
            reportViewer1.ProcessingMode = ProcessingMode.Local;
            LocalReport report = reportViewer1.LocalReport;
            report.EnableExternalImages = true;

            string appPath = Path.GetDirectoryName(Application.ExecutablePath);
            List<ReportParameter> paramList = new List<ReportParameter>();

            paramList.Add(new ReportParameter("nome_gara", campionato.nome, true));
            // The date text is formatted with the current culture, so day and month names follow
            // the UI language.
            paramList.Add(new ReportParameter("testo2", campionato.data_inizio.ToString("dddd dd MMMM yyyy"), true));
            string titolo3 = "";
            switch (report_selezionato)
            {
                case (0):
                    // A non-empty configured title overrides the resource default for the selected
                    // report type.
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.classifica_assoluta_titolo;
                    }
                    // The .rdl path is built from the executable's folder, so the report folder
                    // must be shipped next to the program.
                    report.ReportPath = appPath + @"\report\report_ranking_campionato_individuale.rdl";
                    break;
                case (1):
                    if (config.testo_titolo3 != "")
                    {
                        titolo3 = config.testo_titolo3;
                    }
                    else
                    {
                        titolo3 = Properties.resource.classifica_punteggi_team;
                    }
                    report.ReportPath = appPath + @"\report\report_ranking_punti_team.rdl";
                    break;
            }
            if (report_selezionato == 0)
            {
                // Per la classifica assoluta aggiungo l'intestazione delle colonne visibili
                paramList.Add(new ReportParameter("pettorale_string", Properties.resource.report_pettorale, true));
                paramList.Add(new ReportParameter("nome_string", Properties.resource.user_add_name, true));
                paramList.Add(new ReportParameter("nome_team_string", Properties.resource.anagrafica_nome_team, true));
                paramList.Add(new ReportParameter("categoria_string", Properties.resource.report_categoria, true));
                paramList.Add(new ReportParameter("sesso_string", Properties.resource.report_sesso, true));
                paramList.Add(new ReportParameter("posizione_string", Properties.resource.report_posizione_assoluta, true));
                paramList.Add(new ReportParameter("posizione_categoria_string", Properties.resource.report_posizione_categoria, true));
                paramList.Add(new ReportParameter("posizione_sesso_string", Properties.resource.report_posizione_sesso, true));
                paramList.Add(new ReportParameter("media_string", Properties.resource.media, true));
                paramList.Add(new ReportParameter("tempo_real_time_string", Properties.resource.real_time, true));
                paramList.Add(new ReportParameter("tempo_totale_string", Properties.resource.parziale, true));
                paramList.Add(new ReportParameter("punti_string", Properties.resource.punti, true));
                // Impostazioni configurazione gara
                
                paramList.Add(new ReportParameter("sesso_visible", (config.bSesso).ToString(), false));
                paramList.Add(new ReportParameter("categoria_visible", (config.bCategoria).ToString(), false));
                // Position is always shown, whatever the configuration says.
                paramList.Add(new ReportParameter("posizione_visible", "True", false));
                paramList.Add(new ReportParameter("tempo_totale_visible", (config.tempo_totale).ToString(), false));
                paramList.Add(new ReportParameter("tempo_real_time_visible", (config.tempo_real_time).ToString(), false));
                paramList.Add(new ReportParameter("punti_visible", (config.punti).ToString(), false));
            }
            if (report_selezionato == 1)
            {
                paramList.Add(new ReportParameter("nome_team_string", Properties.resource.anagrafica_nome_team, true));
                paramList.Add(new ReportParameter("posizione_string", Properties.resource.report_posizione_assoluta, true));
                paramList.Add(new ReportParameter("punti_string", Properties.resource.punti, true));
            }
            paramList.Add(new ReportParameter("testo3", titolo3, true));
            // The note parameter is sent only when the configured text is non-empty.
            if (config.testo_note != "")
            {
                paramList.Add(new ReportParameter("note", config.testo_note, true));
            }

            // Immagini di intestazione, se presenti
            report.EnableExternalImages = true;
            // Each image parameter is sent only if its file exists. For example, C:\img\logo.png
            // becomes file:\\\C:\img\logo.png, which external images need when
            // EnableExternalImages is on.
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
            // Returns recordReport unchanged; at this point it is already the filtered list.
            return (paramList, recordReport);
        }
        /// <summary>
        /// Keeps at most maxRecord entries per group. Groups appear in the order their first entry
        /// appears in the list.
        /// </summary>
        private List<iscrizioni_campionato> FiltraRighe(List<iscrizioni_campionato> lista, int maxRecord)
        {
            // Filtraggio
            List<iscrizioni_campionato> filtrata = new List<iscrizioni_campionato>();
            if (report_selezionato == 0)
            {
                // Type 0 keeps each category's first entries in their existing list order. For
                // example, with maxRecord 3, category A (5 entries) and B (2) give A's first 3
                // followed by both of B's.
                var raggruppata = lista.GroupBy(i => i.categoria);
                foreach (var gruppo in raggruppata)
                {
                    var primi5 = gruppo.Take(maxRecord).ToList();
                    filtrata.AddRange(primi5);
                }
            }
            else if (report_selezionato == 1)
            {
                // Type 1 groups by sex and sorts each group by posizione before taking the top
                // maxRecord. The team totals built later are then based on these top entries only.
                var raggruppata = lista.GroupBy(i => i.sesso);
                foreach (var gruppo in raggruppata)
                {
                    var primi5 = gruppo.OrderBy(i => i.posizione).Take(maxRecord).ToList();
                    filtrata.AddRange(primi5);
                }
            }
            else
            {
                // Any other report type takes the first maxRecord entries overall, without
                // grouping.
                filtrata = lista.Take(maxRecord).ToList();
            }
            return filtrata;
        }
        #endregion
    }
}
