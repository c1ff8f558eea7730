/*
 * Shows the races stored in the local PostgreSQL table public.gare in a paged, filterable,
 * editable grid and drives the actions on them: opening per-race windows, backup and import as
 * JSON, deletion, resetting, and pushing races or unlinking them from the live service. Data flows
 * from LoadFilteredRaces into the bGare list, then into dataPager, whose PagedSource is bound to
 * dgGare. The Load handler builds the columns once through CreateDatagrid. Almost every action
 * ends in FillDataset, which reruns the load with the filter currently picked in cmbFiltroGare.
 * Long batch actions share progressBar1 and turn off the form or the grid while they run.
 */
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using CyleRel.classes;
using CyleRel.forms;
using static CyleRel.classes.db_ralmetec;
using DalreDor.forms;
using System.Net;
using Syncfusion.WinForms.DataGrid.Interactivity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Syncfusion.WinForms.DataGrid.Enums;
using System.Data;
using Syncfusion.WinForms.DataGrid;
using Npgsql;
using Syncfusion.Data;

namespace CyleRel.forms
{
    public partial class race_list : Form
    {
        /// <summary>
        /// Reference to the owning form, kept from the constructor argument.
        /// </summary>
        form_races parentForm;
        /// <summary>
        /// List currently bound to dataPager. Each successful LoadFilteredRaces replaces it with a
        /// new instance. Code that reads it, such as the counter in CreateDatagrid, sees the last
        /// load that succeeded.
        /// </summary>
        BindingList<gare> bGare;
        /// <summary>
        /// Splash form shown while the first load runs. race_list_FormClosing closes it again in
        /// case the form is closed before loading finishes.
        /// </summary>
        private wait_form waitForm;
        #region traduzioni
        /// <summary>
        /// Sets the tooltips from the localized resources when the form is built. bUnlinkLive and
        /// bImportFromFile get their tooltips only here. The others repeat what InitializeComponent
        /// already set.
        /// </summary>
        private void Traduci()
        {
            toolTip1.SetToolTip(bUnlinkLive, Properties.resource.scollega_da_live);
            toolTip1.SetToolTip(bResetRace, Properties.resource.tes_anagrafica_int_delete);
            toolTip1.SetToolTip(bUploadRaceToLive, Properties.resource.sincronizza_su_live);
            toolTip1.SetToolTip(bOpenDetail, Properties.resource.race_list_open_detail);
            toolTip1.SetToolTip(bCloudDownload, Properties.resource.scrica_da_live);
            toolTip1.SetToolTip(bDeleteData, Properties.resource.tes_anagrafica_int_delete);
            toolTip1.SetToolTip(bDownloadCsv, Properties.resource.tes_anagrafica_int_export);
            toolTip1.SetToolTip(bDeselectAll, Properties.resource.tes_anagrafica_rimuovi_selezioni);
            toolTip1.SetToolTip(bImportFromFile, Properties.resource.importa_file_backup);
        }
        #endregion
        /// <summary>
        /// Single open race_run window. It is null or disposed when none is open, and the OpenRace
        /// button reuses it instead of opening a second one.
        /// </summary>
        private race_run childForm = null;
        /// <summary>
        /// Single open live_race_list window, handled like childForm. It is cleared when its form
        /// is gone, so bCloudDownload_Click can tell whether to reuse it or create a new one.
        /// </summary>
        private live_race_list childFormLiveRace = null;
        public race_list(form_races parent)
        {
            // Keeps the form invisible until race_list_Load has built and filled the grid. That
            // handler sets the opacity back once the data is bound.
            Opacity = 0;
            InitializeComponent();
            Traduci();
            parentForm = parent;
            // The filter combo binds to a dictionary: Key is the value and Value is the shown
            // text. Its selected index, not the key, is what LoadFilteredRaces receives.
            cmbFiltroGare.DataSource = globals.dic_filtro_gare;
            cmbFiltroGare.DisplayMember = "Value";
            cmbFiltroGare.ValueMember = "Key";
            // Index 0 is picked before the handler is attached on the next line, so this
            // assignment starts no query. The first load comes from race_list_Load.
            cmbFiltroGare.SelectedIndex = 0;
            cmbFiltroGare.SelectedIndexChanged += CmbFiltroGare_SelectedIndexChanged;
            // The upload and download buttons appear only when a live token is held. An empty
            // token hides both.
            if (globals.live_token != "")
            {
                bUploadRaceToLive.Visible = true;
                bCloudDownload.Visible = true;
            }
            else
            {
                bUploadRaceToLive.Visible = false;
                bCloudDownload.Visible = false;

            }
           

        }

        /// <summary>
        /// Reloads the grid each time the user picks another filter. The method is async void, so
        /// the combo does not wait for the query to finish.
        /// </summary>
        private async void CmbFiltroGare_SelectedIndexChanged(object sender, EventArgs e)
        {
            await LoadFilteredRaces(cmbFiltroGare.SelectedIndex);
        }
        /// <summary>
        /// Queries public.gare, newest first, maps each row to a gare object, and binds the result
        /// to the pager and grid with pages of 20. filterType 0 keeps races dated from yesterday's
        /// midnight on. filterType 1 keeps races dated before today's midnight, so yesterday's
        /// races match both filters. Any other index adds no WHERE clause and loads every race. On
        /// any failure it shows and logs the error and leaves the previous list bound.
        /// </summary>
        private async Task LoadFilteredRaces(int filterType)
        {
            // This is a new local list that shadows the field. The field is swapped only after
            // every row has been mapped, so a failed load never leaves a half-filled list bound.
            BindingList<gare> bGare = new BindingList<gare>(); // each call fills its own list: calls that overlap don't mix rows

            // costruzione query
            string query = "SELECT * FROM public.gare";
            // Stays null when no date filter applies. The parameter is then not added, and the
            // query has no placeholder left to fill.
            DateTime? dataFiltro = null;

            // applica il filtro in base alla selezione
            if (filterType == 0)
            {
                // DateTime.Today is already midnight. For filter 0 the bound is midnight at the
                // start of yesterday, so a race held yesterday evening still passes data_gara >=
                // @data_filtro.
                DateTime yesterday = DateTime.Today.AddDays(-1);
                query += " WHERE data_gara >= @data_filtro";
                dataFiltro = yesterday.Date;
            }
            else if (filterType == 1)
            {
                DateTime today = DateTime.Today;
                // Strictly less than today's midnight, so any race dated today, at any hour, falls
                // outside this filter.
                query += " WHERE data_gara < @data_filtro";
                dataFiltro = today.Date;
            }

            // aggiungi l'ordinamento
            query += " ORDER BY data_gara DESC";

            // All database and mapping failures end in the catch below. Nothing is rethrown, so
            // callers such as FillDataset and CreateDatagrid carry on after an error.
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(CyleRel.classes.globals.StringaConnessione))
                {
                    await connection.OpenAsync();
                    using (NpgsqlCommand command = new NpgsqlCommand(query, connection))
                    {
                        // The parameter is typed as Timestamp so the comparison runs against
                        // data_gara as a date and time value, not as text.
                        if (dataFiltro.HasValue)
                            command.Parameters.AddWithValue("@data_filtro", NpgsqlTypes.NpgsqlDbType.Timestamp, dataFiltro.Value);
                        using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                        {
                            DataTable dataTable = new DataTable();
                            // Fill is synchronous, so it runs on a pool thread to keep the UI
                            // responsive. The mapping loop that follows runs after the await.
                            await Task.Run(() => adapter.Fill(dataTable));

                            // mapping dei risultati nel BindingList
                            foreach (DataRow row in dataTable.Rows)
                            {
                                // Only organizzazione and the three live_link fields are checked
                                // for DBNull and turned into "". id, id_gara_live and data_gara go
                                // straight through Convert, so a null there throws and is reported
                                // by the catch. DBNull.ToString gives an empty string for the
                                // other text columns.
                                gare gara = new gare
                                {
                                    id = Convert.ToInt32(row["id"]),
                                    id_gara_live = Convert.ToInt32(row["id_gara_live"]),
                                    nome_gara = row["nome_gara"].ToString(),
                                    data_gara = Convert.ToDateTime(row["data_gara"]),
                                    luogo = row["luogo"].ToString(),
                                    disciplina = row["disciplina"].ToString(),
                                    descrizione = row["descrizione"].ToString(),
                                    organizzazione = row["organizzazione"] != DBNull.Value ? row["organizzazione"].ToString() : "",
                                    live_link_edit = row["live_link_edit"] != DBNull.Value ? row["live_link_edit"].ToString() : "",
                                    live_link_public = row["live_link_public"] != DBNull.Value ? row["live_link_public"].ToString() : "",
                                    live_link_risultati = row["live_link_risultati"] != DBNull.Value ? row["live_link_risultati"].ToString() : ""
                                };

                                // Rows are added in the query's descending data_gara order. The
                                // grid's own sort description keeps that order after the rebind.
                                bGare.Add(gara);
                            }
                        }
                    }
                    // Closes explicitly inside the using block. Disposal at the end of the block
                    // would close the connection anyway.
                    await connection.CloseAsync();
                }

