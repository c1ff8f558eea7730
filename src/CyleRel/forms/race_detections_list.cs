/*
 * Shows the detections of one race in a grid whose rows are grouped by athlete. TipoRilevazioni
 * picks the kind: 0 for rilevazioni, 1 for rilevazioni_intermedi, 2 for rilevazioni_controlli.
 * IDConcorrenteLocal can limit the view to a single athlete. The form opens invisible, and Load
 * shows a wait form while CreateDatagrid reloads all three tables from the database, binds the
 * chosen one, builds the columns and grouping, and then reveals the form. The partial-time column
 * is not stored but is worked out whenever a cell is drawn, from the athlete's time-sorted
 * detections and gun start; the Excel and CSV exports repeat that calculation. Deleting through
 * the context menu or the delete-all button goes straight to the database, after which the bound
 * list is reloaded or cleared and UpdateList is raised.
 */
using DalreDor.forms;
using CyleRel.classes;
using CyleRel.Properties;
using Npgsql;
using Syncfusion.Data;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.DataGridConverter.Events;
using Syncfusion.WinForms.Input.Enums;
using Syncfusion.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Text;
using static CyleRel.classes.db_ralmetec;
using Syncfusion.WinForms.DataGridConverter;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.GridCommon;

namespace CyleRel.forms
{
    public partial class race_detections_list : Form
    {

        /// <summary>
        /// Registrations supplied by the caller and never reloaded by this form. They are the only
        /// source of bib, name and gun start for the group captions, the partial times, the red
        /// styling and the CSV rows.
        /// </summary>
        BindingList<iscrizioni> bIscrizioni;
        BindingList<punti_rilevazione_intermedi> bIntermedi;
        /// <summary>
        /// Each of these three lists is replaced as a whole by CreateDatagrid and again after a
        /// deletion. When IDConcorrenteLocal is non-zero they hold only that athlete's rows, so the
        /// count label, the partials and the CSV export all work on that subset only.
        /// </summary>
        BindingList<rilevazioni> bRilevazioni;
        BindingList<rilevazioni_intermedi> bRilevazioniIntermedi;
        BindingList<rilevazioni_controlli> bRilevazioniControlli;
        BindingList<percorsi> bPercorsi;
        /// <summary>
        /// Its id keys every query and every delete in this form. Its name and date build the
        /// default names of the exported files.
        /// </summary>
        gare GARA;
        /// <summary>
        /// The value 0 means every athlete of the race. Any other value is a registration id used
        /// to filter the detection lists and to look up the gun start label.
        /// </summary>
        int IDConcorrenteLocal;
        /// <summary>
        /// Chooses among the three lists and tables in every branch of this form. The same value
        /// also picks the title, the CSV column prefix and which partial calculation runs.
        /// </summary>
        int TipoRilevazioni = 0;

        /// <summary>
        /// Per-race settings loaded in the constructor. Only TempoMedioGiro and
        /// PercentualeRangeTempoVerificaGiri are read, and only to colour kind-0 partial cells. A
        /// null config leaves those cells white.
        /// </summary>
        GaraConfig config;

        /// <summary>
        /// Exists only for the duration of the first load in race_detections_list_Load.
        /// </summary>
        wait_form waitForm;

        /// <summary>
        /// Holds at most one settings window. bSettings_Click creates a new one only when the field
        /// is null or the window has been disposed.
        /// </summary>
        race_detections_settings lapSettings;

        private Dictionary<int, iscrizioni> idToPersonMap = new Dictionary<int, iscrizioni>();

        /// <summary>
        /// Starts false and turns true only after a confirmed deletion, either from the context
        /// menu or from the delete-all button.
        /// </summary>
        public bool UpdateList { get; set; } = false;

        private void Traduci()
        {
            cancellaToolStripMenuItem.Text = resource.cancella;
            inserisciNuovoToolStripMenuItem.Text = resource.inserisci_nuovo_prima;
            inserisciDopoToolStripMenuItem.Text = resource.inserisci_nuovo_dopo;
        }

        /// <summary>
        /// Initializes a new instance of the race_detections_list class.
        /// </summary>
        /// <param name="gara">Current race object.</param>
        /// <param name="binIscrizioni">Subscribers list.</param>
        /// <param name="binIntermedi">Race's points of control.</param>
        /// <param name="binRilevazioni">TED Detections list.</param>
        /// <param name="binRilevazioniIntermedi">Manual intermediate TED detections list.</param>
        /// <param name="binPercorsi">Race's race tracks.</param>
        /// <param name="tipo_rilevazioni">Type of detections: 0 - TED detections, 1 - Manual intermediate detections, 2 - Manual Points of control detections.</param>
        /// <param name="id_concorrente_local">Target subscriber Id.</param>
        public race_detections_list(gare gara, BindingList<iscrizioni> binIscrizioni, BindingList<punti_rilevazione_intermedi> binIntermedi,
            BindingList<rilevazioni> binRilevazioni, BindingList<rilevazioni_intermedi> binRilevazioniIntermedi, BindingList<percorsi> binPercorsi, int tipo_rilevazioni = 0, int id_concorrente_local = 0)
        {
            // The form stays fully transparent until race_detections_list_Load has filled the
            // grid. This way the user never sees an empty or half-built grid.
            this.Opacity = 0;
            InitializeComponent();

            // The configuration is keyed by the race id as a string. It is loaded once, so
            // settings changed later in the settings window do not reach this form's colouring.
            config = GaraConfig.CaricaConfigurazione(gara.id.ToString());
            bIscrizioni = binIscrizioni;
            bIntermedi = binIntermedi;
            bPercorsi = binPercorsi;

            // The rows shown do not come from the detection lists passed to the constructor.
            // CreateDatagrid queries them again from the database.
            UpdateList = false;

            GARA = gara;
            IDConcorrenteLocal = id_concorrente_local;
            TipoRilevazioni = tipo_rilevazioni;

            // Only the values 0, 1 and 2 set a title. Any other value leaves lblTitolo empty,
            // because the designer gives it no text.
            if (tipo_rilevazioni == 0)
            {
                lblTitolo.Text = resource.dettaglio_giri_rilevazioni;
            }
            else if (TipoRilevazioni == 1)
            {
                lblTitolo.Text = resource.dettaglio_giri_intermedi;
            }
            else if (TipoRilevazioni == 2)
            {
                lblTitolo.Text = resource.punti_controllo;
            }
        }

