/*
 * Shows the team table in a Syncfusion SfDataGrid and keeps it in step with the database: a new
 * grid row is inserted at once to get its id, each finished cell edit is written back by column,
 * and deletes remove either the selected rows or the whole table. The constructor builds the
 * controls, sets the tooltips, fills the header translations and then loads the grid
 * asynchronously. FillDataset is the shared reload path after a failed insert, a finished import
 * and a delete, and it also refreshes the record counter. Import reads a headerless CSV file into
 * dynamic records and hands them to the csv_excel_import dialog, whose closing triggers a reload.
 * Export writes the grid's current view to a delimited file, limited to the Team properties listed
 * in dic_columns_team_db.
 */
using CsvHelper.Configuration;
using CsvHelper.Configuration.Attributes;
using CsvHelper;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Linq;
using Syncfusion.Data;
using static CyleRel.classes.globals;
using static CyleRel.classes.db_ralmetec;
using Syncfusion.WinForms.DataGrid.Events;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using Syncfusion.WinForms.DataGrid.Interactivity;
using FontAwesome.Sharp;
using CyleRel.classes;

namespace CyleRel.forms
{
    public class tes_team : Form
    {
        // variables
        // dataset
        private BindingList<Team> bTeam;
        /// <summary>
        /// Maps Team property names to translated labels and is read only by the CSV export header,
        /// so its keys must match the property names allowed by dic_columns_team_db for a column to
        /// get a header label.
        /// </summary>
        Dictionary<string, string> columnHeaders = new Dictionary<string, string>();

        /// <summary>
        /// Owns toolTip1, which is created with this container in InitializeComponent and released
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public tes_team()
        {
            // Must run first, because Traduci and CreateDatagrid use the controls it creates.
            InitializeComponent();
            Traduci();
            // filla le traduzioni per i titoli delle colonne
            CreaColumnTranslation();
            //create table
            CreateDatagrid();
        }

        // traduce i tooltip dei pulsanti
        private void Traduci()
        {
            toolTip1.SetToolTip(bDeselectAll, Properties.resource.tes_anagrafica_rimuovi_selezioni);
            toolTip1.SetToolTip(bImportCsv, Properties.resource.tes_anagrafica_importa_csv);
            toolTip1.SetToolTip(bDeleteData, Properties.resource.tes_anagrafica_cancella_tutti_dati);
            toolTip1.SetToolTip(bDownloadCsv, Properties.resource.tes_anagrafica_esporta_csv);
        }

        // crea la traduzione delle colonne
        private void CreaColumnTranslation()
        {
            // id is always identity
            columnHeaders.Add("id", "ID");
            // dynamic
            columnHeaders.Add("ente", Properties.resource.tes_anagrafica_ente);
            columnHeaders.Add("codice_team", Properties.resource.tes_anagrafica_codice_team);
            columnHeaders.Add("nome_team", Properties.resource.tes_anagrafica_nome_team);
        }