                // riassegna il DataSource della pager e della DataGrid
                this.bGare = bGare;
                // The pager splits the full list into pages. With PageSize 20, 45 races give three
                // pages of 20, 20 and 5, while the counter still shows 45.
                dataPager.DataSource = bGare; // assegna i nuovi dati al pager
                dataPager.PageSize = 20;
                // The grid shows only the pager's current page, not bGare directly. Filters and
                // counts read from dgGare.View therefore see one page unless PageSize is raised
                // first.
                dgGare.DataSource = dataPager.PagedSource;

                // forza l'aggiornamento della griglia
                dgGare.Refresh();

                // aggiorna il contatore totale
                AggiornaContatore(bGare.Count);
            }
            catch (Exception ex)
            {
                // Sets the message box style before showing it. Error text goes both to the user
                // and to the log.
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show("Errore durante il caricamento delle gare filtrate: " + ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                globals.log.Error($"LoadFilteredRaces: {ex.Message}");
            }
        }


        private async Task CreateDatagrid()
        {
            // Carica i dati delle gare PRIMA di creare le colonne
            await LoadFilteredRaces(cmbFiltroGare.SelectedIndex);
            
            // Lookup list for the disciplina combo column. It stays empty if the resource text
            // cannot be parsed.
            BindingList<discipline> list_discipline = new BindingList<discipline>();
            try
            {
                // The resource is a text block with one discipline per CRLF-ended line, in fields
                // separated by semicolons. Field 1 holds the Italian name and field 2 the name
                // used for every other language.
                string testo_discipline = Properties.resource.race_disciplines;
                String[] righe = testo_discipline.Split(new[] { "\r\n" }, StringSplitOptions.None);
                // The index is 1-based and grows only for non-empty lines. With two blank lines
                // among five lines, the three real entries get indices 1, 2 and 3.
                int i = 1;
                foreach (String riga in righe)
                {
                    // Skips blank lines, such as the empty string left after a trailing CRLF, so
                    // they do not use up an index.
                    if (riga == null || riga == "")
                    {
                        continue;
                    }
                    // A line with fewer than three fields throws on the field access. The empty
                    // catch below then stops parsing, and the list keeps only the lines read
                    // before it.
                    String[] colonne = riga.Split(';');
                    discipline d = new discipline();
                    if (Properties.Settings.Default.lingua == "it-IT")
                        d.name = colonne[1];
                    else d.name = colonne[2];
                    d.index = i;
                    list_discipline.Add(d);
                    i++;

                }
            }
            catch { }

            // Shows the discipline name while the bound value is matched on index. The cell's
            // display therefore depends on how the stored disciplina value lines up with the index
            // numbers built above.
            Syncfusion.WinForms.DataGrid.GridComboBoxColumn discipline_column = new Syncfusion.WinForms.DataGrid.GridComboBoxColumn()
            {
                MappingName = "disciplina",
                HeaderText = Properties.resource.race_list_dg_disciplina,
                DisplayMember = "name",
                ValueMember = "index",
                DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList,
                DataSource = list_discipline
            };

            // imposta il datasource del pager con i dati delle gare
            dataPager.DataSource = bGare;
            // Repeats the binding done in LoadFilteredRaces, using the field that the load just
            // replaced.
            dataPager.PageSize = 20;

            // imposta il datasource della grid con i dati del pager
            dgGare.DataSource = dataPager.PagedSource;


            // Clearing before adding keeps columns from being added twice, and
            // AutoGenerateColumns=false below stops the grid from making its own from the gare
            // properties.
            dgGare.Columns.Clear();
            dgGare.AllowEditing = true;
            dgGare.AllowFiltering = true;
            dgGare.AutoGenerateColumns = false;
            dgGare.AllowResizingColumns = true;
            // SmartFit with AllCells sizes columns from their content. Columns given an explicit
            // Width keep it.
            dgGare.AutoSizeController.AutoSizeCalculationMode = AutoSizeCalculationMode.SmartFit;
            dgGare.AutoSizeColumnsMode = AutoSizeColumnsMode.AllCells;
            dgGare.ShowRowHeader = false;
            dgGare.ShowBusyIndicator = true;
            // Extended selection allows Ctrl and Shift multi-select. The delete, reset, upload and
            // unlink actions all loop over dgGare.SelectedItems.
            dgGare.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Extended;
            // Cells enter edit mode only on double click. A single click selects the row, and
            // button cells still fire CellButtonClick.
            dgGare.EditMode = EditMode.DoubleClick;
            dgGare.Style.CurrentCellStyle.BorderThickness = Syncfusion.WinForms.DataGrid.Styles.GridBorderWeight.Medium;
            dgGare.Style.ButtonStyle.BackColor = globals.ralmetec_highlight_orange_color; // arancione
            dgGare.Style.ButtonStyle.TextColor = Color.White; // testo bianco
            dgGare.Style.ButtonStyle.HoverTextColor = Color.White;
            dgGare.Style.ButtonStyle.HoverBackColor = Color.FromArgb(210, 95, 5);
            dgGare.Style.ButtonStyle.PressedBackColor = Color.FromArgb(250, 130, 25);

            // selector column
            dgGare.Columns.Add(new GridCheckBoxSelectorColumn
            {
                MappingName = "SelectorColumn",
                HeaderText = string.Empty,
                AllowCheckBoxOnHeader = true,
                Width = 34,
                CheckBoxSize = new Size(14, 14),
            });

            // Numeric column formatted with the shared integer format. The loop below makes it
            // read-only, because the id is the key passed to every database update.
            dgGare.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn()
            {
                MappingName = "id",
                HeaderText = "ID",
                Width = 50,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt,
            });
            dgGare.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn
            {
                MappingName = "nome_gara",
                HeaderText = Properties.resource.race_list_dg_nome,
                Width = 150
            });
            // Shows the race date and time in day/month/year hour:minute form. The loop below
            // leaves it editable, so a new value goes through dgGare_CurrentCellEndEdit.
            dgGare.Columns.Add(new Syncfusion.WinForms.DataGrid.GridDateTimeColumn
            {
                MappingName = "data_gara",
                Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.ShortDateTime,
                Format = "dd/MM/yyyy HH:mm",
                HeaderText = Properties.resource.race_list_dg_data_gara,
                Width = 120
            });
            dgGare.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn
            {
                MappingName = "luogo",
                HeaderText = Properties.resource.race_list_dg_luogo,
                Width = 150
            });

            // The discipline combo is inserted between luogo and descrizione, so column order here
            // matches the order of the Add calls.
            dgGare.Columns.Add(discipline_column);

            dgGare.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn
            {
                MappingName = "descrizione",
                HeaderText = Properties.resource.race_list_dg_descrizione,
                Width = 100
            });
            dgGare.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn
            {
                MappingName = "organizzazione",
                HeaderText = Properties.resource.race_new_organizzazione,
            });

            // Live race id. Zero means the race has no live counterpart, and dgGare_QueryCellStyle
            // tints every other value. It is read-only because it is set only by the upload and
            // unlink actions.
            dgGare.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn()
            {
                MappingName = "id_gara_live",
                HeaderText = "LIVE",
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt,
                Width = 60,
            });

            // Button columns map to names that are not properties of gare, so they have no cell
            // value. DgGare_CellButtonClick tells them apart by MappingName, and a renamed
            // MappingName must be renamed there too.
            dgGare.Columns.Add(new GridButtonColumn
            {
                MappingName = "SettingsRace",
                AllowDefaultButtonText = true,
                Image = Properties.Resources.circle_info_solid,
                ImageSize = new System.Drawing.Size(15, 15),
                TextImageRelation = TextImageRelation.ImageBeforeText,
                HeaderText = string.Empty,
                DefaultButtonText = Properties.resource.race_list_apri_dettagli,
                AllowFiltering = false,
                Width = 90
            });
            dgGare.Columns.Add(new GridButtonColumn
            {
                MappingName = "DetailRace",
                AllowDefaultButtonText = true,
                Image = Properties.Resources.glass_magnifying_white,
                ImageSize = new System.Drawing.Size(15, 15),
                TextImageRelation = TextImageRelation.ImageBeforeText,
                HeaderText = string.Empty,
                DefaultButtonText = Properties.resource.percorsi,
                AllowFiltering = false,
                Width = 90
            });

            dgGare.Columns.Add(new GridButtonColumn
            {
                MappingName = "OpenSubscriptions",
                AllowDefaultButtonText = true,
                Image = Properties.Resources.users,
                ImageSize = new System.Drawing.Size(15, 15),
                TextImageRelation = TextImageRelation.ImageBeforeText,
                HeaderText = string.Empty,
                DefaultButtonText = Properties.resource.race_list_iscrizioni,
                AllowFiltering = false,
                Width = 90
            });

            dgGare.Columns.Add(new GridButtonColumn
            {
                MappingName = "OpenRace",
                AllowDefaultButtonText = true,
                Image = Properties.Resources.flag_checkered,
                ImageSize = new System.Drawing.Size(15, 15),
                TextImageRelation = TextImageRelation.ImageBeforeText,
                HeaderText = string.Empty,
                DefaultButtonText = Properties.resource.race_list_button_open_race,
                AllowFiltering = false,
                Width = 90
            });

            // The three hyperlink columns hold the raw URLs. dgGare_QueryCellStyle replaces the
            // shown text with a localized label whenever a URL is present.
            dgGare.Columns.Add(new GridHyperlinkColumn
            {
                MappingName = "live_link_edit",
                HeaderText = Properties.resource.live_link_edit,
                Width = 85
            });

            dgGare.Columns.Add(new GridHyperlinkColumn
            {
                MappingName = "live_link_public",
                HeaderText = Properties.resource.live_link_public,
                Width = 85
            });

            dgGare.Columns.Add(new GridHyperlinkColumn
            {
                MappingName = "live_link_risultati",
                HeaderText = Properties.resource.risultati,
                Width = 85
            });

            // Icon-only button. The button text is blank spaces and the width is 30, and it
            // exports the row's race to a JSON file.
            dgGare.Columns.Add(new GridButtonColumn
            {
                MappingName = "BackupRace",
                AllowDefaultButtonText = true,
                Image = Properties.Resources.backup,
                ImageSize = new System.Drawing.Size(15, 15),
                TextImageRelation = TextImageRelation.TextBeforeImage,
                HeaderText = string.Empty,
                DefaultButtonText = "  ",
                AllowFiltering = false,
                Width = 30,
                ShowToolTip = true,
            });
            // The handler is attached here and not in the designer, so button clicks are handled
            // only after CreateDatagrid has run.
            dgGare.CellButtonClick += DgGare_CellButtonClick;

            // Every column except id and id_gara_live is set editable, including button, hyperlink
            // and selector columns.
            foreach (var item in dgGare.Columns)
            {
                if (item.MappingName == "id" || item.MappingName == "id_gara_live")
                    item.AllowEditing = false;
                else item.AllowEditing = true;
            }

            // Keeps the newest race on top in the grid's view. This matches the ORDER BY used in
            // the query.
            dgGare.SortColumnDescriptions.Add(new SortColumnDescription { SortDirection = ListSortDirection.Descending, ColumnName = "data_gara" });
            dgGare.Style.SelectionStyle.BackColor = globals.ralmetec_blue_selection_row; //colora righe gara
            dgGare.Style.CurrentCellStyle.BackColor = globals.ralmetec_blue_selection_row; //colora righe gara
            dgGare.Style.CurrentCellStyle.BorderColor = globals.ralmetec_black_color; //colora righe gara

            // Shows the total number of loaded races, not the number on the current page.
            AggiornaContatore(bGare.Count);
        }
        /// <summary>
        /// Dispatches on the clicked column's MappingName. DetailRace and SettingsRace open their
        /// forms directly. OpenRace and OpenSubscriptions need at least one route, and BackupRace
        /// writes a JSON export. The race's routes are loaded before the branch for every button,
        /// whether or not the branch uses them. Any exception is swallowed without a message.
        /// </summary>
        private async void DgGare_CellButtonClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellButtonClickEventArgs e)
        {
            try
            {
                int row_index = e.RowIndex;
                var col_name = e.Column.MappingName;
                // Gets the clicked row's gare object through the selection helper. The row index
                // counts the header row, so it is resolved by the grid and not used as a list
                // index.
                gare record = (gare)SelectionHelper.GetRecordAtRowIndex(dgGare, row_index);
                var perc = await db_ralmetec.SelectDatasetPercorsi(record.id);

                if (col_name == "DetailRace")
                {
                    race_percorsi_new percorsi = new race_percorsi_new(record);
                    percorsi.Show();
                }
                else if (col_name == "OpenRace")
                {
                    // A race with no routes cannot be opened. The user gets a warning instead of
                    // the race window.
                    if (perc.Count > 0)
                    {
                        // Only one race window at a time. If one is already open, the else branch
                        // restores and raises it instead of opening a second.
                        if (childForm == null || childForm.IsDisposed)
                        {
                            childForm = new race_run(record);
                            // Once the race window is visible, this form and every form up its
                            // ParentForm chain are hidden, leaving the race window alone on
                            // screen.
                            childForm.Shown += (s, args) => HideAllParents(this); //nascondo tutti i genitori quando il child viene mostrato
                            childForm.FormClosed += (s, a) =>
                            {
                                // Clearing the field lets the next OpenRace click create a new
                                // window. The parents are shown again here, after FormClosing has
                                // already started the reload.
                                childForm = null;  // attiva nuova istanza quando la finestra è chiusa
                                ShowAllParents(this); //  mostro i genitori quando la finestra viene chiusa
                            };
                            // Closing the race window reloads the grid through FillDataset, so
                            // changes made there appear in the list.
                            childForm.FormClosing += ChildForm_FormClosing;

                            // Shown with this form as owner, which keeps it above the list while
                            // both are visible.
                            childForm.Show(this);
                        }
                        else
                        {
                            childForm.WindowState = FormWindowState.Normal;  // ripristina se è minimizzata
                            childForm.BringToFront();
                        }
                    }
                    else 
                    {
                        MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                        MessageBoxAdv.Show(Properties.resource.creare_almeno_un_percorso_msg, Properties.resource.creare_almeno_un_percorso_int, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }

                }
                else if (col_name == "OpenSubscriptions")
                {
                    if (perc.Count > 0)
                    {
                        form_iscrizioni isc = new form_iscrizioni(record);
                        isc.Show();
                    }
                    else
                    {
                        MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                        MessageBoxAdv.Show(Properties.resource.creare_almeno_un_percorso_msg, Properties.resource.creare_almeno_un_percorso_int, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
                else if (col_name == "SettingsRace")
                {
                    race_settings_main r_set = new race_settings_main(record);
                    r_set.Show();
                }
                else if (col_name == "BackupRace")
                {
                    // Offers a save path that defaults to backup_ followed by the race date as
                    // yyyyMMdd, an underscore and the id. Race 7 gives a name of the form
                    // backup_<yyyyMMdd>_7.json.
                    SaveFileDialog saveFilterDialog = new SaveFileDialog();
                    saveFilterDialog.FileName = "backup_" + record.data_gara.ToString("yyyyMMdd") + "_" + record.id.ToString();
                    saveFilterDialog.FilterIndex = 2;
                    saveFilterDialog.Filter = "JSON Files(*.json)|*.json";

                    if (saveFilterDialog.ShowDialog() == DialogResult.OK)
                    {
                        MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;


                        // Istanza del GaraBackupManager
                        GaraBackupManager backupManager = new GaraBackupManager(CyleRel.classes.globals.StringaConnessione);

                        // Esegui il backup della gara
                        GaraBackupManager.OperationResult result = backupManager.EsportaGara(record.id, saveFilterDialog.FileName);

                        if (result.Success)
                        {
                            MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_export, Properties.resource.tes_anagrafica_int_export, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBoxAdv.Show(result.ErrorMessage, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception)
            { }

        }
        /// <summary>
        /// Reloads the list when the race window starts closing. It runs before that window's
        /// FormClosed handler shows the parents again.
        /// </summary>
        private void ChildForm_FormClosing(object? sender, FormClosingEventArgs e)
        {
            FillDataset();
        }

        /// <summary>
        /// Recursion ends at the first null ParentForm. A top-level form with no ParentForm only
        /// hides itself.
        /// </summary>
        private void HideAllParents(Form form)
        {
            if (form != null)
            {
                form.Hide();
                HideAllParents(form.ParentForm); //  chiama la funzione ricorsivamente sul padre corrente per nasconderlo
            }
        }
        /// <summary>
        /// Mirror of HideAllParents. It shows the form, then climbs the same ParentForm chain until
        /// it reaches null.
        /// </summary>
        private void ShowAllParents(Form form)
        {
            if (form != null)
            {
                form.Show();
                ShowAllParents(form.ParentForm); //  chiama la funzione ricorsivamente sul padre corrente per mostrarlo
            }
        }
        /// <summary>
        /// Sets the race count label. From a non-UI thread the update is posted with BeginInvoke
        /// and lands later. On the UI thread it is applied at once.
        /// </summary>
        private void AggiornaContatore(int index) //Mostra il numero gare nella label
        {
            if (lblCount.InvokeRequired == true) {
                lblCount.BeginInvoke((MethodInvoker)delegate
                {
                    lblCount.Text = index.ToString();
                });
            }
            else
            {
                lblCount.Text = index.ToString();
            }
        }

        #region pulsanti
        /// <summary>
        /// Shared pressed-state handler. Most top and bottom icon buttons, not only bDeselectAll,
        /// use these four mouse handlers to switch icon colours.
        /// </summary>
        private void bDeselectAll_MouseDown(object? sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton a = sender as FontAwesome.Sharp.IconButton;
            if (a != null)
                a.IconColor = globals.ralmetec_highlight_orange_color;

        }

        /// <summary>
        /// Release returns the icon to WhiteSmoke, the same resting colour as MouseLeave.
        /// </summary>
        private void bDeselectAll_MouseUp(object? sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton a = sender as FontAwesome.Sharp.IconButton;
            if (a != null)
                a.IconColor = Color.WhiteSmoke;

        }

        /// <summary>
        /// Hover uses the light orange. MouseDown then switches to the stronger highlight orange.
        /// </summary>
        private void bDeselectAll_MouseHover(object? sender, EventArgs e)
        {
            FontAwesome.Sharp.IconButton a = sender as FontAwesome.Sharp.IconButton;
            if (a != null)
                a.IconColor = globals.ralmetec_orange_light_color;

        }

        private void bDeselectAll_MouseLeave(object? sender, EventArgs e)
        {
            FontAwesome.Sharp.IconButton a = sender as FontAwesome.Sharp.IconButton;
            if (a != null)
                a.IconColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// Pressed-state colour for the orange-icon buttons bDeleteData and bResetRace.
        /// </summary>
        private void bDeleteData_MouseDown(object? sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton a = sender as FontAwesome.Sharp.IconButton;
            if (a != null)
                a.IconColor = Color.FromArgb(255, 150, 70);
        }

        /// <summary>
        /// On release these buttons return to the highlight orange and not to WhiteSmoke, because
        /// their resting icons are orange.
        /// </summary>
        private void bDeleteData_MouseUp(object? sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton a = sender as FontAwesome.Sharp.IconButton;
            if (a != null)
                a.IconColor = globals.ralmetec_highlight_orange_color;

        }
        #endregion
        //Contatore dei record totali
        private void dgGare_FilterChanged(object sender, Syncfusion.WinForms.DataGrid.Events.FilterChangedEventArgs e)
        {
            //Salva la dimensione attuale della pagina
            int previousPageSize = dataPager.PageSize;

            // imposta la dimensione della pagina al numero totale dei record
            dataPager.PageSize = int.MaxValue;

            // il numero totale dei record dopo aver applicato il filtro
            Syncfusion.Data.RecordsList lst = dgGare.View.Records;

            // Read while PageSize is int.MaxValue, so the count covers every filtered record and
            // not just the current page. Page size is restored right after.
            int totalRecordCount = dgGare.View.Records.Count;
            // ripristina la dimensione della pagina ad prima del filtro
            dataPager.PageSize = previousPageSize;
            // Shows the number of races that pass the current column filters.
            AggiornaContatore(totalRecordCount);
        }

        #region click pulsanti toolbar
        /// <summary>
        /// Saves an edited cell straight to public.gare, keyed by the row's id and using the
        /// column's MappingName as the database field. The value comes from the editor control, not
        /// the bound property, and the column's CellType is passed along to UpdateRecordAsync.
        /// Errors are shown to the user and the grid is not reloaded.
        /// </summary>
        private async void dgGare_CurrentCellEndEdit(object sender, Syncfusion.WinForms.DataGrid.Events.CurrentCellEndEditEventArgs e)
        {
            try
            {
                var record = dgGare.GetRecordAtRowIndex(e.DataRow.RowIndex);
                if (record != null)
                {
                    // Reads id by reflection, so any row object with an int id property works
                    // here.
                    int recordId = (int)record.GetType().GetProperty("id").GetValue(record);
                    var columnName = dgGare.Columns[e.DataColumn.ColumnIndex].HeaderText;
                    var field_db = dgGare.Columns[e.DataColumn.ColumnIndex].MappingName;
                    CurrentCellManager curCell = dgGare.CurrentCell;
                    var type = curCell.Column.CellType;
                    var currValue = curCell.CellRenderer.GetControlValue();

                    // The table name, row key, field and value are all passed in one call. Only
                    // the single edited field is written.
                    await UpdateRecordAsync("public.gare", recordId, field_db, currValue, type);
                }
            }
            catch (Exception exce)
            {
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(exce.Message, "Error update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the clear-selection button whenever rows are selected. The live upload and unlink
        /// buttons show only when a live token is present. With no selection, the clear and upload
        /// buttons are hidden.
        /// </summary>
        private void dgGare_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {
            if (dgGare.SelectedItems.Count != 0)
            {
                bDeselectAll.Visible = true;
                // The loop below sets this flag back to true for every item, so it is true
                // whenever at least one row is selected.
                bool show_live_button = true;
                foreach (var item in dgGare.SelectedItems)
                {
                    gare ga = (gare)item;
                    show_live_button = true;
                }
                if (globals.live_token != "")
                {
                    bUploadRaceToLive.Visible = show_live_button;
                    bUnlinkLive.Visible = true;
                }
                else
                {
                    bUploadRaceToLive.Visible = false;
                    bUnlinkLive.Visible = false;

                }
                    
            }
            else
            {
                bDeselectAll.Visible = false;
                bUploadRaceToLive.Visible = false;
            }
        }
        /// <summary>
        /// Changes only how cells look, not their values. Non-empty link cells show a localized
        /// label instead of the URL, and linked races get a light orange id_gara_live cell. Row 0,
        /// the header, and column 0, the selector checkbox, are skipped.
        /// </summary>
        private void dgGare_QueryCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryCellStyleEventArgs e)
        {
            if (e.RowIndex > 0 && e.ColumnIndex > 0)
            {
                var columnId = e.Column.MappingName;

                var displayText = e.DisplayText;

                if (columnId == "live_link_public")
                {
                    // Empty or null link cells stay blank, so a label is shown only for races that
                    // have a URL.
                    if (e.DisplayText != "" && e.DisplayText != null)
                    {
                        e.DisplayText = Properties.resource.live_link_public;
                    }
                }
                if (columnId == "live_link_edit")
                {
                    if (e.DisplayText != "" && e.DisplayText != null)
                    {
                        e.DisplayText = Properties.resource.live_link_edit;
                    }
                }
                if (columnId == "live_link_risultati")
                {
                    if (e.DisplayText != "" && e.DisplayText != null)
                    {
                        e.DisplayText = Properties.resource.risultati;
                    }
                }
                if (columnId == "id_gara_live")
                {
                    // Compares the formatted text, so this relies on the integer format rendering
                    // an unlinked race as exactly "0".
                    if (e.DisplayText != "0")
                    {
                        e.Style.BackColor = CyleRel.classes.globals.ralmetec_orange_light_color;
                    }
                }




            }
        }
        /// <summary>
        /// Clears selection, column filters and the search box, and hides the buttons that depend
        /// on a selection. The counter is then reset from the records left in the grid's view.
        /// </summary>
        private void bDeselectAll_Click(object sender, EventArgs e)
        {
            dgGare.ClearSelection();
            dgGare.ClearFilters();
            bDeselectAll.Visible = false;
            bOpenDetail.Visible = false;
            bUploadRaceToLive.Visible = false;
            bUnlinkLive.Visible = false;
            txtSearchBox.Text = string.Empty;

            var rowCount = dgGare.View.Records.Count;
            AggiornaContatore(rowCount);
        }
        /// <summary>
        /// Opens the routes window as a modal dialog, but only when exactly one race is selected.
        /// With none or several selected it does nothing.
        /// </summary>
        private void bOpenDetail_Click(object sender, EventArgs e)
        {
            object a = dgGare.SelectedItem;
            if (a != null)
            {
                if (dgGare.SelectedItems.Count == 1)
                {
                    gare g = (gare)dgGare.SelectedItem;
                    race_percorsi_new f_percorsi = new race_percorsi_new(g);
                    f_percorsi.FormClosing += F_percorsi_FormClosing;
                    f_percorsi.ShowDialog(); // apre la form figlio in modalità modale
                }
            }
        }

        private void F_percorsi_FormClosing(object? sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// With rows selected, deletes each selected race and its stored configuration files. With
        /// none selected, after a different confirmation text, it deletes every race and resets the
        /// id sequences of public.gare, public.percorsi, public.punti_rilevazione_intermedi and
        /// public.iscrizioni. Either way the list is reloaded.
        /// </summary>
        private async void bDeleteData_Click(object sender, EventArgs e)
        {
            var selectedItems = dgGare.SelectedItems;
            string msg = Properties.resource.tes_anagrafica_msg_delete_selected;
            if (selectedItems.Count == 0)
            {
                msg = Properties.resource.tes_anagrafica_msg_delete_all;
            }
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
            if (MessageBoxAdv.Show(msg, Properties.resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // selectedItems was read before the dialog, and nothing changes the grid before
                // the reload, so the loop sees the rows that were selected when the button was
                // clicked.
                if (selectedItems.Count != 0)
                {
                    foreach (object item in selectedItems)
                    {
                        gare rowData = (gare)item;
                        int fieldValue = rowData.id;

                        // The database row is deleted before the configuration files for that id.
                        // Deletes run one at a time, in selection order.
                        await DeleteRecords("public.gare", fieldValue);

                        // Both configuration helpers take the race id as a string.
                        GaraConfig.EliminaConfigurazione(fieldValue.ToString());
                        IscrizioniConfig.EliminaConfigurazioneIscrizioni(fieldValue.ToString());
                    }
                }
                else //delete all
                {
                    // The sequences are reset only after the delete-all call has been awaited, so
                    // new ids restart only once the old rows are gone.
                    await DeleteRecords("public.gare");
                    await ResetSerialValueAsync("public.gare", "id");
                    await ResetSerialValueAsync("public.percorsi", "id");
                    await ResetSerialValueAsync("public.punti_rilevazione_intermedi", "id");
                    await ResetSerialValueAsync("public.iscrizioni", "id");
                }

                // Reload is started, not awaited. The handler returns while the query is still
                // running.
                FillDataset();
            }

        }

        /// <summary>
        /// Reloads using the combo's current index. Being async void, it cannot be awaited, so
        /// callers go on while the query runs. Errors are handled inside LoadFilteredRaces.
        /// </summary>
        private async void FillDataset()
        {
            // al posto di ricaricare tutta la griglia manualmente
            // applichiamo semplicemente il filtro attualmente selezionato
            await LoadFilteredRaces(cmbFiltroGare.SelectedIndex);
        }

        /// <summary>
        /// Resets each selected race through ResetGara after a warning prompt, moving the progress
        /// bar one step per race. The bar is shown and the form disabled before the prompt appears.
        /// ProgressBarManager(false, …) re-enables the form whether the user answers Yes or No.
        /// </summary>
        private async void bResetRace_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgGare.SelectedItems.Count > 0)
                {
                    // Bar range is 0 to the number of selected races. With 4 races, each completed
                    // reset moves it a quarter of the way.
                    ProgressBarManager(true, dgGare.SelectedItems.Count);
                    if (MessageBox.Show(Properties.resource.msg_cancella_rilevazioni_gara, Properties.resource.msg_cancella_rilevazioni_gara_int, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {

                        foreach (gare item in  dgGare.SelectedItems)
                        {
                            // Races are reset one after another. Each reset is awaited before the
                            // progress step.
                            await ResetGara(item.id);
                            // The increment is sent back to the UI thread through Invoke from a
                            // pool task, because ProgressBarAdv must be changed on the thread that
                            // created it.
                            await Task.Run(() =>
                            {
                                // Invoke the progress bar to change its value
                                
                                    progressBar1.Invoke(new Action(() => {
                                        progressBar1.Value++;
                                    }));
                                
                            });
                        }
                        MessageBox.Show(Properties.resource.msg_operazione_ok, Properties.resource.msg_operazione_ok_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                    }
                    ProgressBarManager(false, dgGare.SelectedItems.Count);
                }

            }
            catch { 
                // On an error the form is enabled again so the user is not left with a dead
                // window.
                Enabled = true;
            }
        }

        /// <summary>
        /// Search runs only on Enter. PerformeSearch is started without awaiting it.
        /// </summary>
        private void txtSearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                PerformeSearch();
        }
        /// <summary>
        /// Runs a database text search for at least 3 typed characters. The matching ids become
        /// OR-ed Equals filters on the id column, so the grid shows only matching rows that are
        /// already loaded under the current filter. With 1 or 2 characters, or no matches, only the
        /// existing filters are cleared, or nothing happens. Errors are swallowed.
        /// </summary>
        private async Task PerformeSearch()
        {
            if (txtSearchBox.Text.Length >= 3)
            {
                try
                {
                    // The search runs on public.gare in the database, not on the grid rows. A
                    // match that is outside the loaded list simply adds a filter value that
                    // matches nothing.
                    List<DataRow> lst = await db_ralmetec.SearchTable("public.gare", txtSearchBox.Text);
                    // Converts the raw rows to gare objects only to read their ids.
                    BindingList<gare> lst_tess = db_ralmetec.ConvertDataRowList<gare>(lst);
                    // Earlier filters are dropped first, so a new search replaces the previous one
                    // instead of narrowing it.
                    dgGare.ClearFilters();

                    // filtra i risultati
                    if (lst_tess.Count > 0)
                    {
                        // Shows the clear button so the search filter can be undone from
                        // bDeselectAll_Click.
                        bDeselectAll.Visible = true;
                        // Store the previous page size
                        int previousPageSize = dataPager.PageSize;

                        // Set the page size to the total number of items
                        dataPager.PageSize = int.MaxValue;

                        // Filtering on the id column, which the search results supply.
                        string columnName = "id";
                        List<int> filterValues = new List<int>();
                        foreach (var fil in lst_tess)
                        {
                            filterValues.Add(fil.id);
                        }
                        // Get the grid column based on the column name
                        var column = dgGare.Columns[columnName];

                        // Add the filter predicates
                        foreach (var value in filterValues)
                        {
                            // PredicateType.Or joins the predicates. Matches for ids 4 and 9 give
                            // id = 4 OR id = 9, and the counter then shows 2 if both are loaded.
                            column.FilterPredicates.Add(new FilterPredicate
                            {
                                FilterType = FilterType.Equals,
                                FilterValue = value,
                                PredicateType = PredicateType.Or,
                            });
                        }

                        // The new predicates apply only after RefreshFilter. The count below is
                        // read after that call.
                        dgGare.View.RefreshFilter();

                        // Get the total record count after applying the filter
                        int totalRecordCount = dgGare.View.Records.Count;

                        // Restore the original page size
                        dataPager.PageSize = previousPageSize;
                       
                        // Counts matches across all pages, because the page size was raised before
                        // the count was read.
                        AggiornaContatore(totalRecordCount);

                    }
                }
                catch (Exception)
                {

                }
            }

        }
        /// <summary>
        /// Opens the live race list or brings the open one to the front. Closing that window
        /// reloads this grid through Live_list_FormClosing. If opening fails, the handler is
        /// detached and the field cleared, so a later click starts over.
        /// </summary>
        private void bCloudDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Se esiste già un'istanza e non è stata chiusa, portala in primo piano
                if (childFormLiveRace != null)
                {
                    // A disposed form cannot be restored. The field is cleared in that case, and a
                    // new instance is created below.
                    if (!childFormLiveRace.IsDisposed)
                    {
                        try
                        {
                            childFormLiveRace.WindowState = FormWindowState.Normal;
                            childFormLiveRace.BringToFront();
                            // Returns early so an already open, reusable window is not duplicated.
                            return;
                        }
                        catch (ObjectDisposedException)
                        {
                            childFormLiveRace = null;
                        }
                    }
                    else
                    {
                        childFormLiveRace = null;
                    }
                }

                // Crea una nuova istanza solo se necessario
                childFormLiveRace = new live_race_list();
                // Reload on close lets races downloaded in that window show up in this list.
                childFormLiveRace.FormClosing += Live_list_FormClosing;
                // Shown with this form as owner.
                childFormLiveRace.Show(this);
            }
            catch (Exception)
            {
                // In caso di errore, assicurati che l'istanza corrente sia ripulita correttamente
                if (childFormLiveRace != null)
                {
                    try
                    {
                        // Detaching guards against a half-built window later raising a reload
                        // through this form.
                        childFormLiveRace.FormClosing -= Live_list_FormClosing;
                    }
                    catch { }
                    childFormLiveRace = null;
                }
            }
        }
        /// <summary>
        /// Reloads the races when the live race list closes.
        /// </summary>
        private void Live_list_FormClosing(object? sender, FormClosingEventArgs e)
        {
            FillDataset();
        }
        /// <summary>
        /// Pushes each selected race to the live service. A race whose id_gara_live is 0 is
        /// created. On success the returned live id, edit link and public link are stored in
        /// public.gare, and the in-memory id is updated so the route calls that follow use it.
        /// Races that are already linked are updated. Then each route is created or updated on the
        /// live side. Successes are counted per kind and server messages collected, and one summary
        /// is shown at the end.
        /// </summary>
        private async void bUploadRaceToLive_Click(object sender, EventArgs e)
        {

            // Style is set once here for all the summary and selection messages below.
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
            // Counted separately so the summary can report, for example, 2 created and 1 updated
            // out of 3 selected races.
            int counter_create = 0;
            int counter_update = 0;
            // Collects one server message per failed call, each on its own line, and is shown
            // after all races are processed.
            string error_msg = "";
                if (dgGare.SelectedItems.Count != 0)
                {
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = dgGare.SelectedItems.Count; // Imposta il valore massimo della progress bar come il numero di righe
                    progressBar1.Step = 1;
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;
                    // Only the grid is disabled during the upload. The form stays enabled, unlike
                    // the reset and unlink actions.
                    dgGare.Enabled = false;
                    foreach (var race in dgGare.SelectedItems)
                    {
                        gare gara = race as gare;
                        // Routes are loaded before the race call, so this list still holds the
                        // route ids as they were before the upload started.
                        BindingList<percorsi> bPercorsi = await db_ralmetec.SelectDatasetPercorsi(gara.id);
                        // A non-zero live id means the race already exists on the live service and
                        // is updated, not created again.
                        if (gara.id_gara_live != 0)
                        {
                            // The live service gets the date as yyyy/MM/dd and the start time as
                            // HH:mm, taken from the single data_gara value.
                            RestSharp.RestResponse res = await LiveRALMETEC.LiveVelmetra.update_race(globals.live_token, gara.id_gara_live.ToString(), gara.nome_gara, gara.data_gara.ToString("yyyy/MM/dd"), gara.disciplina, gara.data_gara.ToString("HH:mm"));
                            if (res != null)
                            {
                                if (res.StatusCode == HttpStatusCode.OK)
                                {
                                    counter_update++;
                                }
                                else
                                {
                                    try
                                    {
                                        // For an update, any status other than OK adds the message
                                        // field to the error summary. A body that is not JSON is
                                        // skipped silently.
                                        JObject result = JObject.Parse(res.Content);
                                        error_msg += Environment.NewLine + (string)result["message"];
                                    }
                                    catch { }

                                }
                            }
                        }
                        else
                        {

                            RestSharp.RestResponse res = await LiveRALMETEC.LiveVelmetra.create_race(globals.live_token, gara.nome_gara, gara.data_gara.ToString("yyyy/MM/dd"), gara.disciplina, gara.data_gara.ToString("HH:mm"));
                            if (res != null)
                            {
                                if (res.StatusCode == HttpStatusCode.OK)
                                {
                                    var risposta = res.Content;
                                    LiveRALMETEC.CreateRaceResponse? risposta_ser = JsonConvert.DeserializeObject<LiveRALMETEC.CreateRaceResponse>(risposta);
                                    Dictionary<string, object> update_dic_params = new Dictionary<string, object>();
                                    // The response's new race id and links are written back to the
                                    // local row, which is what marks the race as linked on the
                                    // next upload.
                                    update_dic_params["id_gara_live"] = risposta_ser.new_race_id;
                                    update_dic_params["live_link_edit"] = risposta_ser.new_race_edit_url;
                                    update_dic_params["live_link_public"] = risposta_ser.new_race_public_link;
                                    // Setting the in-memory id lets the route calls below refer to
                                    // the race just created.
                                    gara.id_gara_live = risposta_ser.new_race_id;


                                    await db_ralmetec.UpdateRecordsAsync("public.gare", gara.id, "id", update_dic_params);
                                    counter_create++;
                                }
                                else
                                {
                                    // For a create, only 401, 403 and 422 add a message to the
                                    // summary. Other failures are neither counted nor reported.
                                    if (res.StatusCode == System.Net.HttpStatusCode.Unauthorized || res.StatusCode == System.Net.HttpStatusCode.Forbidden)
                                    {
                                        try
                                        {
                                            JObject result = JObject.Parse(res.Content);
                                            error_msg += Environment.NewLine + (string)result["message"];
                                        }
                                        catch (Exception ex)
                                        {
                                            globals.log.Error("json response Unauthorized: " + ex.Message);
                                        }
                                    }
                                    else if (res.StatusCode == (System.Net.HttpStatusCode)422)
                                    {

                                        try
                                        {
                                            JObject result = JObject.Parse(res.Content);
                                            // A 422 reply adds both its message and its errors
                                            // field to the summary.
                                            error_msg += Environment.NewLine + (string)result["message"] + Environment.NewLine + (string)result["errors"];
                                        }
                                        catch (Exception ex)
                                        {
                                            globals.log.Error("json response UnprocessableEntity: " + ex.Message);
                                        }

                                    }
                                }
                            }


                        }
                        if (bPercorsi.Count > 0)
                        {
                            foreach (percorsi p in bPercorsi)
                            {
                                // A route with no live id, null or 0, is created. Any other value
                                // is updated in place on the live side.
                                if (p.id_percorso_live != null && p.id_percorso_live != 0)//update
                                {


                                    RestSharp.RestResponse res_percorso_update = await LiveRALMETEC.LiveVelmetra.update_race_route(
                                        globals.live_token,
                                        (int)p.id_percorso_live,
                                        gara.id_gara_live,
                                        p.lunghezza,
                                        p.num_giri,
                                        p.descrizione);
                                    if (res_percorso_update != null)
                                    {
                                        if (res_percorso_update.StatusCode == HttpStatusCode.OK)
                                        {
                                            // Parses the update reply. Its content is not used
                                            // further.
                                            JObject result = JObject.Parse(res_percorso_update.Content);

                                        }
                                        else if (res_percorso_update.StatusCode == System.Net.HttpStatusCode.Unauthorized || res_percorso_update.StatusCode == System.Net.HttpStatusCode.Forbidden)
                                        {
                                            try
                                            {
                                                JObject result = JObject.Parse(res_percorso_update.Content);
                                                error_msg += Environment.NewLine + (string)result["message"];
                                            }
                                            catch (Exception ex)
                                            {
                                                globals.log.Error("percorso json response Unauthorized: " + ex.Message);
                                            }
                                        }
                                        else if (res_percorso_update.StatusCode == (System.Net.HttpStatusCode)422)
                                        {

                                            try
                                            {
                                                JObject result = JObject.Parse(res_percorso_update.Content);
                                                error_msg += Environment.NewLine + (string)result["message"] + Environment.NewLine + (string)result["errors"];
                                            }
                                            catch (Exception ex)
                                            {
                                                globals.log.Error("percorso json response UnprocessableEntity: " + ex.Message);
                                            }

                                        }

                                    }

                                }
                                else //create
                                {
                                    RestSharp.RestResponse res_percorso_create = await LiveRALMETEC.LiveVelmetra.create_race_route(
                                                globals.live_token,
                                                gara.id_gara_live,
                                                p.lunghezza,
                                                p.num_giri,
                                                p.descrizione);
                                    if (res_percorso_create != null)
                                    {
                                        if (res_percorso_create.StatusCode == HttpStatusCode.OK)
                                        {
                                            JObject result = JObject.Parse(res_percorso_create.Content);
                                            // The new live route id arrives as a string and is
                                            // stored in percorsi.id_percorso_live with the Numeric
                                            // type hint.
                                            string id_percorso_live = (string)result["new_race_route_id"];
                                            await db_ralmetec.UpdateRecordAsync("public.percorsi", p.id, "id_percorso_live", id_percorso_live, "Numeric");


                                        }
                                        else if (res_percorso_create.StatusCode == System.Net.HttpStatusCode.Unauthorized || res_percorso_create.StatusCode == System.Net.HttpStatusCode.Forbidden)
                                        {
                                            try
                                            {
                                                JObject result = JObject.Parse(res_percorso_create.Content);
                                                error_msg += Environment.NewLine + (string)result["message"];
                                            }
                                            catch (Exception ex)
                                            {
                                                globals.log.Error("percorso create json response Unauthorized: " + ex.Message);
                                            }
                                        }
                                        else if (res_percorso_create.StatusCode == (System.Net.HttpStatusCode)422)
                                        {

                                            try
                                            {
                                                JObject result = JObject.Parse(res_percorso_create.Content);
                                                error_msg += Environment.NewLine + (string)result["message"] + Environment.NewLine + (string)result["errors"];
                                            }
                                            catch (Exception ex)
                                            {
                                                globals.log.Error("percorso create json response UnprocessableEntity: " + ex.Message);
                                            }

                                        }
                                    }
                                }
                            }


                        }
                        // One progress step per race, after its routes are done. The increment is
                        // sent back to the UI thread through Invoke.
                        await Task.Run(() =>
                        {
                            // Invoke the progress bar to change its value
                            progressBar1.Invoke(new Action(() => {
                                progressBar1.Value++;
                            }));
                        });
                    }
                dgGare.Enabled = true;
                progressBar1.Visible = false;
                // Reloads so new live ids and links appear, without waiting for the query. The
                // summary boxes below may show before the grid is refreshed.
                FillDataset();
                // Each kind of outcome gets its own box, shown only when its count or message is
                // not empty.
                if (counter_create > 0)
                            MessageBoxAdv.Show(string.Format(Properties.resource.creazione_gare_ok_msg, counter_create), Properties.resource.crea_aggiorna_gare_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (counter_update > 0)
                            MessageBoxAdv.Show(string.Format(Properties.resource.aggiornamento_gare_ok_msg, counter_update), Properties.resource.crea_aggiorna_gare_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (error_msg != "")
                            MessageBoxAdv.Show(Properties.resource.update_create_race_error_msg + error_msg, Properties.resource.crea_aggiorna_gare_int, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                else
                {
                    // Shown when the button is pressed with nothing selected.
                    MessageBoxAdv.Show(Properties.resource.seleziona_almeno_una_gara_msg, Properties.resource.seleziona_almeno_una_gara_int, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
        }

        /// <summary>
        /// Sets up or tears down the shared progress bar. Starting sets the range to 0 through
        /// num_items, resets the value and disables the whole form. Stopping enables the form again
        /// and hides the bar, but leaves its value as it was.
        /// </summary>
        private void ProgressBarManager(bool start, int num_items)
        {
            if (start)
            {
                progressBar1.Minimum = 0;
                progressBar1.Maximum = num_items; // Imposta il valore massimo della progress bar come il numero di righe
                progressBar1.Step = 1;
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
                progressBar1.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Shows the wait form over this invisible window, builds and fills the grid, then closes
        /// the wait form and makes this form visible again.
        /// </summary>
        private async void race_list_Load(object sender, EventArgs e)
        {
            waitForm = new wait_form();
            waitForm.Show(this);
            await CreateDatagrid();
            waitForm.Close();
            // Undoes the Opacity = 0 set in the constructor, so the user first sees the form with
            // its data already bound.
            Opacity = 100;
        }

        /// <summary>
        /// After confirmation, clears every live link of each selected race in the local database
        /// only. It zeroes live ids and the order number in public.iscrizioni, live ids in
        /// public.categorie and public.percorsi, and the live id and the three links in
        /// public.gare. The form is disabled meanwhile and enabled again in finally.
        /// </summary>
        private async void bUnlinkLive_Click(object sender, EventArgs e)
        {
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
            if (MessageBoxAdv.Show(Properties.resource.msg_scollega_live, Properties.resource.int_scollega_live, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Confirmation comes before the selection check, so with nothing selected the user
                // is asked and then nothing happens.
                if (dgGare.SelectedItems.Count > 0)
                {
                    try
                    {
                        progressBar1.Minimum = 0;
                        progressBar1.Maximum = dgGare.SelectedItems.Count; // Imposta il valore massimo della progress bar come il numero di righe
                        progressBar1.Step = 1;
                        progressBar1.Value = 0;
                        progressBar1.Visible = true;
                        this.Enabled = false;
                        foreach (var race in dgGare.SelectedItems)
                        {
                            gare gara = race as gare;
                            if (gara != null)
                            {
                                // Each table is updated by its link to the race: id_gara for the
                                // child tables and id for public.gare.
                                Dictionary<string, object> where_cond_iscrizioni = new Dictionary<string, object>();
                                where_cond_iscrizioni["id_gara"] = gara.id;
                                Dictionary<string, object> field_update_iscrizioni = new Dictionary<string, object>();
                                // numero_ordine is reset together with the live ids of each
                                // registration.
                                field_update_iscrizioni["id_iscrizione_live"] = 0;
                                field_update_iscrizioni["id_user_live"] = 0;
                                field_update_iscrizioni["numero_ordine"] = 0;
                                Dictionary<string, object> where_cond_categorie = new Dictionary<string, object>();
                                where_cond_categorie["id_gara"] = gara.id;
                                Dictionary<string, object> field_update_categorie = new Dictionary<string, object>();
                                field_update_categorie["id_gara_live"] = 0;
                                field_update_categorie["id_categoria_live"] = 0;
                                Dictionary<string, object> where_cond_gare = new Dictionary<string, object>();
                                where_cond_gare["id"] = gara.id;
                                Dictionary<string, object> field_update_gare = new Dictionary<string, object>();
                                field_update_gare["id_gara_live"] = 0;
                                // Links are set to empty strings, which dgGare_QueryCellStyle
                                // treats as no link and leaves blank.
                                field_update_gare["live_link_edit"] = "";
                                field_update_gare["live_link_public"] = "";
                                field_update_gare["live_link_risultati"] = "";
                                Dictionary<string, object> where_cond_percorsi = new Dictionary<string, object>();
                                where_cond_percorsi["id_gara"] = gara.id;
                                Dictionary<string, object> field_update_percorsi = new Dictionary<string, object>();
                                field_update_percorsi["id_percorso_live"] = 0;
                                // The four updates run in sequence for each race. An exception
                                // stops the whole batch, and races already processed stay
                                // unlinked.
                                await db_ralmetec.UpdateRecordsMultiWhereAsync("public.iscrizioni", where_cond_iscrizioni, field_update_iscrizioni);
                                await db_ralmetec.UpdateRecordsMultiWhereAsync("public.categorie", where_cond_categorie, field_update_categorie);
                                await db_ralmetec.UpdateRecordsMultiWhereAsync("public.gare", where_cond_gare, field_update_gare);
                                await db_ralmetec.UpdateRecordsMultiWhereAsync("public.percorsi", where_cond_percorsi, field_update_percorsi);
                                await Task.Run(() =>
                                {
                                    // Invoke the progress bar to change its value
                                    progressBar1.Invoke(new Action(() => {
                                        progressBar1.Value++;

                                    }));
                                });
                            }

                        }
                        // Reload starts only after every selected race is processed, and it is not
                        // awaited before finally runs.
                        FillDataset();
                    }
                    catch (Exception ex)
                    {
                        globals.log.Error("Unlink live races: " + ex.Message);
                    }
                    finally
                    {
                        this.Enabled = true;
                        progressBar1.Visible = false;
                    }

                }

            }
        }

        /// <summary>
        /// Detaches the reload handler from the live race list, so closing that window later does
        /// not reload this form. Then it closes the wait form, ignoring errors when it is already
        /// closed or disposed.
        /// </summary>
        private void race_list_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (childFormLiveRace != null)
            {
                childFormLiveRace.FormClosing -= Live_list_FormClosing;
                childFormLiveRace = null;
            }

            try { 
                waitForm.Close();
            }
            catch { }
        }

        /// <summary>
        /// Lets the user pick a JSON backup and imports it as a race through GaraBackupManager. On
        /// success the list reloads. On failure the manager's error message is shown.
        /// </summary>
        private void bImportFromFile_Click(object sender, EventArgs e)
        {
            // Mostra la finestra di dialogo per aprire il file
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "JSON files (*.json)|*.json";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {

                // Istanza del GaraBackupManager
                GaraBackupManager backupManager = new GaraBackupManager(CyleRel.classes.globals.StringaConnessione);
                // Esegui l'importazione della gara
                GaraBackupManager.OperationResult result = backupManager.ImportaGara(openFileDialog.FileName);

                // Controlla il risultato
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                if (result.Success)
                {
                    MessageBoxAdv.Show(Properties.resource.msg_file_importato_correttamente, Properties.resource.importa, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloads only after a successful import, so the new race appears under the
                    // current filter if its date matches.
                    FillDataset();
                }
                else
                {
                    // The failure message is shown with the information icon, not the error icon.
                    MessageBoxAdv.Show(result.ErrorMessage, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }
    }
}