        private async Task CreateDatagrid()
        {
            // All three tables of the race are fetched whatever the kind, each with
            // orario_rilevazione and ASC passed as ordering arguments. Only the list matching
            // TipoRilevazioni is bound below, but every list field is now non-null, which is what
            // lblCount and the export code rely on.
            bRilevazioni = await db_ralmetec.SelectRecordsAsync<rilevazioni>("public.rilevazioni", "id_gara", GARA.id, true, "orario_rilevazione", "ASC");
            bRilevazioniIntermedi = await db_ralmetec.SelectRecordsAsync<rilevazioni_intermedi>("public.rilevazioni_intermedi", "id_gara", GARA.id, true, "orario_rilevazione", "ASC");
            bRilevazioniControlli = await db_ralmetec.SelectRecordsAsync<rilevazioni_controlli>("public.rilevazioni_controlli", "id_gara", GARA.id, true, "orario_rilevazione", "ASC");
            if (TipoRilevazioni == 0)
            {
                if (IDConcorrenteLocal != 0)
                {
                    // Builds a new BindingList from the filtered rows instead of removing rows
                    // from the loaded one. The grid is bound to this new instance, so later
                    // deletes and the CSV export see only this athlete's detections.
                    var result = bRilevazioni.Where(item => item.id_atleta.Equals(IDConcorrenteLocal)).ToList();
                    bRilevazioni = new BindingList<rilevazioni>();
                    foreach (var r in result)
                    {
                        bRilevazioni.Add(r);
                    }
                }
                // The list is bound before the columns are rebuilt below. The columns map onto its
                // properties by MappingName.
                dgRilevazioni.DataSource = bRilevazioni;
            }
            else if (TipoRilevazioni == 1)
            {
                if (IDConcorrenteLocal != 0)
                {
                    var result = bRilevazioniIntermedi.Where(item => item.id_atleta.Equals(IDConcorrenteLocal)).ToList();
                    bRilevazioniIntermedi = new BindingList<rilevazioni_intermedi>();
                    foreach (var r in result)
                    {
                        bRilevazioniIntermedi.Add(r);
                    }
                }
                else
                {
                    // Even if we have no selection, force visibility, in this way we can delete all race intermediates but not all dectionns.
                    bDeleteAll.Visible = true;
                }
                // In single-athlete mode bDeleteAll stays hidden, as the designer left it. That
                // button can only appear for kinds 1 and 2 when all athletes are shown.
                dgRilevazioni.DataSource = bRilevazioniIntermedi;
            }
            else if (TipoRilevazioni == 2)
            {
                if (IDConcorrenteLocal != 0)
                {
                    var result = bRilevazioniControlli.Where(item => item.id_atleta.Equals(IDConcorrenteLocal)).ToList();
                    bRilevazioniControlli = new BindingList<rilevazioni_controlli>();
                    foreach (var r in result)
                    {
                        bRilevazioniControlli.Add(r);
                    }
                }
                else
                {
                    // Even if we have no selection, force visibility, in this way we can delete all control points race detetctions but not all dectionns.
                    bDeleteAll.Visible = true;
                }
                dgRilevazioni.DataSource = bRilevazioniControlli;
            }

            if (IDConcorrenteLocal != 0 && IDConcorrenteLocal != 2)
            {
                var oggettoCercato = bIscrizioni.FirstOrDefault(item => item.id.Equals(IDConcorrenteLocal));
                // When the athlete has a gun start, it is shown as HH:mm:ss together with the
                // chequered-flag icon. Otherwise the label text is reset to 00:00:00 but stays
                // hidden, as set in the designer.
                if (oggettoCercato.gun_start.HasValue)
                {
                    lblGunStart.Text = oggettoCercato.gun_start.Value.ToString("HH:mm:ss");
                    lblGunStart.Visible = true;
                    iconPictureBox7.Visible = true;
                }
                else
                {
                    lblGunStart.Text = "00:00:00";
                }
            }

            // AutoGenerateColumns is false, so only the columns added below appear. Any other
            // property of the row type is left out of the grid.
            dgRilevazioni.Columns.Clear();
            dgRilevazioni.AllowEditing = false;
            dgRilevazioni.AllowFiltering = true;
            dgRilevazioni.AutoGenerateColumns = false;
            dgRilevazioni.AllowResizingColumns = true;
            dgRilevazioni.AutoSizeController.AutoSizeCalculationMode = AutoSizeCalculationMode.SmartFit;
            dgRilevazioni.AutoSizeColumnsMode = AutoSizeColumnsMode.AllCells;
            // The row header adds a column at index 0. That is why DgRilevazioni_DrawCell only
            // handles ColumnIndex greater than 0.
            dgRilevazioni.ShowRowHeader = true;
            dgRilevazioni.SelectionMode = GridSelectionMode.Extended;
            // With sorting off, rows keep the order of the bound list inside each athlete group.
            // The partial calculation does not depend on that order, because it sorts by time on
            // its own.
            dgRilevazioni.AllowSorting = false;
            dgRilevazioni.ShowBusyIndicator = true;
            dgRilevazioni.AllowDraggingColumns = true;

            // Additional style.
            GridBorderWeight thickerBorderWeight = GridBorderWeight.Thicker;
            dgRilevazioni.Style.CurrentCellStyle.BorderThickness = thickerBorderWeight;
            dgRilevazioni.Style.SelectionStyle.BackColor = CyleRel.classes.globals.ralmetec_blue_selection_row;
            dgRilevazioni.Style.CurrentCellStyle.BackColor = CyleRel.classes.globals.ralmetec_blue_selection_row;
            dgRilevazioni.Style.CurrentCellStyle.BorderColor = CyleRel.classes.globals.ralmetec_black_color;

            // The id and id_atleta columns are hidden but must exist. id_atleta is the grouping
            // key below, and both are dropped from the Excel export because they are not visible.
            dgRilevazioni.Columns.Add(new GridTextColumn() { MappingName = "id", HeaderText = "ID", Visible = false });
            dgRilevazioni.Columns.Add(new GridTextColumn() { MappingName = "id_atleta", HeaderText = "Atleta", Visible = false });
            dgRilevazioni.Columns.Add(new GridTextColumn() { MappingName = "codice_chip", HeaderText = resource.iscrizioni_chip });
            dgRilevazioni.Columns.Add(new GridTextColumn() { MappingName = "id_dispositivo", HeaderText = resource.frm_devices_box_label });
            dgRilevazioni.Columns.Add(new GridTextColumn() { MappingName = "antenna", HeaderText = resource.frm_devices_antenna });
            // Shows the time to milliseconds, for example 2021-05-03 10:05:12.340. QueryCellStyle
            // can turn this cell red when it falls before the gun start.
            dgRilevazioni.Columns.Add(new GridDateTimeColumn { AllowNull = true, MappingName = "orario_rilevazione", Pattern = DateTimePattern.Custom, Format = "yyyy-MM-dd HH:mm:ss.fff", HeaderText = resource.orario });
            // The bound value of this column is replaced on screen by DgRilevazioni_DrawCell. For
            // kind-0 rows it is replaced in the Excel export by Options_CellExporting.
            dgRilevazioni.Columns.Add(new GridTextColumn() { MappingName = "orario_parziale", HeaderText = resource.parziale });

            // These numeric comparers order text values as numbers, so "10" comes after "9". They
            // are registered for the bib and chip properties.
            dgRilevazioni.SortComparers.Add(new SortComparer
            {
                Comparer = new NumericTextComparer(),
                PropertyName = "pettorale"
            });
            dgRilevazioni.SortComparers.Add(new SortComparer
            {
                Comparer = new NumericTextComparer(),
                PropertyName = "codice_chip"
            });

            // Grouping by the hidden athlete id gives one caption row per athlete.
            // DgRilevazioni_DrawCell rewrites each caption into bib, name and record count.
            dgRilevazioni.Columns["id_atleta"].AllowGrouping = true;
            dgRilevazioni.GroupColumnDescriptions.Add(new GroupColumnDescription() { ColumnName = "id_atleta" });
            dgRilevazioni.View.AutoExpandGroups = true;
            dgRilevazioni.ExpandAllGroup(); // Expand all needs to be after add column (id_atleta).

            // Counts the rows of the bound list after the athlete filter. So it gives the total
            // for the race, or for one athlete only.
            lblCount.Text = (TipoRilevazioni == 1 ? bRilevazioniIntermedi.Count : TipoRilevazioni == 2 ? bRilevazioniControlli.Count : bRilevazioni.Count).ToString();


            // Assign context menu strip to the Grid
            dgRilevazioni.RecordContextMenu = menuStripDettaglio;

            // Attached once per call to CreateDatagrid. Load calls it a single time, so the
            // handler is attached only once.
            dgRilevazioni.DrawCell += DgRilevazioni_DrawCell;
        }