        //function create datagrid
        private async void CreateDatagrid()
        {
            bTeam = new BindingList<Team>();
            // CreateDatagrid is async void, so the constructor returns at this await; everything
            // below runs later on the UI thread, once the query has finished.
            bTeam = await SelectDatasetTeam();
            DGTeam.DataSource = bTeam;

            // With the columns cleared and AutoGenerateColumns off, the grid shows only the
            // columns added below, each bound by MappingName to a Team property of the same name.
            this.DGTeam.Columns.Clear();

            // Enable editing and filtering
            this.DGTeam.AllowEditing = true;
            this.DGTeam.AllowFiltering = true;
            this.DGTeam.AutoGenerateColumns = false;
            this.DGTeam.AllowResizingColumns = true;
            this.DGTeam.ShowRowHeader = false;

            // SmartFit with AllCells sizes each column to fit both its header and its cell
            // contents.
            this.DGTeam.AutoSizeController.AutoSizeCalculationMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeCalculationMode.SmartFit;
            this.DGTeam.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCells;

            // Extended selection lets several rows be selected at once, which bDeleteData_Click
            // relies on to delete more than one row.
            DGTeam.SelectionMode = GridSelectionMode.Extended;
            DGTeam.EditMode = EditMode.SingleClick;
            // Puts the add-new row at the top; starting to type in it raises AddNewRowInitiating,
            // which is handled below.
            DGTeam.AddNewRowPosition = RowPosition.Top;
            // The checkbox selector column adds a checkbox to each row and one on the header, and
            // checking them changes SelectedItems; its MappingName is not a Team property.
            DGTeam.Columns.Add(new GridCheckBoxSelectorColumn { MappingName = "SelectorColumn", HeaderText = string.Empty, AllowCheckBoxOnHeader = true, Width = 34, CheckBoxSize = new Size(14, 14) });

            // The id is assigned by the database and set back on the row after insert, so it is
            // read-only here.
            DGTeam.Columns.Add(new GridTextColumn
            {
                MappingName = "id",
                HeaderText = "ID",
                AllowEditing = false,
            });

            // create columns from Team class
            DGTeam.Columns.Add(new GridTextColumn
            {
                MappingName = "ente",
                HeaderText = Properties.resource.tes_anagrafica_ente,
                AllowEditing = true,
            });

            DGTeam.Columns.Add(new GridTextColumn
            {
                MappingName = "codice_team",
                HeaderText = Properties.resource.tes_anagrafica_codice_team,
                AllowEditing = true,
            });

            DGTeam.Columns.Add(new GridTextColumn
            {
                MappingName = "nome_team",
                HeaderText = Properties.resource.tes_anagrafica_nome_team,
                AllowEditing = true,
            });

            // Sorting by id ascending places newly inserted rows, which get the highest id, after
            // the loaded ones.
            DGTeam.SortColumnDescriptions.Add(new SortColumnDescription { SortDirection = ListSortDirection.Ascending, ColumnName = "id" });

            // Subscribed here, after the data is bound, rather than in InitializeComponent like
            // the other grid events.
            DGTeam.AddNewRowInitiating += DGTeam_AddNewRowInitiating!;

            // At load time there is no filter yet, so the counter shows the full row count.
            AggiornaContatore(bTeam.Count);
        }

