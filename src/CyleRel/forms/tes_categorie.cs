/*
 * A WinForms window lists, edits and deletes category rows in a Syncfusion grid. It works in one
 * of two modes: with no race given (id_gara 0) it uses the general table, and with a race it uses
 * the per-race table filtered by that race's id. The constructor fixes the mode, then
 * CreateDatagrid loads the rows, builds the columns and attaches handlers; FillDataset reloads the
 * same bound list after an import, a delete or the general-import dialog. Changes go to the
 * database as they happen: starting the add-new row inserts a default record and takes its
 * returned id, and each finished cell edit or per_eta checkbox click updates that id. CSV import
 * reads rows with CsvHelper and passes them to an import dialog, while export writes the loaded
 * list using the configured separator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Syncfusion.Data;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Interactivity;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.XlsIO;
using System.IO;
using CsvHelper;
using System.Globalization;
using static CyleRel.classes.db_ralmetec;
using System.Web;
using System.Data;
using System.Text;
using Syncfusion.WinForms.ListView.Enums;
using Syncfusion.WinForms.Input.Enums;
using FontAwesome.Sharp;
using CyleRel.classes;
using Npgsql.PostgresTypes;

namespace CyleRel.forms
{
    public class tes_categorie : Form
    {
        /// <summary>
        /// Race passed to the constructor; null selects the general mode. It is also passed on to
        /// the extra-conditions form and to the general-category selection form.
        /// </summary>
        db_ralmetec.gare GARA;
        /// <summary>
        /// 0 in general mode, otherwise the race id. Every load, insert, update and delete branches
        /// on it to choose between public.categorie_generali and public.categorie.
        /// </summary>
        int id_gara;

        /// <summary>
        /// List bound to the grid. Each reload replaces the whole object instead of changing its
        /// contents, so the grid's DataSource has to be set again after every load. Export iterates
        /// it, so it holds the last load plus any edits made in the grid.
        /// </summary>
        BindingList<categorie> bCategorie;

        private System.Windows.Forms.Panel panel1;
        private Syncfusion.WinForms.DataGrid.SfDataGrid DGCategorie;
        private FontAwesome.Sharp.IconButton bDeleteData;
        private FontAwesome.Sharp.IconButton bDownloadCsv;
        private FontAwesome.Sharp.IconButton bImportCsv;
        private Label label1;
        private Label lblCount;
        private ToolTip toolTip1;
        private IconButton bDeselectAll;
        private IconButton bAddNew;
        private IconButton bDownloadCategorie;
        private IconButton bImportDaGenerali;

        /// <summary>
        /// Sets the tooltips and the title from localized resources, overwriting what
        /// InitializeComponent set, so it must run after the designer code.
        /// </summary>
        private void Traduci()
        {
            toolTip1.SetToolTip(this.bAddNew, Properties.resource.user_add_titolo);
            toolTip1.SetToolTip(this.bDeselectAll, Properties.resource.tes_anagrafica_rimuovi_selezioni);
            toolTip1.SetToolTip(this.bImportCsv, Properties.resource.tes_anagrafica_importa_csv);
            toolTip1.SetToolTip(this.bDeleteData, Properties.resource.tes_anagrafica_cancella_tutti_dati);
            toolTip1.SetToolTip(this.bDownloadCsv, Properties.resource.tes_anagrafica_esporta_csv);
            toolTip1.SetToolTip(this.bImportDaGenerali, Properties.resource.import_da_cat_generali);
            this.Text = Properties.resource.categorie;
        }

        /// <summary>
        /// Passing no race opens the general categories; passing a race opens that race's
        /// categories and adds the race-only columns and button.
        /// </summary>
        public tes_categorie(db_ralmetec.gare gara = null)
        {
            // InitializeComponent has to come first, because Traduci and the mode setup below use
            // the controls it creates.
            InitializeComponent();
            Traduci();

            GARA = gara;
            if (GARA == null)
            {
                id_gara = 0;
            }
            else
            {
                // In race mode the button that copies general categories into this race is shown;
                // the designer leaves it hidden.
                id_gara = GARA.id;
                this.bImportDaGenerali.Visible = true;
            }

            // CreateDatagrid is async void, so the constructor returns before the rows arrive and
            // the grid is configured only after the query finishes.
            CreateDatagrid();
        }

        /// <summary>
        /// Awaits the load for the current mode, then sets grid options, builds the column list and
        /// attaches the insert and checkbox handlers. It is called once, from the constructor, so
        /// the handlers are attached only once.
        /// </summary>
        private async void CreateDatagrid()
        {
            //CATEGORIE
            bCategorie = new BindingList<categorie>();
            // The empty list created above is replaced by the awaited query result in both
            // branches.
            if (id_gara == 0)
            {
                bCategorie = await db_ralmetec.SelectDatasetCategorieGENERALI();
            }
            else
            {
                bCategorie = await db_ralmetec.SelectDatasetCategorie(id_gara);
            }


            // The button style only shows on the DetailCategory button column, which exists only
            // in race mode.
            DGCategorie.Style.ButtonStyle.BackColor = globals.ralmetec_blue;
            DGCategorie.Style.ButtonStyle.TextColor = Color.White;
            DGCategorie.Style.ButtonStyle.HoverTextColor = Color.White;
            DGCategorie.Style.ButtonStyle.HoverBackColor = Color.FromArgb(88, 114, 135);
            DGCategorie.Style.ButtonStyle.PressedTextColor = Color.White;
            DGCategorie.Style.ButtonStyle.PressedBackColor = Color.FromArgb(58, 94, 115);

            // sesso
            GridComboBoxColumn gridComboBoxSesso = new GridComboBoxColumn();
            // Stores the "valore" member of each entry in elenco_sesso_categorie in the row's
            // sesso field and shows its "traduzione" member; DropDownList allows no free text.
            gridComboBoxSesso.MappingName = "sesso";
            gridComboBoxSesso.HeaderText = Properties.resource.anagrafica_sesso;
            gridComboBoxSesso.DisplayMember = "traduzione";
            gridComboBoxSesso.ValueMember = "valore";
            gridComboBoxSesso.DropDownStyle = DropDownStyle.DropDownList;
            gridComboBoxSesso.DataSource = db_ralmetec.elenco_sesso_categorie;

            // The source is bound first, and then Columns.Clear together with AutoGenerateColumns
            // false leaves only the columns added explicitly below.
            DGCategorie.DataSource = bCategorie;
            DGCategorie.Columns.Clear();

            DGCategorie.AllowEditing = true;
            DGCategorie.AllowFiltering = true;
            DGCategorie.AutoGenerateColumns = false;
            DGCategorie.AllowResizingColumns = true;
            DGCategorie.ShowRowHeader = false;//  record nella prima colonna

            DGCategorie.AutoSizeController.AutoSizeCalculationMode = AutoSizeCalculationMode.SmartFit;
            DGCategorie.AutoSizeColumnsMode = AutoSizeColumnsMode.AllCells;

            DGCategorie.SelectionMode = GridSelectionMode.Extended;
            // Single-click editing plus an add-new row at the bottom: beginning an edit in that
            // row raises AddNewRowInitiating, which writes the new record to the database at once.
            DGCategorie.EditMode = EditMode.SingleClick;
            DGCategorie.AddNewRowPosition = RowPosition.Bottom;

            // SELECTORE
            DGCategorie.Columns.Add(new GridCheckBoxSelectorColumn()
            {
                MappingName = "SelectorColumn",
                HeaderText = string.Empty,
                AllowCheckBoxOnHeader = true,
                Width = 34,
                CheckBoxSize = new Size(14, 14)
            }); ;
            // ID
            DGCategorie.Columns.Add(new GridTextColumn() { MappingName = "id", HeaderText = "ID", AllowEditing = false });

            // Read-only LIVE column, shown only for a race; QueryCellStyle colours it when the
            // value is neither "0" nor empty.
            if (id_gara != 0)
            {
                // ID_CAT_LIVE
                DGCategorie.Columns.Add(new GridTextColumn()
                {
                    MappingName = "id_categoria_live",
                    HeaderText = "LIVE",
                    AllowEditing = false,
                    Width = 50
                });
            }



            DGCategorie.Columns.Add(new GridTextColumn() { MappingName = "ente", HeaderText = Properties.resource.tes_anagrafica_ente, AllowEditing = true });
            DGCategorie.Columns.Add(new GridTextColumn() { MappingName = "categoria", HeaderText = Properties.resource.tes_anagrafica_descrizione, AllowEditing = true });
            DGCategorie.Columns.Add(new GridCheckBoxColumn() { MappingName = "per_eta", HeaderText = Properties.resource.categoria_calcolo_per_eta, AllowEditing = true });

            // Integer-formatted year bounds; new rows start with anno_min 0 and anno_max 100.
            DGCategorie.Columns.Add(new GridNumericColumn() { MappingName = "anno_min", HeaderText = Properties.resource.tes_anagrafica_anno_min, FormatMode = FormatMode.Numeric, NumberFormatInfo = globals.numberInt, AllowEditing = true });
            DGCategorie.Columns.Add(new GridNumericColumn() { MappingName = "anno_max", HeaderText = Properties.resource.tes_anagrafica_anno_max, FormatMode = FormatMode.Numeric, NumberFormatInfo = globals.numberInt, AllowEditing = true });

            DGCategorie.Columns.Add(new GridNumericColumn() { MappingName = "anno_nascita_min", HeaderText = Properties.resource.categoria_anno_nascita_min, FormatMode = FormatMode.Numeric, NumberFormatInfo = globals.numberInt, AllowEditing = true });
            DGCategorie.Columns.Add(new GridNumericColumn() { MappingName = "anno_nascita_max", HeaderText = Properties.resource.categoria_anno_nascita_max, FormatMode = FormatMode.Numeric, NumberFormatInfo = globals.numberInt, AllowEditing = true });

            DGCategorie.Columns.Add(gridComboBoxSesso);


            // Button that opens the extra-conditions form for its row. It is race-only because
            // that form is given GARA.
            if (id_gara != 0)
            {
                // EXTRA
                DGCategorie.Columns.Add(new GridButtonColumn()
                {
                    MappingName = "DetailCategory",
                    HeaderText = "",
                    AllowDefaultButtonText = true,
                    Image = Properties.Resources.plus_solid,
                    ImageSize = new Size(15, 15),
                    TextImageRelation = TextImageRelation.TextBeforeImage,
                    DefaultButtonText = "  ",
                    AllowFiltering = false,
                    Width = 30
                });
            }


            // Rows sort by id ascending, so newly inserted rows, which get the id returned by the
            // insert, appear in id order with the others.
            DGCategorie.SortColumnDescriptions.Add(new SortColumnDescription { SortDirection = ListSortDirection.Ascending, ColumnName = "id" });

            DGCategorie.AddNewRowInitiating += new Syncfusion.WinForms.DataGrid.Events.AddNewRowInitiatingEventHandler(DGCategorie_AddNewRowInitiating);
            DGCategorie.CellCheckBoxClick += DGCategorie_CellCheckBoxClick;

            // Shows the total number of loaded rows; after a filter change the counter shows the
            // visible count instead.
            AggiornaContatore(bCategorie.Count);
        }

        /// <summary>
        /// Reloads rows for the current mode and rebinds them. Columns and sort belong to the grid,
        /// so they survive the new source. As async void it returns to its caller before the reload
        /// completes.
        /// </summary>
        private async void FillDataset()
        {
            if (id_gara == 0)
            {
                bCategorie = await db_ralmetec.SelectDatasetCategorieGENERALI();
            }
            else
            {
                bCategorie = await db_ralmetec.SelectDatasetCategorie(id_gara);
            }

            DGCategorie.DataSource = bCategorie;
            this.DGCategorie.Refresh();

            AggiornaContatore(bCategorie.Count);
        }

        private void bImportCsv_Click(object sender, EventArgs e)
        {
            // Only .csv files can be picked; cancelling the dialog does nothing.
            OpenFileDialog ofd_file = new OpenFileDialog();
            ofd_file.Filter = "CSV files (*.csv)|*.csv";
            if (ofd_file.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    List<object> objects = ReadCsvFile(ofd_file.FileName);
                    // An empty file produces a warning and no import dialog.
                    if (objects.Any())
                    {
                        csv_excel_import form;
                        // The import type sent to the dialog follows the mode, and id_gara is
                        // passed along with it.
                        if (id_gara == 0)
                        {
                            form = new csv_excel_import(globals.ImportCsvType.categorie_generali, objects, id_gara);
                        }
                        else
                        {
                            form = new csv_excel_import(globals.ImportCsvType.categorie, objects, id_gara);
                        }

                        // The handler is attached before ShowDialog, so it runs when the modal
                        // dialog closes: it reports the imported count and reloads the grid.
                        form.FormClosing += new FormClosingEventHandler(Form_import_FormClosing);
                        form.ShowDialog();
                    }
                    else
                    {
                        MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.MetroDark;
                        MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_no_data, Properties.resource.tes_anagrafica_int_no_data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.MetroDark;
                    MessageBoxAdv.Show(ex.Message, "Error import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Runs however the import dialog is closed, including cancel. It shows that form's
        /// imported count and then reloads the list.
        /// </summary>
        private void Form_import_FormClosing(object? sender, FormClosingEventArgs e)
        {
            csv_excel_import frmCheck = (csv_excel_import)sender;
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.MetroDark;
            MessageBoxAdv.Show(Properties.resource.csv_excel_import_record_inseriti_msg + " " + frmCheck.imported.ToString(), Properties.resource.csv_excel_import_record_inseriti_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.FillDataset();
        }

        /// <summary>
        /// Detects the delimiter with globals.GetCsvDelimiter and reads every line as a dynamic
        /// record. HasHeaderRecord is false, so a header line in the file comes back as an ordinary
        /// record and is left to the import form. Errors are rethrown to bImportCsv_Click, which
        /// shows them.
        /// </summary>
        private List<object> ReadCsvFile(string fileName)
        {
            try
            {
                char separatore = globals.GetCsvDelimiter(fileName);
                var config = new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture) { Delimiter = separatore.ToString(), Encoding = Encoding.UTF8 };
                config.HasHeaderRecord = false;
                using (var reader = new StreamReader(fileName))
                using (var csv = new CsvReader(reader, config))
                {
                    // ToList reads the whole file before the reader and stream are disposed by the
                    // using blocks.
                    List<object> records = csv.GetRecords<dynamic>().ToList();
                    return new List<object>(records);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void bDownloadCsv_Click(object sender, EventArgs e)
        {

            // The suggested file name is "categories_" followed by the current date in yyyy-MM-dd
            // form.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog()
            {
                FileName = "categories_" + DateTime.Now.ToString("yyyy-MM-dd"),
                Filter = "CSV Files(*.csv)|*.csv",
                FilterIndex = 2
            };

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sw = new StreamWriter(saveFileDialog1.FileName))
                {
                    // Header row of localized titles. Every field, including the last one, is
                    // followed by the configured separator, so each line ends with a trailing
                    // separator. Birth-year columns come after sesso here, which differs from the
                    // grid's column order.
                    string righeCSV = Properties.resource.anagrafica_ente + Properties.Settings.Default.csv_separator + Properties.resource.categorie + Properties.Settings.Default.csv_separator + Properties.resource.categoria_calcolo_per_eta + Properties.Settings.Default.csv_separator + Properties.resource.tes_anagrafica_anno_min + Properties.Settings.Default.csv_separator + Properties.resource.tes_anagrafica_anno_max + Properties.Settings.Default.csv_separator + Properties.resource.anagrafica_sesso + Properties.Settings.Default.csv_separator + Properties.resource.categoria_anno_nascita_min + Properties.Settings.Default.csv_separator + Properties.resource.categoria_anno_nascita_max + Properties.Settings.Default.csv_separator + Environment.NewLine;
                    foreach (db_ralmetec.categorie item in bCategorie)
                    {
                        // per_eta is written through interpolation, as the bool's text form; sesso
                        // is the stored value, not its translated label.
                        righeCSV += (item.ente + Properties.Settings.Default.csv_separator + item.categoria + Properties.Settings.Default.csv_separator + $"{item.per_eta}" + Properties.Settings.Default.csv_separator + $"{item.anno_min}" + Properties.Settings.Default.csv_separator + $"{item.anno_max}" + Properties.Settings.Default.csv_separator + item.sesso + Properties.Settings.Default.csv_separator + $"{item.anno_nascita_min}" + Properties.Settings.Default.csv_separator + $"{item.anno_nascita_max}" + Properties.Settings.Default.csv_separator + Environment.NewLine);
                    }

                    // The whole text is built in memory and written once; WriteLine adds one more
                    // line break after the last row.
                    sw.Write(righeCSV);
                    sw.WriteLine();
                    MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.MetroDark;
                    MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_export, Properties.resource.tes_anagrafica_int_export, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }

        /// <summary>
        /// Writes the number to lblCount, using BeginInvoke when called off the UI thread. The
        /// parameter is a row count, not an index.
        /// </summary>
        private void AggiornaContatore(int index)
        {
            if (lblCount.InvokeRequired)
            {
                lblCount.BeginInvoke(new MethodInvoker(() =>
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
        /// After a filter change the counter shows only the records left in the view. The deselect
        /// button is shown because it also clears filters.
        /// </summary>
        private void DataGridTesseramenti_FilterChanged(object sender, Syncfusion.WinForms.DataGrid.Events.FilterChangedEventArgs e)
        {
            int totalVisibleRow = DGCategorie.View.Records.Count;
            AggiornaContatore(totalVisibleRow);

            this.bDeselectAll.Visible = true;
        }

        private async void bDeleteData_Click(object sender, EventArgs e)
        {

            // The selection is read before the confirmation prompt and used after it. Selected
            // rows are deleted one at a time by id, each call awaited before the next.
            var selectedItems = DGCategorie.SelectedItems;
            string msg = Properties.resource.tes_anagrafica_msg_delete_selected;
            // Having no selection changes what the button does: it asks to delete every row shown
            // (in general mode the whole table, then resetting the id sequence).
            if (selectedItems.Count == 0)
            {
                msg = Properties.resource.tes_anagrafica_msg_delete_all;
            }

            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.MetroDark;
            if (MessageBoxAdv.Show(msg, Properties.resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (selectedItems.Count > 0)
                {
                    foreach (var item in selectedItems)
                    {
                        // Both modes bind a BindingList<categorie>, so every selected row casts to
                        // categorie.
                        var rowData = (db_ralmetec.categorie)item;
                        int fieldValue = rowData.id;

                        if (id_gara == 0)
                        {
                            await db_ralmetec.DeleteRecords("public.categorie_generali", fieldValue);
                        }
                        else
                        {
                            await db_ralmetec.DeleteRecords("public.categorie", fieldValue);
                        }
                    }
                }
                else
                {
                    // In race mode only this race's rows are deleted, and the serial value of the
                    // shared table is left as it is.
                    if (id_gara == 0)
                    {
                        await db_ralmetec.DeleteRecords("public.categorie_generali");
                        await db_ralmetec.ResetSerialValueAsync("public.categorie_generali", "id");
                    }
                    else
                    {
                        await db_ralmetec.DeleteRecords("public.categorie", "id_gara", id_gara);
                    }
                }

                // Reloading after the deletes brings the grid and counter back in line with the
                // database.
                FillDataset();
            }

        }

        /// <summary>
        /// The deselect button is visible only while at least one row is selected.
        /// </summary>
        private void DGCategorie_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {
            if (this.DGCategorie.SelectedItems.Count > 0)
            {
                this.bDeselectAll.Visible = true;
            }
            else
            {
                this.bDeselectAll.Visible = false;
            }
        }

        /// <summary>
        /// The database row is created as soon as the add-new row starts, before the user enters
        /// anything; later edits to it are updates by id. In general mode a separate
        /// categorie_generali object with defaults is inserted and only its returned id is copied
        /// to the grid object. In race mode the grid's own object is filled with defaults and
        /// inserted, so the row shows those defaults right away.
        /// </summary>
        private async void DGCategorie_AddNewRowInitiating(object sender, Syncfusion.WinForms.DataGrid.Events.AddNewRowInitiatingEventArgs e)
        {
            try
            {
                int id_new = 0;

                if (id_gara == 0)
                {
                    var data = e.NewObject as db_ralmetec.categorie;
                    db_ralmetec.categorie_generali gen = new();
                    gen.id_categoria_live = 0;
                    gen.ente = "";
                    gen.categoria = "";
                    gen.per_eta = true;
                    gen.anno_min = 0;
                    gen.anno_max = 100;
                    gen.anno_nascita_min = 0;
                    gen.anno_nascita_max = 0;
                    gen.descrizione = "";
                    // Defaults: per_eta true, years 0 to 100, birth years 0, sesso "M".
                    gen.sesso = "M";

                    id_new = await db_ralmetec.InsertAsyncReturnId<db_ralmetec.categorie_generali>("public.categorie_generali", gen);
                    data.id = id_new;
                }
                else
                {
                    var data = e.NewObject as categorie;
                    // Linking the row to the race through id_gara puts it in this race's filtered
                    // list.
                    data.id_gara = id_gara;
                    data.id_categoria_live = 0;
                    data.ente = "";
                    data.categoria = "";
                    data.per_eta = true;
                    data.anno_min = 0;
                    data.anno_max = 100;
                    data.anno_nascita_min = 0;
                    data.anno_nascita_max = 0;
                    data.descrizione = "";
                    data.sesso = "M";

                    id_new = await db_ralmetec.InsertAsyncReturnId<db_ralmetec.categorie>("public.categorie", data);
                    data.id = id_new;
                }
                // InsertAsyncReturnId logs a failed insert and returns -1.
                if (id_new < 0)
                    throw new Exception(Properties.resource.errore);

            }
            catch (Exception ex)
            {
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.MetroDark;
                MessageBoxAdv.Show(ex.Message, "Error insert", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the filters and the selection, then hides itself until a selection or filter
        /// change shows it again.
        /// </summary>
        private void bDeselectAll_Click(object sender, EventArgs e)
        {
            this.DGCategorie.ClearFilters();
            this.DGCategorie.ClearSelection();
            this.bDeselectAll.Visible = false;
        }

        /// <summary>
        /// Saves one cell after an edit: the id is read from the row by reflection, the column's
        /// MappingName is used as the database field name, and the column's CellType goes along as
        /// the type hint. Grid mapping names therefore have to match the table's column names. The
        /// value is read from the editor control, not from the bound object.
        /// </summary>
        private async void DGCategorie_CurrentCellEndEdit(object sender, CurrentCellEndEditEventArgs e)
        {
            try
            {
                var record = SelectionHelper.GetRecordAtRowIndex(DGCategorie, e.DataRow.RowIndex);
                if (record != null)
                {
                    int recordId = (int)record.GetType().GetProperty("id").GetValue(record);

                    string columnName = this.DGCategorie.Columns[e.DataColumn.ColumnIndex].HeaderText;
                    string field_db = this.DGCategorie.Columns[e.DataColumn.ColumnIndex].MappingName;
                    var curCell = DGCategorie.CurrentCell;
                    string type = curCell.Column.CellType;
                    var currValue = curCell.CellRenderer.GetControlValue();

                    string db_table = "public.categorie";
                    // Same table choice as the other handlers: general mode writes to
                    // public.categorie_generali.
                    if (id_gara == 0)
                    {
                        db_table = "public.categorie_generali";
                    }

                    await db_ralmetec.UpdateRecordAsync(db_table, recordId, field_db, currValue, type);

                }

            }
            catch (Exception ex)
            {
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.MetroDark;
                MessageBoxAdv.Show(ex.Message, "Error update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Saves only per_eta checkbox clicks; clicks on the selector column fail the MappingName
        /// check and change nothing. Any exception is caught and no message is shown.
        /// </summary>
        private async void DGCategorie_CellCheckBoxClick(object sender, CellCheckBoxClickEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    var record = e.Record as db_ralmetec.categorie;

                    if (e.Column.MappingName == "per_eta")
                    {
                        var isChecked = e.NewValue;
                        bool check_per_eta = false;
                        // Only Checked maps to true; Unchecked and Indeterminate both store false.
                        if (isChecked == CheckState.Checked) check_per_eta = true;

                        var rowData = (db_ralmetec.categorie)SelectionHelper.GetRecordAtRowIndex(DGCategorie, e.RowIndex);

                        string db_table = "public.categorie";
                        if (id_gara == 0)
                        {
                            db_table = "public.categorie_generali";
                        }


                        await db_ralmetec.UpdateRecordAsync(db_table, rowData.id, "per_eta", check_per_eta, "CheckBox");


                    }

                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Pressing the delete button gives its icon a separate orange; other buttons turn to the
        /// highlight orange.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is (FontAwesome.Sharp.IconButton))
            {
                FontAwesome.Sharp.IconButton pb = sender as IconButton;
                if (pb.Name == "bDeleteData")
                {
                    pb.IconColor = System.Drawing.Color.FromArgb(255, 150, 70);
                }
                else
                {
                    pb.IconColor = globals.ralmetec_highlight_orange_color;
                }

            }
        }

        /// <summary>
        /// Releasing returns the delete button to the highlight orange and the other buttons to
        /// WhiteSmoke.
        /// </summary>
        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is (FontAwesome.Sharp.IconButton))
            {
                FontAwesome.Sharp.IconButton pb = sender as IconButton;

                if (pb.Name == "bDeleteData")
                {
                    pb.IconColor = globals.ralmetec_highlight_orange_color;
                }
                else
                {
                    pb.IconColor = System.Drawing.Color.WhiteSmoke;
                }

            }
        }

        /// <summary>
        /// The delete button is not attached to hover or leave, so only the other buttons change
        /// colour here.
        /// </summary>
        private void button_MouseHover(object sender, EventArgs e)
        {
            if (sender is (FontAwesome.Sharp.IconButton))
            {
                FontAwesome.Sharp.IconButton pb = sender as IconButton;
                pb.IconColor = globals.ralmetec_orange_light_color;
            }
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
            if (sender is (FontAwesome.Sharp.IconButton))
            {
                FontAwesome.Sharp.IconButton pb = sender as IconButton;
                pb.IconColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// For the DetailCategory column it opens the extra-conditions form for the clicked row,
        /// modeless and owned by this window. Exceptions are caught and ignored.
        /// </summary>
        private async void DGCategorie_CellButtonClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellButtonClickEventArgs e)
        {
            try
            {
                int row_index = e.RowIndex;
                var col_name = e.Column.MappingName;
                var record = (SelectionHelper.GetRecordAtRowIndex(DGCategorie, row_index) as categorie);

                if (col_name == "DetailCategory")
                {
                    var form = new race_categorie_condizioni_extra(GARA, record);
                    form.Show(this);
                }
            }
            catch (Exception)
            {

            }
        }

        private void DGCategorie_QueryCellStyle(object sender, QueryCellStyleEventArgs e)
        {
            // The add-new row is skipped because it holds no saved record to style.
            if (DataGridIndexResolver.IsAddNewRowIndex(this.DGCategorie, e.RowIndex))
            {
                return;
            }

            // Index 0 is excluded on both axes, which leaves out the header row and the first
            // column, the selector.
            if (e.RowIndex > 0 && e.ColumnIndex > 0)
            {
                var rowData = e.DataRow.RowData as db_ralmetec.categorie;

                string columnName = e.Column.MappingName;
                string cellValue = e.DisplayText;

                if (columnName == "id_categoria_live")
                {
                    if (e.DisplayText != "0" && e.DisplayText != "")
                    {
                        e.Style.BackColor = globals.ralmetec_orange_light_color;
                    }
                }

                if (columnName == "categoria")
                {
                    // This opens a connection and runs a count query on the UI thread each time a
                    // categoria cell is styled.
                    if (CountCondizioniExtra(rowData.id) == true)
                    {
                        e.Style.BackColor = globals.ralmetec_blue_selection_row;
                    }
                }
            }
        }

        /// <summary>
        /// Counts rows in public.categorie_condizioni for the category using a bound parameter.
        /// COUNT(*) returns a PostgreSQL bigint, hence the cast to long. Any error, including a
        /// failed connection, returns false, so the cell is simply not highlighted.
        /// </summary>
        private bool CountCondizioniExtra(int id_categoria)
        {
            try
            {
                using (NpgsqlConnection con = new NpgsqlConnection(globals.StringaConnessione))
                {
                    con.Open();
                    using (var command = new NpgsqlCommand())
                    {
                        command.Connection = con;
                        command.CommandText = "SELECT COUNT(*) FROM public.categorie_condizioni WHERE id_categoria=@id_categoria";
                        command.Parameters.AddWithValue("@id_categoria", id_categoria);
                        long count = (long)command.ExecuteScalar();
                        return count > 0; // Se il conteggio è maggiore di 0, restituisci true; altrimenti, restituisci false
                    }
                }
            }
            catch
            {
                return false; // In caso di errore, restituisci false
            }
        }

        private void bAddNew_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens the general-category selection form modally for this race; closing it reloads the
        /// list.
        /// </summary>
        private void bImportDaGenerali_Click(object sender, EventArgs e)
        {
            var formr = new tes_categorie_select(GARA);
            formr.FormClosing += new FormClosingEventHandler(Selcat_FormClosing);
            formr.ShowDialog(this);
        }

        /// <summary>
        /// Reloads however the selection form is closed, whether or not anything was copied.
        /// </summary>
        private void Selcat_FormClosing(object sender, FormClosingEventArgs e)
        {
            FillDataset();
        }


        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip; the controls added to Controls are disposed by the base
            // Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new System.Windows.Forms.Panel();
            bImportDaGenerali = new FontAwesome.Sharp.IconButton();
            bDownloadCategorie = new FontAwesome.Sharp.IconButton();
            bAddNew = new FontAwesome.Sharp.IconButton();
            bDeselectAll = new FontAwesome.Sharp.IconButton();
            label1 = new Label();
            lblCount = new Label();
            bImportCsv = new FontAwesome.Sharp.IconButton();
            bDeleteData = new FontAwesome.Sharp.IconButton();
            bDownloadCsv = new FontAwesome.Sharp.IconButton();
            DGCategorie = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            toolTip1 = new ToolTip(components);
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DGCategorie).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(bImportDaGenerali);
            panel1.Controls.Add(bDownloadCategorie);
            panel1.Controls.Add(bAddNew);
            panel1.Controls.Add(bDeselectAll);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(lblCount);
            panel1.Controls.Add(bImportCsv);
            panel1.Controls.Add(bDeleteData);
            panel1.Controls.Add(bDownloadCsv);
            panel1.Controls.Add(DGCategorie);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(5, 5);
            panel1.Name = "panel1";
            panel1.Size = new Size(835, 457);
            panel1.TabIndex = 0;
            // 
            // bImportDaGenerali
            // 
            bImportDaGenerali.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bImportDaGenerali.BackColor = Color.FromArgb(120, 120, 120);
            bImportDaGenerali.FlatAppearance.BorderSize = 0;
            bImportDaGenerali.FlatAppearance.MouseDownBackColor = Color.FromArgb(120, 120, 120);
            bImportDaGenerali.FlatAppearance.MouseOverBackColor = Color.FromArgb(120, 120, 120);
            bImportDaGenerali.FlatStyle = FlatStyle.Flat;
            bImportDaGenerali.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bImportDaGenerali.ForeColor = Color.White;
            bImportDaGenerali.IconChar = FontAwesome.Sharp.IconChar.Paste;
            bImportDaGenerali.IconColor = Color.WhiteSmoke;
            bImportDaGenerali.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bImportDaGenerali.IconSize = 35;
            bImportDaGenerali.Location = new Point(598, 416);
            bImportDaGenerali.Name = "bImportDaGenerali";
            bImportDaGenerali.Size = new Size(35, 35);
            bImportDaGenerali.TabIndex = 39;
            bImportDaGenerali.TabStop = false;
            bImportDaGenerali.TextAlign = ContentAlignment.MiddleLeft;
            bImportDaGenerali.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bImportDaGenerali, "Sync from live.results.example");
            bImportDaGenerali.UseVisualStyleBackColor = false;
            bImportDaGenerali.Visible = false;
            bImportDaGenerali.Click += new EventHandler(bImportDaGenerali_Click);
            bImportDaGenerali.MouseDown += new MouseEventHandler(button_MouseDown);
            bImportDaGenerali.MouseLeave += new EventHandler(button_MouseLeave);
            bImportDaGenerali.MouseHover += new EventHandler(button_MouseHover);
            bImportDaGenerali.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // bDownloadCategorie
            // 
            bDownloadCategorie.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bDownloadCategorie.BackColor = Color.FromArgb(120, 120, 120);
            bDownloadCategorie.FlatAppearance.BorderSize = 0;
            bDownloadCategorie.FlatAppearance.MouseDownBackColor = Color.FromArgb(120, 120, 120);
            bDownloadCategorie.FlatAppearance.MouseOverBackColor = Color.FromArgb(120, 120, 120);
            bDownloadCategorie.FlatStyle = FlatStyle.Flat;
            bDownloadCategorie.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDownloadCategorie.ForeColor = Color.White;
            bDownloadCategorie.IconChar = FontAwesome.Sharp.IconChar.CloudArrowDown;
            bDownloadCategorie.IconColor = Color.WhiteSmoke;
            bDownloadCategorie.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bDownloadCategorie.IconSize = 35;
            bDownloadCategorie.Location = new Point(797, 1);
            bDownloadCategorie.Name = "bDownloadCategorie";
            bDownloadCategorie.Size = new Size(35, 35);
            bDownloadCategorie.TabIndex = 38;
            bDownloadCategorie.TabStop = false;
            bDownloadCategorie.TextAlign = ContentAlignment.MiddleLeft;
            bDownloadCategorie.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bDownloadCategorie, "Sync from live.results.example");
            bDownloadCategorie.UseVisualStyleBackColor = false;
            bDownloadCategorie.Visible = false;
            bDownloadCategorie.MouseDown += new MouseEventHandler(button_MouseDown);
            bDownloadCategorie.MouseLeave += new EventHandler(button_MouseLeave);
            bDownloadCategorie.MouseHover += new EventHandler(button_MouseHover);
            bDownloadCategorie.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // bAddNew
            // 
            bAddNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bAddNew.BackColor = Color.FromArgb(120, 120, 120);
            bAddNew.FlatAppearance.BorderSize = 0;
            bAddNew.FlatAppearance.MouseDownBackColor = Color.FromArgb(120, 120, 120);
            bAddNew.FlatAppearance.MouseOverBackColor = Color.FromArgb(120, 120, 120);
            bAddNew.FlatStyle = FlatStyle.Flat;
            bAddNew.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bAddNew.ForeColor = Color.White;
            bAddNew.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            bAddNew.IconColor = Color.White;
            bAddNew.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bAddNew.IconSize = 32;
            bAddNew.Location = new Point(535, 419);
            bAddNew.Name = "bAddNew";
            bAddNew.Size = new Size(35, 35);
            bAddNew.TabIndex = 37;
            bAddNew.TabStop = false;
            bAddNew.TextAlign = ContentAlignment.MiddleLeft;
            bAddNew.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bAddNew, Properties.resource.user_add_titolo);
            bAddNew.UseVisualStyleBackColor = false;
            bAddNew.Visible = false;
            bAddNew.Click += new EventHandler(bAddNew_Click);
            // 
            // bDeselectAll
            // 
            bDeselectAll.BackColor = Color.FromArgb(120, 120, 120);
            bDeselectAll.FlatAppearance.BorderSize = 0;
            bDeselectAll.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDeselectAll.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDeselectAll.FlatStyle = FlatStyle.Flat;
            bDeselectAll.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDeselectAll.ForeColor = Color.White;
            bDeselectAll.IconChar = FontAwesome.Sharp.IconChar.FilterCircleXmark;
            bDeselectAll.IconColor = Color.White;
            bDeselectAll.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bDeselectAll.IconSize = 30;
            bDeselectAll.Location = new Point(6, 5);
            bDeselectAll.Name = "bDeselectAll";
            bDeselectAll.Size = new Size(35, 35);
            bDeselectAll.TabIndex = 12;
            bDeselectAll.TextAlign = ContentAlignment.MiddleLeft;
            bDeselectAll.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bDeselectAll, Properties.resource.tes_anagrafica_rimuovi_selezioni);
            bDeselectAll.UseVisualStyleBackColor = false;
            bDeselectAll.Visible = false;
            bDeselectAll.Click += new EventHandler(bDeselectAll_Click);
            bDeselectAll.MouseDown += new MouseEventHandler(button_MouseDown);
            bDeselectAll.MouseLeave += new EventHandler(button_MouseLeave);
            bDeselectAll.MouseHover += new EventHandler(button_MouseHover);
            bDeselectAll.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.FromArgb(234, 113, 37);
            label1.Location = new Point(6, 419);
            label1.Name = "label1";
            label1.Size = new Size(23, 23);
            label1.TabIndex = 10;
            label1.Text = "#";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblCount
            // 
            lblCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblCount.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblCount.ForeColor = Color.White;
            lblCount.Location = new Point(35, 419);
            lblCount.Name = "lblCount";
            lblCount.Size = new Size(155, 23);
            lblCount.TabIndex = 9;
            lblCount.Text = "0";
            // 
            // bImportCsv
            // 
            bImportCsv.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bImportCsv.BackColor = Color.FromArgb(120, 120, 120);
            bImportCsv.FlatAppearance.BorderSize = 0;
            bImportCsv.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bImportCsv.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bImportCsv.FlatStyle = FlatStyle.Flat;
            bImportCsv.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bImportCsv.ForeColor = Color.White;
            bImportCsv.IconChar = FontAwesome.Sharp.IconChar.FileArrowUp;
            bImportCsv.IconColor = Color.White;
            bImportCsv.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bImportCsv.IconSize = 30;
            bImportCsv.Location = new Point(661, 419);
            bImportCsv.Name = "bImportCsv";
            bImportCsv.Size = new Size(35, 35);
            bImportCsv.TabIndex = 8;
            bImportCsv.TextAlign = ContentAlignment.MiddleLeft;
            bImportCsv.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bImportCsv, Properties.resource.tes_anagrafica_importa_csv);
            bImportCsv.UseVisualStyleBackColor = false;
            bImportCsv.Click += new EventHandler(bImportCsv_Click);
            bImportCsv.MouseDown += new MouseEventHandler(button_MouseDown);
            bImportCsv.MouseLeave += new EventHandler(button_MouseLeave);
            bImportCsv.MouseHover += new EventHandler(button_MouseHover);
            bImportCsv.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // bDeleteData
            // 
            bDeleteData.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bDeleteData.BackColor = Color.FromArgb(120, 120, 120);
            bDeleteData.FlatAppearance.BorderSize = 0;
            bDeleteData.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDeleteData.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDeleteData.FlatStyle = FlatStyle.Flat;
            bDeleteData.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDeleteData.ForeColor = Color.White;
            bDeleteData.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            bDeleteData.IconColor = Color.FromArgb(234, 113, 37);
            bDeleteData.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bDeleteData.IconSize = 30;
            bDeleteData.Location = new Point(787, 419);
            bDeleteData.Name = "bDeleteData";
            bDeleteData.Size = new Size(35, 35);
            bDeleteData.TabIndex = 6;
            bDeleteData.TextAlign = ContentAlignment.MiddleLeft;
            bDeleteData.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bDeleteData, Properties.resource.tes_anagrafica_cancella_tutti_dati);
            bDeleteData.UseVisualStyleBackColor = false;
            bDeleteData.Click += new EventHandler(bDeleteData_Click);
            bDeleteData.MouseDown += new MouseEventHandler(button_MouseDown);
            bDeleteData.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // bDownloadCsv
            // 
            bDownloadCsv.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bDownloadCsv.BackColor = Color.FromArgb(120, 120, 120);
            bDownloadCsv.FlatAppearance.BorderSize = 0;
            bDownloadCsv.FlatAppearance.MouseDownBackColor = Color.Transparent;
            bDownloadCsv.FlatAppearance.MouseOverBackColor = Color.Transparent;
            bDownloadCsv.FlatStyle = FlatStyle.Flat;
            bDownloadCsv.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
            bDownloadCsv.ForeColor = Color.White;
            bDownloadCsv.IconChar = FontAwesome.Sharp.IconChar.FileCsv;
            bDownloadCsv.IconColor = Color.WhiteSmoke;
            bDownloadCsv.IconFont = FontAwesome.Sharp.IconFont.Auto;
            bDownloadCsv.IconSize = 30;
            bDownloadCsv.Location = new Point(724, 419);
            bDownloadCsv.Name = "bDownloadCsv";
            bDownloadCsv.Size = new Size(35, 35);
            bDownloadCsv.TabIndex = 5;
            bDownloadCsv.TextAlign = ContentAlignment.MiddleLeft;
            bDownloadCsv.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTip1.SetToolTip(bDownloadCsv, Properties.resource.tes_anagrafica_esporta_csv);
            bDownloadCsv.UseVisualStyleBackColor = false;
            bDownloadCsv.Click += new EventHandler(bDownloadCsv_Click);
            bDownloadCsv.MouseDown += new MouseEventHandler(button_MouseDown);
            bDownloadCsv.MouseLeave += new EventHandler(button_MouseLeave);
            bDownloadCsv.MouseHover += new EventHandler(button_MouseHover);
            bDownloadCsv.MouseUp += new MouseEventHandler(button_MouseUp);
            // 
            // DGCategorie
            // 
            DGCategorie.AccessibleName = "Table";
            DGCategorie.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DGCategorie.Location = new Point(0, 46);
            DGCategorie.Name = "DGCategorie";
            DGCategorie.Size = new Size(832, 352);
            DGCategorie.Style.BorderColor = Color.FromArgb(100, 100, 100);
            DGCategorie.Style.CheckBoxStyle.CheckedBackColor = Color.FromArgb(0, 120, 215);
            DGCategorie.Style.CheckBoxStyle.CheckedBorderColor = Color.FromArgb(0, 120, 215);
            DGCategorie.Style.CheckBoxStyle.IndeterminateBorderColor = Color.FromArgb(0, 120, 215);
            DGCategorie.Style.HeaderStyle.BackColor = Color.FromArgb(68, 104, 125);
            DGCategorie.Style.HeaderStyle.FilterIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.HoverBackColor = Color.FromArgb(80, 120, 140);
            DGCategorie.Style.HeaderStyle.HoverFilterIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.HoverSortIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.HoverTextColor = Color.White;
            DGCategorie.Style.HeaderStyle.PressedBackColor = Color.FromArgb(90, 130, 150);
            DGCategorie.Style.HeaderStyle.PressedFilterIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.PressedSortIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.PressedTextColor = Color.White;
            DGCategorie.Style.HeaderStyle.SortIconColor = Color.White;
            DGCategorie.Style.HeaderStyle.TextColor = Color.White;
            DGCategorie.Style.HyperlinkStyle.DefaultLinkColor = Color.FromArgb(0, 120, 215);
            DGCategorie.TabIndex = 1;
            DGCategorie.Text = "sfDataGrid1";
            DGCategorie.QueryCellStyle += DGCategorie_QueryCellStyle;
            DGCategorie.SelectionChanged += DGCategorie_SelectionChanged;
            DGCategorie.FilterChanged += DataGridTesseramenti_FilterChanged;
            DGCategorie.CurrentCellEndEdit += DGCategorie_CurrentCellEndEdit;
            DGCategorie.CellButtonClick += DGCategorie_CellButtonClick;
            // 
            // toolTip1
            // 
            toolTip1.ShowAlways = true;
            // 
            // tes_categorie
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(120, 120, 120);
            ClientSize = new Size(845, 467);
            Controls.Add(panel1);
            Name = "tes_categorie";
            Padding = new Padding(5);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Categorie";
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DGCategorie).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