        /// <summary>
        /// Repaints two kinds of cell. Group captions become "bib - name surname : count", and
        /// orario_parziale cells become the time since that athlete's previous detection. For an
        /// athlete's first detection, the time is measured from the gun start instead. Every error
        /// is swallowed, so a failing cell keeps the grid's default text.
        /// </summary>
        private void DgRilevazioni_DrawCell(object sender, DrawCellEventArgs e)
        {
            if (e.DataRow.RowType == RowType.GroupCaptionRow)
            {
                if (!string.IsNullOrEmpty(e.DisplayText))
                {
                    string text = string.Empty;
                    // The row data of a caption row is the Syncfusion Group, whose Key is the
                    // id_atleta value of that group.
                    var group = e.DataRow.RowData as Group;
                    if (group != null)
                    {
                        try
                        {
                            // Convert.ToInt32 turns the group key back into a registration id. If
                            // the conversion fails, the outer catch leaves the caption as the grid
                            // drew it.
                            var iscritto = bIscrizioni.FirstOrDefault(item => item.id.Equals(Convert.ToInt32(group.Key)));
                            if (iscritto != null)
                            {
                                try
                                {
                                    // For example, bib 12 with five detections gives "12 - Name
                                    // Surname : 5". The count is the number of records inside the
                                    // group.
                                    string cellText = $"{iscritto.pettorale} - {iscritto.nome} {iscritto.cognome} : {group.Records.Count}";

                                    e.DisplayText = cellText;
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // Covers detections whose id_atleta matches no registration,
                                // including id 0. The caption then shows the localized "unknown"
                                // text and the count.
                                e.DisplayText = resource.sconosciuto + " : " + group.Records.Count;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Index 0 is the header row, or the row-header column. Neither holds a detection.
            if (e.RowIndex > 0 && e.ColumnIndex > 0)
            {
                string fieldName = e.Column.MappingName;
                string cellValue = e.DisplayText;
                try
                {
                    // Se è il nostro tempo ed esiste una rilevazione di START
                    if (TipoRilevazioni == 0)
                    {
                        // The "as" cast is needed because caption and summary rows carry no
                        // rilevazioni. A null here throws at the next property access, and the
                        // outer catch ignores it.
                        rilevazioni rilevazione = e.DataRow.RowData as rilevazioni;
                        if (fieldName == "orario_parziale")
                        {
                            if (rilevazione.id_atleta != 0)
                            {
                                var atleta = bIscrizioni.FirstOrDefault(item => item.id.Equals(rilevazione.id_atleta));
                                if (atleta != null)
                                {
                                    // The partial is worked out again every time a partial cell is
                                    // painted. Each time, the athlete's detections are filtered
                                    // from the whole list and sorted by time, whatever order the
                                    // grid shows.
                                    List<rilevazioni> lista = bRilevazioni.Where(r => r.id_atleta.Equals(rilevazione.id_atleta))
                                    .OrderBy(r => r.orario_rilevazione)
                                    .ToList();

                                    // Finds the row's position among its athlete's detections.
                                    // Position 0 means the first passage after the start.
                                    int currentIndex = lista.IndexOf(rilevazione);

                                    TimeSpan diff;

                                    if (currentIndex == 0)
                                    {
                                        // Subtracting a nullable gun start gives a nullable
                                        // TimeSpan. When the athlete has no gun start, .Value
                                        // throws, and the cell keeps its bound text.
                                        diff = (rilevazione.orario_rilevazione - atleta.gun_start).Value;
                                    }
                                    else
                                    {
                                        rilevazioni prevRilevazioni = lista[currentIndex - 1];
                                        // Every later detection shows the time since the one
                                        // before it. For example, with a gun start of 10:00:00.000
                                        // and detections at 10:05:12.340 and 10:10:30.000, the
                                        // partials are 00:05:12.340 and 00:05:17.660.
                                        diff = rilevazione.orario_rilevazione - prevRilevazioni.orario_rilevazione;
                                    }
                                    // The custom format prints the hours part of the TimeSpan
                                    // without days and without a sign. A gap of 25 hours therefore
                                    // shows as 01:00:00.000.
                                    e.DisplayText = diff.ToString(@"hh\:mm\:ss\.fff");
                                    try
                                    {
                                        if (config != null)
                                        {
                                            if (config.TempoMedioGiro != null)
                                            {
                                                if (config.TempoMedioGiro != 0)
                                                {
                                                    // The cell turns red when the globals check returns
                                                    // true for the configured average lap time, the
                                                    // percentage range and this partial. In every other
                                                    // case it is painted white: missing config, null or
                                                    // zero average, or an error during the check.
                                                    if (CyleRel.classes.globals.GiriVerificaSalti((int)config.TempoMedioGiro, config.PercentualeRangeTempoVerificaGiri, diff))
                                                    {
                                                        e.Style.BackColor = CyleRel.classes.globals.color_red_datagrid;
                                                    }
                                                    else
                                                    {
                                                        e.Style.BackColor = Color.White;
                                                    }
                                                }
                                                else
                                                {
                                                    e.Style.BackColor = Color.White;
                                                }
                                            }
                                            else
                                            {
                                                e.Style.BackColor = Color.White;
                                            }
                                        }
                                        else
                                        {
                                            e.Style.BackColor = Color.White;
                                        }
                                    }
                                    catch
                                    {
                                        e.Style.BackColor = Color.White;
                                    }
                                }
                            }
                        }
                    }
                    else if (TipoRilevazioni == 1)
                    {
                        // Intermediate detections get the same partial calculation against their
                        // own list and the athlete's gun start. These cells are always white,
                        // because the lap-time check applies only to kind 0.
                        rilevazioni_intermedi rilevazione = e.DataRow.RowData as rilevazioni_intermedi;
                        if (fieldName == "orario_parziale")
                        {
                            if (rilevazione.id_atleta != 0)
                            {
                                var atleta = bIscrizioni.FirstOrDefault(item => item.id.Equals(rilevazione.id_atleta));
                                if (atleta != null)
                                {
                                    List<rilevazioni_intermedi> lista = bRilevazioniIntermedi.Where(r => r.id_atleta.Equals(rilevazione.id_atleta))
                                    .OrderBy(r => r.orario_rilevazione)
                                    .ToList();

                                    int currentIndex = lista.IndexOf(rilevazione);

                                    TimeSpan diff;

                                    if (currentIndex == 0)
                                    {
                                        diff = (rilevazione.orario_rilevazione - atleta.gun_start).Value;
                                    }
                                    else
                                    {
                                        rilevazioni_intermedi prevRilevazioni = lista[currentIndex - 1];
                                        diff = rilevazione.orario_rilevazione - prevRilevazioni.orario_rilevazione;
                                    }
                                    e.DisplayText = diff.ToString(@"hh\:mm\:ss\.fff");
                                    e.Style.BackColor = Color.White;
                                }
                            }
                        }
                    }
                    else if (TipoRilevazioni == 2)
                    {
                        // Control-point detections repeat the kind-1 logic on
                        // bRilevazioniControlli. The result is again shown on a white background.
                        rilevazioni_controlli rilevazione = e.DataRow.RowData as rilevazioni_controlli;
                        if (fieldName == "orario_parziale")
                        {
                            if (rilevazione.id_atleta != 0)
                            {
                                var atleta = bIscrizioni.FirstOrDefault(item => item.id.Equals(rilevazione.id_atleta));
                                if (atleta != null)
                                {
                                    List<rilevazioni_controlli> lista = bRilevazioniControlli.Where(r => r.id_atleta.Equals(rilevazione.id_atleta))
                                    .OrderBy(r => r.orario_rilevazione)
                                    .ToList();

                                    int currentIndex = lista.IndexOf(rilevazione);

                                    TimeSpan diff;

                                    if (currentIndex == 0)
                                    {
                                        diff = (rilevazione.orario_rilevazione - atleta.gun_start).Value;
                                    }
                                    else
                                    {
                                        rilevazioni_controlli prevRilevazioni = lista[currentIndex - 1];
                                        diff = rilevazione.orario_rilevazione - prevRilevazioni.orario_rilevazione;
                                    }
                                    e.DisplayText = diff.ToString(@"hh\:mm\:ss\.fff");
                                    e.Style.BackColor = Color.White;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private bool FilterRecords(object record)
        {
            if (record is Group group)
            {
                int groupKey = (int)group.Key;
                if (idToPersonMap.TryGetValue(groupKey, out var person))
                {
                }

            }
            return false;
        }

        /// <summary>
        /// async void because it is an event handler. The wait form is owned by this form and
        /// closes once CreateDatagrid has finished.
        /// </summary>
        private async void race_detections_list_Load(object sender, EventArgs e)
        {
            waitForm = new wait_form();
            waitForm.Show(this);

            await CreateDatagrid();

            waitForm.Close();
            // Makes the form visible, which was transparent since the constructor, now that the
            // grid is bound and laid out.
            this.Opacity = 100;
        }

        /// <summary>
        /// Gives pressed feedback to the icon buttons. The four bBottom_ handlers are shared by
        /// every icon button in the designer and act on whichever IconButton raised the event.
        /// </summary>
        private void bBottom_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is FontAwesome.Sharp.IconButton button)
            {
                button.IconColor = globals.ralmetec_highlight_orange_color;
            }
        }

        /// <summary>
        /// Releasing the mouse and leaving the button both bring the icon back to WhiteSmoke,
        /// whatever colour the designer first gave it.
        /// </summary>
        private void bBottom_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is FontAwesome.Sharp.IconButton button)
            {
                button.IconColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// A hover tints the icon light orange, and a mouse-down uses the stronger highlight
        /// orange.
        /// </summary>
        private void bBottom_MouseHover(object sender, EventArgs e)
        {
            if (sender is FontAwesome.Sharp.IconButton button)
            {
                button.IconColor = globals.ralmetec_orange_light_color;
            }
        }

        private void bBottom_MouseLeave(object sender, EventArgs e)
        {
            if (sender is FontAwesome.Sharp.IconButton button)
            {
                button.IconColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Clears the selection and every column filter, then hides itself. The two handlers below
        /// show it again when either one changes.
        /// </summary>
        private void bDeselectAll_Click(object sender, EventArgs e)
        {
            this.dgRilevazioni.ClearSelection();
            this.dgRilevazioni.ClearFilters();
            this.bDeselectAll.Visible = false;
        }

        /// <summary>
        /// Any change to the filter shows the reset button, even when the filter was just cleared.
        /// </summary>
        private void dgRilevazioni_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            this.bDeselectAll.Visible = true;
        }

        private void dgRilevazioni_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {
            // The reset button follows the selection: shown while at least one row is selected,
            // hidden when none is.
            if (this.dgRilevazioni.SelectedItems.Count != 0)
            {
                this.bDeselectAll.Visible = true;
            }
            else
            {
                this.bDeselectAll.Visible = false;
            }
        }

        private void bExportExcel_Click(object sender, EventArgs e)
        {
            // New instance of ExcelExportingOptions is created.
            ExcelExportingOptions excelExportingOptions = new ExcelExportingOptions();
            // We can enable Outline for group columns using AllowOutlining property.
            excelExportingOptions.AllowOutlining = true;
            // The property ExportMode allow us to export either cell values or display text.
            excelExportingOptions.ExportMode = ExportMode.Value;
            // ExportMode.Value writes the bound values, so the partial times drawn on screen would
            // be lost. This handler writes them back for kind-0 rows.
            excelExportingOptions.CellExporting += Options_CellExporting;
            // This is only a starting version. The branch after the save dialog sets the version
            // that is actually written.
            excelExportingOptions.ExcelVersion = ExcelVersion.Excel2013;

            // Hidden columns, such as id and id_atleta, are left out of the workbook, so the sheet
            // matches what the grid shows.
            foreach (GridColumn col in this.dgRilevazioni.Columns)
            {
                if (col.Visible == false)
                    excelExportingOptions.ExcludeColumns.Add(col.MappingName);
            }

            // IWorkbook can be used to process the exported Excel document.
            ExcelEngine excelEngine = this.dgRilevazioni.ExportToExcel(this.dgRilevazioni.View, excelExportingOptions);
            // The export follows the current view, so active filters and the athlete grouping
            // carry into the sheet; AllowOutlining turns the groups into Excel outlines.
            IWorkbook workbook = excelEngine.Excel.Workbooks[0];

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // FilterIndex is 1-based. The value 2 preselects the Excel 2007 to 2010 .xlsx entry of
            // the filter below.
            saveFileDialog.FilterIndex = 2;
            // The default file name follows the pattern racename_yyyyMMdd_label, with the date
            // taken from GARA.data_gara.
            saveFileDialog.FileName = GARA.nome_gara + "_" + GARA.data_gara.ToString("yyyyMMdd") + "_" + CyleRel.Properties.resource.dettaglio_giri;
            saveFileDialog.Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (Stream stream = saveFileDialog.OpenFile())
                {
                    // Maps the filter the user picked to the workbook version: 1 to Excel 97-2003,
                    // 2 to Excel 2010, and any other entry to Excel 2013.
                    if (saveFileDialog.FilterIndex == 1)
                        workbook.Version = ExcelVersion.Excel97to2003;
                    else if (saveFileDialog.FilterIndex == 2)
                        workbook.Version = ExcelVersion.Excel2010;
                    else
                        workbook.Version = ExcelVersion.Excel2013;
                    workbook.SaveAs(stream);
                }
            }
        }

        /// <summary>
        /// Runs once for each exported cell. Only orario_parziale cells of rilevazioni rows are
        /// rewritten, using the same chain as the grid: gun start first, then the previous
        /// detection.
        /// </summary>
        private void Options_CellExporting(object sender, DataGridCellExcelExportingEventArgs e)
        {
            if (e.ColumnName == "orario_parziale") // If report to be exported is laps.
            {
                // Intermediate and control-point rows fail this cast, so for kinds 1 and 2 their
                // partial column is exported as the raw bound value.
                rilevazioni rilevazione = e.NodeEntry as rilevazioni;
                if (rilevazione != null && rilevazione.id_atleta != 0)
                {
                    var atleta = bIscrizioni.FirstOrDefault(item => item.id.Equals(rilevazione.id_atleta));
                    if (atleta != null)
                    {
                        List<rilevazioni> lista = bRilevazioni.Where(r => r.id_atleta.Equals(rilevazione.id_atleta))
                        .OrderBy(r => r.orario_rilevazione)
                        .ToList();

                        int currentIndex = lista.IndexOf(rilevazione);

                        TimeSpan diff;

                        if (currentIndex == 0)
                        {
                            // Without a gun start the cell is left as the grid shows it.
                            if (atleta.gun_start == null) return;
                            diff = (rilevazione.orario_rilevazione - atleta.gun_start).Value;
                        }
                        else
                        {
                            rilevazioni prevRilevazioni = lista[currentIndex - 1];
                            diff = rilevazione.orario_rilevazione - prevRilevazioni.orario_rilevazione;
                        }
                        // Writes a text value in the hh:mm:ss.fff format, as the grid shows it.
                        // Excel receives a string, not a time value.
                        e.Range.Cells[0].Value = diff.ToString(@"hh\:mm\:ss\.fff");
                    }
                }
            }
        }

        /// <summary>
        /// Runs whenever a cell's style is queried. It shortens the device id of manual detections
        /// and marks times before the gun start in single-athlete mode.
        /// </summary>
        private void dgRilevazioni_QueryCellStyle(object sender, QueryCellStyleEventArgs e)
        {
            // Negative indexes refer to header areas, not data cells, so they are skipped before
            // e.Column is read.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            string fieldName = (e.Column).MappingName;
            string cellValue = e.DisplayText;
            if (fieldName == "id_dispositivo")
            {
                if (e.RowIndex > 0 && e.RowIndex < dgRilevazioni.RowCount)
                {
                    // A device id that contains the manual-detection marker followed by the
                    // separator is shown as "MAN". Only the display text changes; the value stays
                    // the same.
                    if (e.DisplayText.Contains(globals.man_det_string + globals.man_separator))
                    {
                        e.DisplayText = "MAN";
                    }
                }
            }

            // Coloriamo di rosso i giri impostati prima del GunStart
            if (IDConcorrenteLocal != 0)
            {
                // Applies only when one athlete is shown, and only to rilevazioni rows. Rows of
                // the other kinds fail the cast below.
                if (fieldName == "orario_rilevazione")
                {
                    var rilevazione = e.DataRow.RowData as rilevazioni;
                    if (rilevazione != null)
                    {
                        var atleta = bIscrizioni.FirstOrDefault(item => item.id == rilevazione.id_atleta);
                        if (atleta != null)
                        {
                            // When gun_start is null, the lifted comparison is false and the cell
                            // keeps its colour. Otherwise a detection before the gun start is
                            // marked red.
                            if (rilevazione.orario_rilevazione < atleta.gun_start)
                            {
                                e.Style.BackColor = globals.color_red_datagrid;
                            }
                        }
                    }
                }
            }
        }

        // ToolStripMenu: Cancella
        private async void cancellaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Get the selected rows.
            var selectedItems = dgRilevazioni.SelectedItems;
            // The delete runs only when rows are selected and the user confirms with Yes in the
            // Metro-style message box.
            if (dgRilevazioni.SelectedItems.Count() > 0)
            {
                string msg = resource.tes_anagrafica_msg_delete_selected;

                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                if (MessageBoxAdv.Show(msg, resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // UpdateList is raised before any database call, so it stays true even if a
                    // delete fails partway.
                    UpdateList = true;

                    if (selectedItems.Count != 0)
                    {
                        // Delete the records and record in database.

                        foreach (var selectedItem in selectedItems)
                        {
                            // Rows are deleted one at a time by primary key, each delete awaited
                            // before the next. The table is picked by TipoRilevazioni, and each
                            // item is cast to the matching row type.
                            if (TipoRilevazioni == 0)
                            {
                                rilevazioni rowData = (rilevazioni)selectedItem;
                                var fieldValue = rowData.id;
                                await db_ralmetec.DeleteRecords("public.rilevazioni", fieldValue);
                            }
                            else if (TipoRilevazioni == 1)
                            {
                                rilevazioni_intermedi rowData = (rilevazioni_intermedi)selectedItem;
                                var fieldValue = rowData.id;
                                await db_ralmetec.DeleteRecords("public.rilevazioni_intermedi", fieldValue);
                            }
                            else if (TipoRilevazioni == 2)
                            {
                                rilevazioni_controlli rowData = (rilevazioni_controlli)selectedItem;
                                var fieldValue = rowData.id;
                                await db_ralmetec.DeleteRecords("public.rilevazioni_controlli", fieldValue);
                            }
                        }
                    }
                    else
                    {
                        // Delete all records in the current race.
                        if (TipoRilevazioni == 0)
                        {
                            await db_ralmetec.DeleteRecords("public.rilevazioni", "id_gara", GARA.id);
                        }
                        else if (TipoRilevazioni == 1)
                        {
                            await db_ralmetec.DeleteRecords("public.rilevazioni_intermedi", "id_gara", GARA.id);
                        }
                        else if (TipoRilevazioni == 2)
                        {
                            await db_ralmetec.DeleteRecords("public.rilevazioni_controlli", "id_gara", GARA.id);
                        }
                    }

                    if (TipoRilevazioni == 0)
                    {
                        // The reload passes false and an empty ordering, unlike CreateDatagrid.
                        // The athlete filter is then applied again, so the grid keeps its
                        // single-athlete view.
                        bRilevazioni = await db_ralmetec.SelectRecordsAsync<rilevazioni>("public.rilevazioni", "id_gara", GARA.id, false, "", "ASC");
                        if (IDConcorrenteLocal != 0)
                        {
                            var result = bRilevazioni.Where(item => item.id_atleta.Equals(IDConcorrenteLocal)).ToList();
                            bRilevazioni = new BindingList<rilevazioni>();
                            foreach (var r in result)
                            {
                                bRilevazioni.Add(r);
                            }
                        }
                        dgRilevazioni.DataSource = bRilevazioni;
                    }
                    else if (TipoRilevazioni == 1)
                    {
                        bRilevazioniIntermedi = await db_ralmetec.SelectRecordsAsync<rilevazioni_intermedi>("public.rilevazioni_intermedi", "id_gara", GARA.id, false, "", "ASC");
                        if (IDConcorrenteLocal != 0)
                        {
                            var result = bRilevazioniIntermedi.Where(item => item.id_atleta.Equals(IDConcorrenteLocal)).ToList();
                            bRilevazioniIntermedi = new BindingList<rilevazioni_intermedi>();
                            foreach (var r in result)
                            {
                                bRilevazioniIntermedi.Add(r);
                            }
                        }
                        dgRilevazioni.DataSource = bRilevazioniIntermedi;
                    }
                    else if (TipoRilevazioni == 2)
                    {
                        bRilevazioniControlli = await db_ralmetec.SelectRecordsAsync<rilevazioni_controlli>("public.rilevazioni_controlli", "id_gara", GARA.id, false, "", "ASC");
                        if (IDConcorrenteLocal != 0)
                        {
                            var result = bRilevazioniControlli.Where(item => item.id_atleta.Equals(IDConcorrenteLocal)).ToList();
                            bRilevazioniControlli = new BindingList<rilevazioni_controlli>();
                            foreach (var r in result)
                            {
                                bRilevazioniControlli.Add(r);
                            }
                        }
                        dgRilevazioni.DataSource = bRilevazioniControlli;
                    }
                    // Redraws the grid after rebinding. The captions and partials are then worked
                    // out again from the reloaded list.
                    dgRilevazioni.Refresh();
                }
            }
        }

        private void txtSearchBox_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void dgRilevazioni_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click that lands outside any cell returns at once. The item visibility
                // below is updated only for clicks on the grid's cells.
                if (dgRilevazioni.TableControl.PointToCellRowColumnIndex(e.Location, false).IsEmpty) return;
                else if ((this.dgRilevazioni.SelectedItems.Count > 1))
                {
                    // The insert-before item is shown only when at most one row is selected, since
                    // it works on a single row.
                    this.inserisciNuovoToolStripMenuItem.Visible = false; // Nasconde i tasti "Inserisci prima" e "Inserisci dopo", solo quando ci sono più selezioni.
                }
                else
                {
                    this.inserisciNuovoToolStripMenuItem.Visible = true; // Torna visibile se la selezione è solo una.
                }
            }
        }

        private void inserisciPrimaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Get the selected rows.
            var selectedItems = dgRilevazioni.SelectedItems;
            if (dgRilevazioni.SelectedItems.Count() == 1)
            {
                if (selectedItems != null)
                {
                    if (TipoRilevazioni == 0)
                    {
                        rilevazioni rowData = (rilevazioni)selectedItems[0];
                    }
                    else if (TipoRilevazioni == 1)
                    {
                        rilevazioni_intermedi rowData = (rilevazioni_intermedi)selectedItems[0];
                    }
                }
            }
        }

        private void inserisciDopoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Get the selected rows.
            var selectedItems = dgRilevazioni.SelectedItems;
            if (dgRilevazioni.SelectedItems.Count() == 1)
            {
                if (selectedItems != null)
                {
                    if (TipoRilevazioni == 0)
                    {
                        rilevazioni rowData = (rilevazioni)selectedItems[0];
                    }
                    else if (TipoRilevazioni == 1)
                    {
                        rilevazioni_intermedi rowData = (rilevazioni_intermedi)selectedItems[0];
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the chevron-down button in the designer. It opens every athlete group.
        /// </summary>
        private void bExpandCollapse_Click(object sender, EventArgs e)
        {
            this.dgRilevazioni.ExpandAllGroup();
        }

        /// <summary>
        /// Wired to the chevron-up button. It closes every athlete group, leaving only the
        /// captions.
        /// </summary>
        private void bCollapse_Click(object sender, EventArgs e)
        {
            this.dgRilevazioni.CollapseAllGroup();
        }

        /// <summary>
        /// Builds a CSV with one row per registration that has detections: nine registration
        /// fields, then one column per detection in time order. The file is written wherever the
        /// user chooses in the save dialog.
        /// </summary>
        private void bDownloadCsv_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Intestazioni corsa
            string title = resource.rilevazioni;
            // The title only feeds the default file name and follows TipoRilevazioni, just like
            // lblTitolo.
            if (this.TipoRilevazioni == 1)
            {
                title = resource.dettaglio_intermedi;
            }
            else if (this.TipoRilevazioni == 2)
            {
                title = resource.punti_controllo;
            }

            if (TipoRilevazioni == 0)
            {
                // The number of time columns equals the largest detection count of any athlete.
                // For example, athletes with 3 and 5 detections give 5 columns, and the first
                // athlete's row simply ends earlier.
                int maxRilevazioni = 0;
                if (bRilevazioni.Count > 0)
                {
                    // Calcolo il massimo numero di rilevazioni totali
                    maxRilevazioni = bRilevazioni
                    .GroupBy(r => new { r.id_gara, r.id_atleta })
                    .Select(g => new { g.Key.id_gara, g.Key.id_atleta, NumeroRecord = g.Count() })
                    .Max(g => g.NumeroRecord);
                }

                // Intestazioni atleti
                string intestazione = "";
                // Nine fixed headers, each followed by the configured separator: bib, name,
                // surname, birth date, team code, team name, category, sex and gun start.
                intestazione = resource.user_add_pettorale + Settings.Default.csv_separator + resource.nome + Settings.Default.csv_separator + resource.anagrafica_cognome + Settings.Default.csv_separator + resource.anagrafica_data_nascita + Settings.Default.csv_separator + resource.anagrafica_codice_team + Settings.Default.csv_separator + resource.anagrafica_nome_team + Settings.Default.csv_separator + resource.anagrafica_categoria + Settings.Default.csv_separator + resource.anagrafica_sesso + Settings.Default.csv_separator + resource.orario_gun_start + Settings.Default.csv_separator;

                // Intestazioni Time Cumulativi
                for (int i = 0; i < maxRilevazioni; i++)
                {
                    // The time columns of kind 0 are numbered 1, 2, 3 and so on. Kinds 1 and 2 add
                    // the prefixes T and C.
                    intestazione += (i + 1).ToString() + Settings.Default.csv_separator;
                }

                sb.AppendLine(intestazione);
                // Loops over every registration. When bRilevazioni holds only one athlete's rows,
                // every other registration has none and is skipped, so the file holds a single
                // row.
                foreach (iscrizioni iscritto in bIscrizioni)
                {
                    if (iscritto != null)
                    {
                        StringBuilder sb2 = new StringBuilder();

                        // The registration values are joined with their default string conversion.
                        // Birth date and gun start therefore appear in the current culture's date
                        // format.
                        sb2.Append(iscritto.pettorale + Settings.Default.csv_separator + iscritto.nome + Settings.Default.csv_separator + iscritto.cognome + Settings.Default.csv_separator +
                            iscritto.data_nascita + Settings.Default.csv_separator + iscritto.codice_team + Settings.Default.csv_separator + iscritto.nome_team + Settings.Default.csv_separator +
                            iscritto.categoria + Settings.Default.csv_separator + iscritto.sesso + Settings.Default.csv_separator + iscritto.gun_start + Settings.Default.csv_separator);

                        var rilevazioniIscritto = bRilevazioni.Where(r => r.id_atleta.Equals(iscritto.id))
                            .OrderBy(r => r.orario_rilevazione)
                            .ToList();

                        if (rilevazioniIscritto.Count > 0)
                        {
                            // prevGunStart starts as the gun start and then moves to each
                            // detection in turn. So each column holds a split, not a running
                            // total: gun start 10:00:00, detections 10:05:00 and 10:11:00 give
                            // 00:05:00.000 and 00:06:00.000.
                            DateTime? prevGunStart = iscritto.gun_start;
                            foreach (var currentRil in rilevazioniIscritto)
                            {
                                TimeSpan diff;

                                if (prevGunStart != null)
                                {
                                    // Subtraction binds before the null-coalescing operator, so
                                    // this is (time minus previous) ?? zero.
                                    diff = currentRil.orario_rilevazione - prevGunStart ?? TimeSpan.Zero;
                                }
                                else
                                {
                                    // With no gun start, the first column is zero. After that
                                    // prevGunStart holds a detection time, so the later columns
                                    // are real splits.
                                    diff = TimeSpan.Zero;
                                }
                                sb2.Append(diff.ToString(@"hh\:mm\:ss\.fff") + Settings.Default.csv_separator);
                                prevGunStart = currentRil.orario_rilevazione;
                            }
                        }
                        else
                        {
                            // A registration with no detections produces no row at all.
                            continue;
                        }
                        sb.AppendLine(sb2.ToString());
                    }
                }
            }
            else if (TipoRilevazioni == 1)
            {
                int maxRilevazioni = 0;
                if (bRilevazioniIntermedi.Count > 0)
                {
                    // Calcolo il massimo numero di rilevazioni totali
                    maxRilevazioni = bRilevazioniIntermedi
                    .GroupBy(r => new { r.id_gara, r.id_atleta })
                    .Select(g => new { g.Key.id_gara, g.Key.id_atleta, NumeroRecord = g.Count() })
                    .Max(g => g.NumeroRecord);
                }

                // Intestazioni atleti
                string intestazione = "";
                intestazione = resource.user_add_pettorale + Settings.Default.csv_separator + resource.nome + Settings.Default.csv_separator + resource.anagrafica_cognome + Settings.Default.csv_separator + resource.anagrafica_data_nascita + Settings.Default.csv_separator + resource.anagrafica_codice_team + Settings.Default.csv_separator + resource.anagrafica_nome_team + Settings.Default.csv_separator + resource.anagrafica_categoria + Settings.Default.csv_separator + resource.anagrafica_sesso + Settings.Default.csv_separator + resource.orario_gun_start + Settings.Default.csv_separator;

                // Intestazioni Time Cumulativi
                for (int i = 0; i < maxRilevazioni; i++)
                {
                    // Intermediate columns are labelled T1, T2 and so on. Their values are worked
                    // out the same way as the kind-0 splits.
                    intestazione += "T" + (i + 1).ToString() + Settings.Default.csv_separator;
                }

                sb.AppendLine(intestazione);
                foreach (iscrizioni iscritto in bIscrizioni)
                {
                    if (iscritto != null)
                    {
                        StringBuilder sb2 = new StringBuilder();

                        sb2.Append(iscritto.pettorale + Settings.Default.csv_separator + iscritto.nome + Settings.Default.csv_separator + iscritto.cognome + Settings.Default.csv_separator +
                            iscritto.data_nascita + Settings.Default.csv_separator + iscritto.codice_team + Settings.Default.csv_separator + iscritto.nome_team + Settings.Default.csv_separator +
                            iscritto.categoria + Settings.Default.csv_separator + iscritto.sesso + Settings.Default.csv_separator + iscritto.gun_start + Settings.Default.csv_separator);

                        var rilevazioniIscritto = bRilevazioniIntermedi.Where(r => r.id_atleta.Equals(iscritto.id))
                            .OrderBy(r => r.orario_rilevazione)
                            .ToList();

                        if (rilevazioniIscritto.Count > 0)
                        {
                            DateTime? prevGunStart = iscritto.gun_start;
                            foreach (var currentRil in rilevazioniIscritto)
                            {
                                TimeSpan diff;

                                if (prevGunStart != null)
                                {
                                    diff = currentRil.orario_rilevazione - prevGunStart ?? TimeSpan.Zero;
                                }
                                else
                                {
                                    diff = TimeSpan.Zero;
                                }
                                sb2.Append(diff.ToString(@"hh\:mm\:ss\.fff") + Settings.Default.csv_separator);
                                prevGunStart = currentRil.orario_rilevazione;
                            }
                        }
                        else
                        {
                            continue;
                        }
                        sb.AppendLine(sb2.ToString());
                    }
                }
            }
            else if (TipoRilevazioni == 2)
            {
                int maxRilevazioni = 0;
                if (bRilevazioniControlli.Count > 0)
                {
                    // Calcolo il massimo numero di rilevazioni totali
                    maxRilevazioni = bRilevazioniControlli
                    .GroupBy(r => new { r.id_gara, r.id_atleta })
                    .Select(g => new { g.Key.id_gara, g.Key.id_atleta, NumeroRecord = g.Count() })
                    .Max(g => g.NumeroRecord);
                }

                // Intestazioni atleti
                string intestazione = "";
                intestazione = resource.user_add_pettorale + Settings.Default.csv_separator + resource.nome + Settings.Default.csv_separator + resource.anagrafica_cognome + Settings.Default.csv_separator + resource.anagrafica_data_nascita + Settings.Default.csv_separator + resource.anagrafica_codice_team + Settings.Default.csv_separator + resource.anagrafica_nome_team + Settings.Default.csv_separator + resource.anagrafica_categoria + Settings.Default.csv_separator + resource.anagrafica_sesso + Settings.Default.csv_separator + resource.orario_gun_start + Settings.Default.csv_separator;

                // Intestazioni Time Cumulativi
                for (int i = 0; i < maxRilevazioni; i++)
                {
                    // Control-point columns are labelled C1, C2 and so on, over
                    // bRilevazioniControlli.
                    intestazione += "C" + (i + 1).ToString() + Settings.Default.csv_separator;
                }

                sb.AppendLine(intestazione);
                foreach (iscrizioni iscritto in bIscrizioni)
                {
                    if (iscritto != null)
                    {
                        StringBuilder sb2 = new StringBuilder();

                        sb2.Append(iscritto.pettorale + Settings.Default.csv_separator + iscritto.nome + Settings.Default.csv_separator + iscritto.cognome + Settings.Default.csv_separator +
                            iscritto.data_nascita + Settings.Default.csv_separator + iscritto.codice_team + Settings.Default.csv_separator + iscritto.nome_team + Settings.Default.csv_separator +
                            iscritto.categoria + Settings.Default.csv_separator + iscritto.sesso + Settings.Default.csv_separator + iscritto.gun_start + Settings.Default.csv_separator);

                        var rilevazioniIscritto = bRilevazioniControlli.Where(r => r.id_atleta.Equals(iscritto.id))
                            .OrderBy(r => r.orario_rilevazione)
                            .ToList();

                        if (rilevazioniIscritto.Count > 0)
                        {
                            DateTime? prevGunStart = iscritto.gun_start;
                            foreach (var currentRil in rilevazioniIscritto)
                            {
                                TimeSpan diff;

                                if (prevGunStart != null)
                                {
                                    diff = currentRil.orario_rilevazione - prevGunStart ?? TimeSpan.Zero;
                                }
                                else
                                {
                                    diff = TimeSpan.Zero;
                                }
                                sb2.Append(diff.ToString(@"hh\:mm\:ss\.fff") + Settings.Default.csv_separator);
                                prevGunStart = currentRil.orario_rilevazione;
                            }
                        }
                        else
                        {
                            continue;
                        }
                        sb.AppendLine(sb2.ToString());
                    }
                }
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FilterIndex = 2;
            // The same racename_yyyyMMdd_title pattern as the Excel export, with the title chosen
            // by TipoRilevazioni.
            sfd.FileName = GARA.nome_gara + "_" + GARA.data_gara.ToString("yyyyMMdd") + "_" + title;
            sfd.Filter = "CSV files(*.csv) | *.csv";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // StreamWriter with no encoding argument writes UTF-8 and overwrites an existing
                // file of the same name.
                using (var sw = new StreamWriter(sfd.FileName))
                {
                    sw.Write(sb); // Ensure this is a StringBuilder instance
                }
            }

            MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Opens the settings window for this race as an owned, modeless window. A second click
        /// brings the existing window back to normal size and to the front instead of opening
        /// another one.
        /// </summary>
        private void bSettings_Click(object sender, EventArgs e)
        {
            if (lapSettings == null || lapSettings.IsDisposed)
            {
                lapSettings = new race_detections_settings(GARA);
                lapSettings.FormClosing += LapSettings_FormClosing;
                lapSettings.Show(this);
            }
            else
            {
                lapSettings.WindowState = FormWindowState.Normal; // Restore if minimized
                lapSettings.BringToFront();
            }
        }

        private void LapSettings_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private async void bDeleteAll_Click(object sender, EventArgs e)
        {
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            if (MessageBoxAdv.Show(resource.tes_anagrafica_msg_delete_all, resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Removes every intermediate or control-point detection of the race from the
                    // database, then clears the bound list. In practice the button appears only
                    // for kinds 1 and 2 with no athlete filter.
                    if (this.TipoRilevazioni == 1)
                    {
                        await db_ralmetec.DeleteRecords("public.rilevazioni_intermedi", "id_gara", GARA.id);
                        this.bRilevazioniIntermedi.Clear();
                    }
                    else if (this.TipoRilevazioni == 2)
                    {
                        await db_ralmetec.DeleteRecords("public.rilevazioni_controlli", "id_gara", GARA.id);
                        this.bRilevazioniControlli.Clear();
                    }
                    // Unbinding leaves the grid empty rather than refreshing it. UpdateList is
                    // raised only when no exception occurred.
                    this.dgRilevazioni.DataSource = null;
                    this.UpdateList = true;
                }
                catch (Exception ex)
                {
                    // A failure is only written to the log, and the grid and UpdateList stay as
                    // they were.
                    CyleRel.classes.globals.log.Error("delete all race detection list intermediates: " + ex.Message);
                }
            }
        }
    }
}