        // add new row initialize event
        private async void DGTeam_AddNewRowInitiating(object sender, AddNewRowInitiatingEventArgs e)
        {
            // Inserts the new Team as soon as the row is started, so that later edits to it arrive
            // through DGTeam_CurrentCellEndEdit with a real id to update.
            try
            {
                int id_new = 0;
                // The string fields are set to empty so the insert does not send nulls; varie is
                // set too, even though it has no grid column.
                var data = e.NewObject as Team;
                // field string not null must be initialized
                data!.ente = "";
                data!.varie = "";
                data!.nome_team = "";
                data!.codice_team = "";

                // insert async and return id
                id_new = await InsertAsyncReturnId<Team>("public.team", data);
                // InsertAsyncReturnId logs a failed insert and returns -1.
                if (id_new < 0)
                    throw new Exception(Properties.resource.errore);
                // update local dataset with right id
                data.id = id_new;
            }
            catch (Exception ex)
            {
                // On any failure the row may already be in the grid without a database id, so the
                // catch reloads the grid from the database.
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Office2016Colorful;
                MessageBoxAdv.Show(ex.Message, "Error insert", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // reload from database so the unsaved row does not remain
                FillDataset();
            }
        }

        // refill dataset
        private async void FillDataset()
        {
            // Also async void, so callers continue before the reload has finished; the counter is
            // updated only once the new list is bound.
            bTeam = new BindingList<Team>();
            bTeam = await SelectDatasetTeam();

            // Rebinding to a new list replaces every row, which also drops rows that were added
            // locally but never saved.
            DGTeam.DataSource = bTeam;

            DGTeam.Refresh();

            AggiornaContatore(bTeam.Count);
        }

        // import fie
        private void bImportCsv_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "CSV files (*.csv)|*.csv"; // Filter for CSV files

            // A cancelled dialog does nothing; errors from reading the file are caught below and
            // shown in a message box.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // get fields
                    List<object> records = ReadCsvFile(openFileDialog.FileName);
                    // check record found
                    if (records.Any())
                    {
                        // ImportCsvType.team tells the import dialog which table the dynamic
                        // records belong to.
                        csv_excel_import form_import = new csv_excel_import(ImportCsvType.team, records);
                        // get record from other form opened
                        form_import.FormClosing += new FormClosingEventHandler(Form_import_FormClosing);
                        // Modal: this call blocks until the import dialog closes, and its
                        // FormClosing handler has already reloaded the grid by then.
                        form_import.ShowDialog();
                    }
                    else
                    {
                        // style theme messagebox
                        MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Office2016Colorful;
                        MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_no_data, Properties.resource.tes_anagrafica_int_no_data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Office2016Colorful;
                    MessageBoxAdv.Show(ex.Message, "Error import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // props dismiss form from async form
        private void Form_import_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs whenever the import dialog closes, however it is closed, and reports the
            // dialog's imported count before the grid is reloaded.
            var frm = (csv_excel_import)sender;
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Office2016Colorful;
            MessageBoxAdv.Show(Properties.resource.csv_excel_import_record_inseriti_msg + ' ' + frm.imported.ToString(), Properties.resource.csv_excel_import_record_inseriti_int, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // refresh grid
            FillDataset();
        }

        // read csv from import
        private List<object> ReadCsvFile(string fileName)
        {
            try
            {
                // suggest separator
                char sep_csv = CyleRel.classes.globals.GetCsvDelimiter(fileName);

                // Uses the delimiter guessed from the file, invariant culture and UTF-8; since
                // HasHeaderRecord is set to false, the first line is read as data like every other
                // line.
                var config = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    Delimiter = sep_csv.ToString(),
                    Encoding = Encoding.UTF8
                };

                // no headers in csv file
                config.HasHeaderRecord = false;

                using (var reader = new StreamReader(fileName))
                using (var csv = new CsvReader(reader, config))
                {
                    // create dynamic records from csv
                    var records = csv.GetRecords<dynamic>().ToList();
                    // GetRecords is lazy, so the ToList above reads the whole file while the
                    // reader is still open; the records are then copied into a List of object for
                    // the import dialog.
                    List<object> collectionCSV = new List<object>(records);
                    return collectionCSV;
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack; bImportCsv_Click shows the message to the
                // user.
                throw;
            }
        }

        // download csv from database
        private void bDownloadCsv_Click(object sender, EventArgs e)
        {
            // open file dialog
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The suggested file name is teams_ followed by the current date formatted as
            // yyyy-MM-dd.
            saveFileDialog.FileName = "teams_" + DateTime.Now.ToString("yyyy-MM-dd");
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.Filter = "CSV Files(*.csv)|*.csv";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // get the path of specified file
                using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName))
                {
                    // write header columns
                    var rows = DGTeam.View.Records;

                    // View.Records holds only the rows that pass the active filters, so the export
                    // follows what the grid shows; the header line is written only when there is
                    // at least one row.
                    if (rows.Count > 0)
                    {
                        var data = rows[0].Data as Team;
                        Type type = data!.GetType();
                        PropertyInfo[] properties = type.GetProperties();
                        // The header and row loops apply the same dic_columns_team_db filter to
                        // the same Team type, so labels and values line up column by column.
                        string fieldData = "";

                        // write header
                        foreach (var item in properties.Where(p => dic_columns_team_db.ContainsKey(p.Name)))
                        {
                            try
                            {
                                // header label from translations
                                string label = columnHeaders[item.Name.ToString()];
                                // Every label is followed by the separator, so the line ends with
                                // one; for example, two labels A and B with separator ; give A;B;
                                // on the header line.
                                fieldData = fieldData + label + Properties.Settings.Default.csv_separator;
                            }
                            catch { }
                        }

                        // write row
                        sw.Write(fieldData);
                        // new row
                        sw.WriteLine();
                    }

                    // rows values
                    rows = DGTeam.View.Records;

                    foreach (var itemRow in rows)
                    {
                        var data = itemRow.Data as Team;
                        if (data != null)
                        {
                            try
                            {
                                Type type = data.GetType();
                                PropertyInfo[] properties = type.GetProperties();
                                String fieldData = "";
                                // Same trailing-separator layout as the header; a null property
                                // value reaches CampoCsv as null, and a row that throws is skipped
                                // without a message.
                                foreach (var item in properties.Where(p => dic_columns_team_db.ContainsKey(p.Name)))
                                {
                                    // get value from Team object
                                    // values containing the separator, quotes or line breaks are written quoted
                                    var value = CampoCsv(item.GetValue(data!)?.ToString(), Properties.Settings.Default.csv_separator);
                                    // build delimited field
                                    fieldData = fieldData + value + Properties.Settings.Default.csv_separator;
                                }

                                // write row
                                sw.Write(fieldData);
                                // new row
                                sw.WriteLine();

                            }
                            catch { }
                        }
                    }

                    // style theme messagebox
                    MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Office2016Colorful;
                    // Shown after the file is closed and written, even when there were no rows to
                    // export.
                    MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_export, Properties.resource.tes_anagrafica_int_export, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        // set number of record filtered
        private void AggiornaContatore(int index)
        {
            // The counter may be updated from code that resumes after an await; BeginInvoke queues
            // the update on the UI thread without waiting for it.
            if (lblCount.InvokeRequired)
            {
                lblCount.BeginInvoke(new MethodInvoker(delegate
                {
                    lblCount.Text = index.ToString();
                }));
            }
            else
            {
                lblCount.Text = index.ToString();
            }
        }
        /// <summary>
        /// After a filter change the view holds only the matching rows, so the counter shows the
        /// filtered count, and the reset button is shown so the filter can be cleared.
        /// </summary>
        private void DataGridTesseramenti_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            ///show filter value
            int indice = DGTeam.View.Records.Count;

            AggiornaContatore(indice);
            bDeselectAll.Visible = true;
        }

        // cancella dati dalla grid e dal database
        private async void bDeleteData_Click(object sender, EventArgs e)
        {
            // if no row is selected we'll delete all records
            var selectedRows = DGTeam.SelectedItems;

            string msg = Properties.resource.tes_anagrafica_msg_delete_selected;
            // With no row selected the same button deletes every row, so the confirmation text is
            // switched to the delete-all message.
            if (selectedRows.Count == 0)
            {
                msg = Properties.resource.tes_anagrafica_msg_delete_all;
            }

            // style theme messagebox
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Office2016Colorful;
            // show confirm delete
            DialogResult dialogResult = MessageBoxAdv.Show(msg, Properties.resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // Selected rows are deleted one by one by id, each awaited in turn; with no
                // selection the whole table is emptied and its id serial reset, so new rows number
                // again from the start.
                if (selectedRows.Count !=0)
                {
                    // Delete the selected rows
                    foreach (var selectedRow in selectedRows)
                    {
                        // Get the row data
                        var rowData = (Team)selectedRow;

                        // get record id
                        int fieldValue = (int)rowData.id;

                        // Use the fieldValue in your DeleteData method
                        await DeleteRecords("public.team", fieldValue);
                    }
                }
                else
                {
                    // delete all rows
                    await DeleteRecords("public.team", null);
                    // reset identity id
                    await ResetSerialValueAsync("public.team", "id");
                }

                // refill dataset
                FillDataset();
            }
        }

        // only for toggle deselect button visible
        private void DataGridTesseramenti_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The button is shown when at least one row is selected and hidden when the selection
            // is empty.
            if (DGTeam.SelectedItems.Count != 0)
            {
                bDeselectAll.Visible = true;
            }
            else
            {
                bDeselectAll.Visible = false;
            }
        }

        // deselect all rows
        private void bDeselectAll_Click(object sender, EventArgs e)
        {
            // bDeselectAll resets both selection and filters, so after it the view again holds
            // every row.
            DGTeam.ClearSelection();
            DGTeam.ClearFilters();
            bDeselectAll.Visible = false;
        }

        /// <summary>
        /// button events UI
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            // Shared press feedback for the icon buttons; bDeleteData gets its own pressed color
            // because its resting icon color is orange, not white.
            IconButton? button = sender as IconButton;
            // check cast ok
            if (button != null)
            {
                // check the name before change colors
                if (button.Name == "bDeleteData")
                {
                    button.IconColor = Color.FromArgb(255, 150, 70);
                }
                else
                {
                    button.IconColor = CyleRel.classes.globals.ralmetec_highlight_orange_color;
                }
            }
        }

        private void button_MouseHover(object sender, EventArgs e)
        {
            // bDeleteData is not wired to hover or leave, so its orange icon is never replaced by
            // the hover color or by WhiteSmoke.
            IconButton? button = sender as IconButton;
            if (button != null)
            {
                button.IconColor = CyleRel.classes.globals.ralmetec_orange_light_color;
            }
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
            IconButton? button = sender as IconButton;
            if (button != null)
            {
                button.IconColor = Color.WhiteSmoke;
            }
        }

        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            // On release bDeleteData goes back to the highlight color, and the other buttons to
            // the WhiteSmoke they use when idle.
            IconButton? button = sender as IconButton;
            if (button != null)
            {
                // check the name before change colors
                if (button.Name == "bDeleteData")
                {
                    button.IconColor = CyleRel.classes.globals.ralmetec_highlight_orange_color;
                }
                else
                {
                    button.IconColor = Color.WhiteSmoke;
                }
            }
        }

        /// <summary>
        /// after edit data update database
        /// https://help.syncfusion.com/windowsforms/datagrid/data-manipulation#change-tracking
        /// </summary>
        private async void DGTeam_CurrentCellEndEdit(object sender, CurrentCellEndEditEventArgs e)
        {
            try
            {
                // Maps the edited grid row back to its Team record; the id is read by reflection
                // and, for a newly added row, comes from DGTeam_AddNewRowInitiating.
                var record = DGTeam.GetRecordAtRowIndex(e.DataRow!.RowIndex);
                if (record != null)
                {
                    // record id
                    int recordId = (int)record.GetType().GetProperty("id")!.GetValue(record)!;
                    // gets the column name
                    string columnName = DGTeam.Columns[e.DataColumn!.ColumnIndex].HeaderText;
                    // campo è l'equivalente del campo della tabella in DB
                    string field_db = DGTeam.Columns[e.DataColumn.ColumnIndex].MappingName;
                    // gets the current cell value
                    CurrentCellManager currentCell = DGTeam.CurrentCell;
                    // The column's MappingName is used as the database column name, so grid column
                    // mapping names must match the team table's columns; CellType is passed along
                    // with the value to UpdateRecordAsync.
                    string type = currentCell.Column.CellType;
                    // Reads the value from the cell's editor control as the edit ends, so this is
                    // the value the user typed.
                    object currValue = currentCell.CellRenderer.GetControlValue();
                    // update dato
                    string db_table = "public.team";
                    // Any error is shown to the user, and the grid keeps the edited value even if
                    // the database was not updated.
                    await UpdateRecordAsync(db_table, recordId, field_db, currValue, type);
                }
            }
            catch (Exception ex)
            {
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Office2016Colorful;
                MessageBoxAdv.Show(ex.Message, "Error update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the grid's edit, selection and filter events
        /// and the buttons' click and color handlers; bDeleteData gets only press and release
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.DGTeam = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.bDeselectAll = new FontAwesome.Sharp.IconButton();
            this.dataPager = new Syncfusion.WinForms.DataPager.SfDataPager();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.bImportCsv = new FontAwesome.Sharp.IconButton();
            this.bDeleteData = new FontAwesome.Sharp.IconButton();
            this.bDownloadCsv = new FontAwesome.Sharp.IconButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGTeam)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.DGTeam);
            this.panel1.Controls.Add(this.bDeselectAll);
            this.panel1.Controls.Add(this.dataPager);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblCount);
            this.panel1.Controls.Add(this.bImportCsv);
            this.panel1.Controls.Add(this.bDeleteData);
            this.panel1.Controls.Add(this.bDownloadCsv);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(825, 447);
            this.panel1.TabIndex = 0;
            // 
            // DGTeam
            // 
            this.DGTeam.AccessibleName = "Table";
            this.DGTeam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGTeam.Location = new System.Drawing.Point(0, 37);
            this.DGTeam.Name = "DGTeam";
            this.DGTeam.Size = new System.Drawing.Size(825, 362);
            this.DGTeam.Style.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.DGTeam.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DGTeam.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DGTeam.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DGTeam.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            this.DGTeam.Style.HeaderStyle.FilterIconColor = System.Drawing.Color.White;
            this.DGTeam.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb(80, 120, 140);
            this.DGTeam.Style.HeaderStyle.HoverFilterIconColor = System.Drawing.Color.White;
            this.DGTeam.Style.HeaderStyle.HoverSortIconColor = System.Drawing.Color.White;
            this.DGTeam.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            this.DGTeam.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb(90, 130, 150);
            this.DGTeam.Style.HeaderStyle.PressedFilterIconColor = System.Drawing.Color.White;
            this.DGTeam.Style.HeaderStyle.PressedSortIconColor = System.Drawing.Color.White;
            this.DGTeam.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            this.DGTeam.Style.HeaderStyle.SortIconColor = System.Drawing.Color.White;
            this.DGTeam.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            this.DGTeam.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.DGTeam.TabIndex = 13;
            this.DGTeam.Text = "sfDataGrid1";
            this.DGTeam.CurrentCellEndEdit += new Syncfusion.WinForms.DataGrid.Events.CurrentCellEndEditEventHandler(this.DGTeam_CurrentCellEndEdit);
            this.DGTeam.SelectionChanged += this.DataGridTesseramenti_SelectionChanged;
            this.DGTeam.FilterChanged += this.DataGridTesseramenti_FilterChanged;
            // 
            // bDeselectAll
            // 
            this.bDeselectAll.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeselectAll.FlatAppearance.BorderSize = 0;
            this.bDeselectAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bDeselectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bDeselectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDeselectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDeselectAll.ForeColor = System.Drawing.Color.White;
            this.bDeselectAll.IconChar = FontAwesome.Sharp.IconChar.FilterCircleXmark;
            this.bDeselectAll.IconColor = System.Drawing.Color.White;
            this.bDeselectAll.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bDeselectAll.IconSize = 30;
            this.bDeselectAll.Location = new System.Drawing.Point(6, 5);
            this.bDeselectAll.Name = "bDeselectAll";
            this.bDeselectAll.Size = new System.Drawing.Size(35, 35);
            this.bDeselectAll.TabIndex = 12;
            this.bDeselectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDeselectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bDeselectAll, Properties.resource.tes_anagrafica_rimuovi_selezioni);
            this.bDeselectAll.UseVisualStyleBackColor = false;
            this.bDeselectAll.Visible = false;
            this.bDeselectAll.Click += new System.EventHandler(this.bDeselectAll_Click);
            this.bDeselectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.bDeselectAll.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.bDeselectAll.MouseHover += new System.EventHandler(this.button_MouseHover);
            this.bDeselectAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // dataPager
            // 
            this.dataPager.AccessibleName = "DataPager";
            this.dataPager.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.dataPager.CanOverrideStyle = true;
            this.dataPager.Location = new System.Drawing.Point(172, 355);
            this.dataPager.Name = "dataPager";
            this.dataPager.Size = new System.Drawing.Size(480, 36);
            this.dataPager.TabIndex = 11;
            this.dataPager.Text = "sfDataPager1";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.label1.Location = new System.Drawing.Point(6, 409);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 23);
            this.label1.TabIndex = 10;
            this.label1.Text = "#";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblCount.ForeColor = System.Drawing.Color.White;
            this.lblCount.Location = new System.Drawing.Point(35, 409);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(155, 23);
            this.lblCount.TabIndex = 9;
            this.lblCount.Text = "0";
            // 
            // bImportCsv
            // 
            this.bImportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bImportCsv.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bImportCsv.FlatAppearance.BorderSize = 0;
            this.bImportCsv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bImportCsv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bImportCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bImportCsv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bImportCsv.ForeColor = System.Drawing.Color.White;
            this.bImportCsv.IconChar = FontAwesome.Sharp.IconChar.FileArrowUp;
            this.bImportCsv.IconColor = System.Drawing.Color.White;
            this.bImportCsv.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bImportCsv.IconSize = 30;
            this.bImportCsv.Location = new System.Drawing.Point(671, 409);
            this.bImportCsv.Name = "bImportCsv";
            this.bImportCsv.Size = new System.Drawing.Size(35, 35);
            this.bImportCsv.TabIndex = 8;
            this.bImportCsv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bImportCsv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bImportCsv, Properties.resource.tes_anagrafica_importa_csv);
            this.bImportCsv.UseVisualStyleBackColor = false;
            this.bImportCsv.Click += new System.EventHandler(this.bImportCsv_Click);
            this.bImportCsv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.bImportCsv.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.bImportCsv.MouseHover += new System.EventHandler(this.button_MouseHover);
            this.bImportCsv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // bDeleteData
            // 
            this.bDeleteData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDeleteData.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDeleteData.FlatAppearance.BorderSize = 0;
            this.bDeleteData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bDeleteData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bDeleteData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDeleteData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDeleteData.ForeColor = System.Drawing.Color.White;
            this.bDeleteData.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            this.bDeleteData.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bDeleteData.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bDeleteData.IconSize = 30;
            this.bDeleteData.Location = new System.Drawing.Point(779, 409);
            this.bDeleteData.Name = "bDeleteData";
            this.bDeleteData.Size = new System.Drawing.Size(35, 35);
            this.bDeleteData.TabIndex = 6;
            this.bDeleteData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDeleteData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bDeleteData, Properties.resource.tes_anagrafica_cancella_tutti_dati);
            this.bDeleteData.UseVisualStyleBackColor = false;
            this.bDeleteData.Click += new System.EventHandler(this.bDeleteData_Click);
            this.bDeleteData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.bDeleteData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // bDownloadCsv
            // 
            this.bDownloadCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDownloadCsv.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.bDownloadCsv.FlatAppearance.BorderSize = 0;
            this.bDownloadCsv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bDownloadCsv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bDownloadCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDownloadCsv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bDownloadCsv.ForeColor = System.Drawing.Color.White;
            this.bDownloadCsv.IconChar = FontAwesome.Sharp.IconChar.FileCsv;
            this.bDownloadCsv.IconColor = System.Drawing.Color.WhiteSmoke;
            this.bDownloadCsv.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bDownloadCsv.IconSize = 30;
            this.bDownloadCsv.Location = new System.Drawing.Point(725, 409);
            this.bDownloadCsv.Name = "bDownloadCsv";
            this.bDownloadCsv.Size = new System.Drawing.Size(35, 35);
            this.bDownloadCsv.TabIndex = 5;
            this.bDownloadCsv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDownloadCsv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bDownloadCsv, Properties.resource.tes_anagrafica_esporta_csv);
            this.bDownloadCsv.UseVisualStyleBackColor = false;
            this.bDownloadCsv.Click += new System.EventHandler(this.bDownloadCsv_Click);
            this.bDownloadCsv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.bDownloadCsv.MouseLeave += new System.EventHandler(this.button_MouseLeave);
            this.bDownloadCsv.MouseHover += new System.EventHandler(this.button_MouseHover);
            this.bDownloadCsv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // tes_team
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.ClientSize = new System.Drawing.Size(845, 467);
            this.Controls.Add(this.panel1);
            this.Name = "tes_team";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "tes_anagrafica";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGTeam)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private FontAwesome.Sharp.IconButton bDeleteData;
        private FontAwesome.Sharp.IconButton bDownloadCsv;
        private FontAwesome.Sharp.IconButton bImportCsv;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCount;
        private Syncfusion.WinForms.DataPager.SfDataPager dataPager;
        private System.Windows.Forms.ToolTip toolTip1;
        private FontAwesome.Sharp.IconButton bDeselectAll;
        /// <summary>
        /// Its DataSource is replaced on every reload, and its View.Records drives the counter, the
        /// filter count and the CSV export.
        /// </summary>
        private Syncfusion.WinForms.DataGrid.SfDataGrid DGTeam;

    }
}
