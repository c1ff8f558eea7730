/*
 * Shows membership records in a paged, editable grid where the user can search, import, export,
 * add and delete them. Each load path (CreateDatagrid, FillDataset, PerformeSearch) follows the
 * same steps: fetch a BindingList from db_ralmetec into bTesserati, hand it to dataPager, bind the
 * grid to the pager's PagedSource, then refresh lblCount. Every edited cell is written back to the
 * database on its own, as soon as editing ends. The CSV export, the Excel export and the filter
 * count raise the pager's page size for a moment so the view holds every row, then restore it.
 * Closing the add and import dialogs triggers a reload.
 */
using CsvHelper;
using CsvHelper.Configuration;
using dBASE.NET;
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.Properties;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Interactivity;
using Syncfusion.WinForms.DataGridConverter;
using Syncfusion.WinForms.DataGridConverter.Events;
using Syncfusion.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using static CyleRel.classes.db_ralmetec;
using static CyleRel.classes.globals;

namespace CyleRel.forms
{
    public partial class tes_anagrafica : Form
    {
        /// <summary>
        /// The list currently shown. It is replaced, not mutated, on every reload or search, and
        /// the pager is rebound to each new instance.
        /// </summary>
        BindingList<Tesseramento> bTesserati;
        /// <summary>
        /// Maps Tesseramento property names to localized column titles. The CSV export looks up
        /// every public property of the record type here, so a property without a key makes the
        /// header lookup throw.
        /// </summary>
        Dictionary<string, string> columnHeaders = new Dictionary<string, string>();

        /// <summary>
        /// Construction order matters: the designer controls must exist before Traduci sets their
        /// tooltips, and the header map is filled before any export can use it.
        /// </summary>
        public tes_anagrafica(gare gara = null)
        {
            InitializeComponent();

            Traduci();

            CreaColumnTranslation();

            // CreateDatagrid is async void, so the constructor returns before the data and the
            // columns exist. The grid stays empty until the database call completes.
            CreateDatagrid();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once per form instance.
        /// </summary>
        private void CreaColumnTranslation()
        {
            columnHeaders.Add("Id", "ID");
            columnHeaders.Add("IdLive", "ID LIVE");
            columnHeaders.Add("Ente", resource.tes_anagrafica_ente);
            columnHeaders.Add("NTessera", resource.tes_anagrafica_n_tessera);
            columnHeaders.Add("Cognome", resource.tes_anagrafica_cognome);
            columnHeaders.Add("Nome", resource.tes_anagrafica_nome);
            columnHeaders.Add("Sesso", resource.tes_anagrafica_sesso);
            columnHeaders.Add("DataNascita", resource.tes_anagrafica_data_nascita);
            columnHeaders.Add("LuogoNascita", resource.tes_anagrafica_luogo_nascita);
            columnHeaders.Add("CF", resource.tes_anagrafica_cf);
            columnHeaders.Add("SiglaCategoria", resource.tes_anagrafica_sigla_categoria);
            columnHeaders.Add("Categoria", resource.tes_anagrafica_categoria);
            columnHeaders.Add("CodiceTeam", resource.tes_anagrafica_codice_team);
            columnHeaders.Add("NomeTeam", resource.tes_anagrafica_nome_team);
            columnHeaders.Add("Indirizzo", resource.tes_anagrafica_indirizzo);
            columnHeaders.Add("CAP", resource.tes_anagrafica_cap);
            columnHeaders.Add("LuogoResidenza", resource.tes_anagrafica_luogo_residenza);
            columnHeaders.Add("IndirizzoResidenza", resource.tes_anagrafica_indirizzo_residenza);
            columnHeaders.Add("Nazionalita", resource.tes_anagrafica_nazionalita);
            columnHeaders.Add("Regione", resource.tes_anagrafica_regione);
            columnHeaders.Add("Telefono", resource.tes_anagrafica_telefono);
            columnHeaders.Add("Email", resource.tes_anagrafica_email);
            columnHeaders.Add("DataTesseramento", resource.tes_anagrafica_data_tesseramento);
            columnHeaders.Add("DataScadenza", resource.tes_anagrafica_data_scadenza);
            columnHeaders.Add("InsertedAt", resource.tes_anagrafica_inserted_at);
            columnHeaders.Add("UpdatedAt", resource.tes_anagrafica_updated_at);
        }

        private async void CreateDatagrid()
        {
            bTesserati = new BindingList<Tesseramento>();
            // The columns below are configured only after this await returns, so a failing query
            // leaves the grid without columns.
            bTesserati = await db_ralmetec.SelectDatasetTesseramenti();
            DataGridTesseramenti.Columns.Clear();
            DataGridTesseramenti.AllowEditing = true;
            DataGridTesseramenti.AllowFiltering = true;
            // Columns are declared by hand below. Mapping names must match Tesseramento property
            // names exactly, or the cells stay blank.
            DataGridTesseramenti.AutoGenerateColumns = false;
            DataGridTesseramenti.AllowResizingColumns = true;
            DataGridTesseramenti.ShowRowHeader = true;
            DataGridTesseramenti.AllowGrouping = true;
            DataGridTesseramenti.AllowResizingColumns = true;
            DataGridTesseramenti.AutoSizeController.AutoSizeCalculationMode = AutoSizeCalculationMode.SmartFit;
            DataGridTesseramenti.AutoSizeColumnsMode = AutoSizeColumnsMode.None;
            DataGridTesseramenti.SelectionMode = GridSelectionMode.Extended;
            // Editing starts on double-click. Ending an edit raises CurrentCellEndEdit, which
            // saves the value to the database.
            DataGridTesseramenti.EditMode = EditMode.DoubleClick;
            DataGridTesseramenti.ShowBusyIndicator = true;
            DataGridTesseramenti.EnableDataVirtualization = true;

            // The sex column stores the "valore" member of each item in elenco_sesso and shows its
            // "traduzione" member. A DropDownList style prevents free text.
            GridComboBoxColumn gridComboBoxSesso = new GridComboBoxColumn();
            gridComboBoxSesso.MappingName = "Sesso";
            gridComboBoxSesso.HeaderText = resource.tes_anagrafica_sesso;
            gridComboBoxSesso.DisplayMember = "traduzione";
            gridComboBoxSesso.ValueMember = "valore";
            gridComboBoxSesso.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            gridComboBoxSesso.DataSource = elenco_sesso;

            // The nationality combo is bound to plain strings, so the displayed text and the
            // stored value are the same.
            IEnumerable<string> nazioni = CountryList();
            GridComboBoxColumn gridComboBoxNazione = new GridComboBoxColumn();
            gridComboBoxNazione.MappingName = "Nazionalita";
            gridComboBoxNazione.HeaderText = resource.tes_anagrafica_nazionalita;
            gridComboBoxNazione.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            gridComboBoxNazione.DataSource = nazioni;

            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "Id", HeaderText = "ID" });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "IdLive", HeaderText = "ID LIVE", Visible = false });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "Ente", HeaderText = resource.tes_anagrafica_ente });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "NTessera", HeaderText = resource.tes_anagrafica_n_tessera });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "Cognome", HeaderText = resource.tes_anagrafica_cognome });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "Nome", HeaderText = resource.tes_anagrafica_nome });
            DataGridTesseramenti.Columns.Add(gridComboBoxSesso);
            // The birth, membership and expiry dates show only the day. InsertedAt and UpdatedAt
            // keep the column's default format.
            DataGridTesseramenti.Columns.Add(new GridDateTimeColumn() { MappingName = "DataNascita", Format = "dd/MM/yyyy", HeaderText = resource.tes_anagrafica_data_nascita });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "LuogoNascita", HeaderText = resource.tes_anagrafica_luogo_nascita });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "CF", HeaderText = resource.tes_anagrafica_cf });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "SiglaCategoria", HeaderText = resource.tes_anagrafica_sigla_categoria });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "Categoria", HeaderText = resource.tes_anagrafica_categoria });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "CodiceTeam", HeaderText = resource.tes_anagrafica_codice_team });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "NomeTeam", HeaderText = resource.tes_anagrafica_nome_team });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "Indirizzo", HeaderText = resource.tes_anagrafica_indirizzo });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "CAP", HeaderText = resource.tes_anagrafica_cap });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "LuogoResidenza", HeaderText = resource.tes_anagrafica_luogo_residenza });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "IndirizzoResidenza", HeaderText = resource.tes_anagrafica_indirizzo_residenza });
            DataGridTesseramenti.Columns.Add(gridComboBoxNazione);
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "Regione", HeaderText = resource.tes_anagrafica_regione });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "Telefono", HeaderText = resource.tes_anagrafica_telefono });
            DataGridTesseramenti.Columns.Add(new GridTextColumn() { MappingName = "Email", HeaderText = resource.tes_anagrafica_email });
            DataGridTesseramenti.Columns.Add(new GridDateTimeColumn() { MappingName = "DataTesseramento", Format = "dd/MM/yyyy", HeaderText = resource.tes_anagrafica_data_tesseramento });
            DataGridTesseramenti.Columns.Add(new GridDateTimeColumn() { MappingName = "DataScadenza", Format = "dd/MM/yyyy", HeaderText = resource.tes_anagrafica_data_scadenza });
            DataGridTesseramenti.Columns.Add(new GridDateTimeColumn() { MappingName = "InsertedAt", HeaderText = resource.tes_anagrafica_inserted_at });
            DataGridTesseramenti.Columns.Add(new GridDateTimeColumn() { MappingName = "UpdatedAt", HeaderText = resource.tes_anagrafica_updated_at });

            // Id and the two timestamps are read-only because the database owns them. Editing them
            // would also produce an UPDATE on the key column.
            foreach (GridColumn column in DataGridTesseramenti.Columns)
            {
                if (column.MappingName == "InsertedAt" || column.MappingName == "UpdatedAt" || column.MappingName == "Id")
                {
                    column.AllowEditing = false;
                }
                else
                {
                    column.AllowEditing = true;
                }
            }

            // The grid is bound to the pager's PagedSource, not to the list, so it only ever holds
            // 20 rows at a time. The counter gets the full list count, e.g. 45 records give 3
            // pages but the label reads 45.
            dataPager.DataSource = bTesserati;
            dataPager.PageSize = 20;
            DataGridTesseramenti.DataSource = (dataPager.PagedSource);

            AggiornaContatore(bTesserati.Count);
        }

        /// <summary>
        /// Reloads the full list without touching the columns. Because it is async void, callers
        /// such as the delete and close handlers move on before the new data arrives.
        /// </summary>
        private async void FillDataset()
        {
            bTesserati = new BindingList<Tesseramento>();
            bTesserati = await db_ralmetec.SelectDatasetTesseramenti();

            dataPager.DataSource = bTesserati;
            dataPager.PageSize = 20;
            DataGridTesseramenti.DataSource = (dataPager.PagedSource);
            AggiornaContatore(bTesserati.Count);
        }

        /// <summary>
        /// Import csv
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bImportCsv_Click(object sender, EventArgs e)
        {
            // Only .csv files can be picked. Cancelling the dialog does nothing.
            OpenFileDialog file = new OpenFileDialog();
            file.Filter = "CSV files (*.csv)|*.csv";

            if (file.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    List<object> file_array = new List<object>();

                    // Any read error is rethrown by ReadCsvFile and ends up in the message box
                    // below.
                    file_array = ReadCsvFile(file.FileName);

                    if (file_array.Any())
                    {
                        // The rows go to the shared import form, whose closing event shows the
                        // number of imported rows and reloads the grid.
                        csv_excel_import fin = new csv_excel_import(ImportCsvType.tessere, file_array);

                        fin.FormClosing += Form_import_FormClosing;
                        fin.ShowDialog();
                    }
                    else
                    {
                        MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                        MessageBoxAdv.Show(resource.tes_anagrafica_msg_no_data, resource.tes_anagrafica_int_no_data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                    MessageBoxAdv.Show(ex.Message, "Error import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The count comes from the import form's imported field, read as it closes. The reload
        /// that follows picks up the new rows.
        /// </summary>
        private void Form_import_FormClosing(object sender, FormClosingEventArgs e)
        {
            csv_excel_import formCall = (csv_excel_import)sender;

            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
            MessageBoxAdv.Show(resource.csv_excel_import_record_inseriti_msg + " " + formCall.imported.ToString(), resource.csv_excel_import_record_inseriti_int, MessageBoxButtons.OK, MessageBoxIcon.Information);

            FillDataset();
        }


        /// <summary>
        /// Reads every line of the file as a record, detecting the separator first. A file with no
        /// lines yields an empty list, which the caller reports as having no data.
        /// </summary>
        private List<object> ReadCsvFile(string fileName)
        {
            try
            {
                // The separator is detected from the file itself, not taken from the settings used
                // by the export.
                char separatore = GetCsvDelimiter(fileName);

                // Configura le opzioni di CsvHelper
                CsvConfiguration config = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    Delimiter = separatore.ToString(),
                    Encoding = Encoding.UTF8
                };
                // With no header record, the first line is returned as data, so the import form
                // receives any title row as an ordinary row.
                config.HasHeaderRecord = false;

                // Legge il file CSV con le opzioni configurate
                using (StreamReader reader = new StreamReader(fileName))
                using (CsvReader csv = new CsvReader(reader, config))
                {
                    // Legge i record dal file CSV
                    List<object> records = csv.GetRecords<object>().ToList();

                    // The ToList result is copied into a new list, so the caller gets an
                    // independent list.
                    return new List<object>(records);
                }
            }
            catch (Exception)
            {
                // Errors are passed up unchanged, so the click handler can show their message.
                throw;
            }
        }

        /// <summary>
        /// Exort csv
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bDownloadCsv_Click(object sender, EventArgs e)
        {
            // The suggested name carries the current date, e.g. athletes_2024-03-05, and the
            // filter limits the extension to .csv.
            SaveFileDialog file = new SaveFileDialog();
            file.FileName = "athletes_" + DateTime.Now.ToString("yyyy-MM-dd");
            file.FilterIndex = 2;
            file.Filter = ("CSV Files(*.csv)|*.csv");
            if (file.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter writer = new StreamWriter(file.FileName))
                {
                    // This is read while the pager is still at its normal size, so only the first
                    // page's records are used here, just to get the record type for the header.
                    var headers = DataGridTesseramenti.View.Records;

                    // intestazione
                    if (headers.Count > 0)
                    {
                        // The header follows the reflected property order of Tesseramento, not the
                        // grid's column order or visibility, so the hidden IdLive column is
                        // exported too.
                        Tesseramento record = headers[0].Data as Tesseramento;
                        Type type = record.GetType();
                        PropertyInfo[] properties = type.GetProperties();

                        string lineaHeader = "";

                        foreach (PropertyInfo property in properties)
                        {
                            // The indexer throws if a property has no entry in columnHeaders. This
                            // lookup is outside the per-row try, so the whole export stops.
                            string value = columnHeaders[property.Name.ToString()];
                            lineaHeader += value + Properties.Settings.Default.csv_separator;
                        }

                        // Every header and data line ends with a trailing separator. With ";" as
                        // separator the header reads "ID;ID LIVE;…;", and each record has one more
                        // empty field than it has properties.
                        writer.Write(lineaHeader);
                        writer.WriteLine();
                    }

                    // The page size is raised so View.Records holds every filtered row across all
                    // pages. With 45 rows and a page size of 20, the loop sees 45 records instead
                    // of 20.
                    int pagesize = dataPager.PageSize;
                    dataPager.PageSize = int.MaxValue;

                    // The export follows the grid's current view, so active filters and search
                    // results limit what gets written.
                    var records = DataGridTesseramenti.View.Records;

                    foreach (var rowRecord in records)
                    {
                        // Get the record.
                        Tesseramento rowData = rowRecord.Data as Tesseramento;
                        // Rows whose data is not a Tesseramento, such as group or summary entries,
                        // are skipped.
                        if (rowData != null)
                        {
                            // If reading a property fails, the row is dropped without notice and
                            // the export goes on with the next row.
                            try
                            {
                                Type type = rowData.GetType();
                                PropertyInfo[] properties = type.GetProperties();

                                string lineaRecord = "";

                                foreach (PropertyInfo property in properties)
                                {
                                    // Null values are written as empty fields. Values containing
                                    // the separator, quotes or line breaks are written quoted.
                                    string value = globals.CampoCsv(property.GetValue(rowData)?.ToString(), Properties.Settings.Default.csv_separator);
                                    lineaRecord += value + Properties.Settings.Default.csv_separator;
                                }

                                writer.Write(lineaRecord);
                                writer.WriteLine();
                            }
                            catch
                            {

                            }
                        }
                    }

                    // The normal page size is restored before the confirmation, so the grid goes
                    // back to 20 rows per page.
                    dataPager.PageSize = pagesize;

                    MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                    MessageBoxAdv.Show(resource.tes_anagrafica_msg_export, resource.tes_anagrafica_int_export, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Sets the counter label. When called off the UI thread it queues the update with
        /// BeginInvoke, so the label changes later, not before this returns.
        /// </summary>
        void AggiornaContatore(int index)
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
        /// Counts rows that pass the current filter on all pages, not just the visible page, by
        /// raising the page size for a moment. For example, a filter matching 33 of 45 rows sets
        /// the label to 33.
        /// </summary>
        private void DataGridTesseramenti_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            int pagesize = dataPager.PageSize;
            dataPager.PageSize = int.MaxValue;
            var r = DataGridTesseramenti.View.Records;
            int numRecs = DataGridTesseramenti.View.Records.Count;
            dataPager.PageSize = pagesize;
            AggiornaContatore(numRecs);
        }

        /// <summary>
        /// Runs in one of two modes. With rows selected, it deletes those rows by Id. With none
        /// selected, it deletes the whole table and resets its id sequence.
        /// </summary>
        private async void bDeleteData_Click(object sender, EventArgs e)
        {
            var selectedItems = DataGridTesseramenti.SelectedItems;
            string msg = resource.tes_anagrafica_msg_delete_selected;

            // The confirmation text is chosen to match the mode that will run, so the user is
            // warned when everything will be deleted.
            if (selectedItems.Count == 0)
            {
                msg = resource.tes_anagrafica_msg_delete_all;
            }

            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
            if (MessageBoxAdv.Show(msg, resource.tes_anagrafica_int_delete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // cancella solo la selezione
                if (selectedItems.Count != 0)
                {
                    // Each delete is awaited before the next starts, one database call per
                    // selected row. An exception partway through leaves the earlier deletes in
                    // place.
                    foreach (var selectedItem in selectedItems)
                    {
                        // ottiene il record dalla cella
                        Tesseramento rowData = (Tesseramento)selectedItem;
                        // get value
                        int fieldValue = rowData.Id;
                        //Execute Delete Query
                        await db_ralmetec.DeleteRecords("public.tesseramenti", fieldValue);
                    }
                }
                else // cancella tutto
                {
                    //Execute Delete Query
                    await db_ralmetec.DeleteRecords("public.tesseramenti");
                    // The id sequence is reset only after a full wipe, so new rows start numbering
                    // again. After a partial delete the sequence keeps counting.
                    await db_ralmetec.ResetSerialValueAsync("public.tesseramenti", "id");
                }

                // Reloading drops the deleted rows from the grid and clears the selection along
                // with the old list.
                FillDataset();
            }
        }

        /// <summary>
        /// The reset button is shown only while at least one row is selected. A search also shows
        /// it, so the user can go back to the full list.
        /// </summary>
        private void DataGridTesseramenti_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataGridTesseramenti.SelectedItems.Count != 0)
            {
                //btable a righe selezionate
                bDeselectAll.Visible = true;
            }
            else
            {
                bDeselectAll.Visible = false;
            }
        }

        /// <summary>
        /// Returns the grid to its initial state: no selection, no column filters, empty search
        /// text and the full list reloaded from the database.
        /// </summary>
        private void bDeselectAll_Click(object sender, EventArgs e)
        {
            DataGridTesseramenti.ClearSelection();
            // Filters are cleared before the reload, so the counter set by FillDataset reflects
            // the unfiltered list.
            DataGridTesseramenti.ClearFilters();
            bDeselectAll.Visible = false;
            txtSearchBox.Text = "";
            FillDataset();
        }

        /// <summary>
        /// Saves one edited cell. It finds the row's Id by reflection, maps the column's displayed
        /// header to a database field and sends the control's current value with the column's cell
        /// type.
        /// </summary>
        private async void DataGridTesseramenti_CurrentCellEndEdit(object sender, CurrentCellEndEditEventArgs e)
        {
            try
            {
                // The row index from the event is turned into the bound record, because the cell
                // itself does not carry the Id.
                var record = SelectionHelper.GetRecordAtRowIndex(((SfDataGrid)sender), e.DataRow.RowIndex);

                if (record != null)
                {
                    // ottiene il record dalla cella
                    var recordId = Convert.ToInt32(record.GetType().GetProperty("Id").GetValue(record));
                    // nome della colonna selezionata
                    var columnName = DataGridTesseramenti.CurrentCell.Column.HeaderText;
                    // The database field is found by matching the localized header text against
                    // the dictionary's values. A header with no matching value gives the default
                    // pair's key.
                    var field_db = globals.dic_columns_anagrafica_db.FirstOrDefault(x => x.Value == columnName).Key;

                    var currCell = e.DataRow.DataGrid.CurrentCell;

                    string type = currCell.Column.CellType;

                    // The value is read from the editor control, since the bound property may not
                    // be updated yet when this event fires.
                    object currValue = currCell.CellRenderer.GetControlValue();

                    // The cell type string is passed along, presumably so the update can convert
                    // the value for text, date or combo columns. Any failure is shown as an error
                    // message and is not retried.
                    await db_ralmetec.UpdateRecordAsync("public.tesseramenti", recordId, field_db, currValue, type);
                }
            }
            catch (Exception ex)
            {
                MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(ex.Message, "Error update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the tooltips and the window title from the localized resources. The tooltip for the
        /// add button replaces the one set in the designer.
        /// </summary>
        private void Traduci()
        {
            toolTip1.SetToolTip(bAddNew, resource.user_add_titolo);
            toolTip1.SetToolTip(bDeselectAll, resource.tes_anagrafica_rimuovi_selezioni);
            toolTip1.SetToolTip(bDeleteData, resource.tes_anagrafica_cancella_tutti_dati);
            toolTip1.SetToolTip(bImportCsv, resource.tes_anagrafica_importa_csv);
            toolTip1.SetToolTip(bDownloadCsv, resource.tes_anagrafica_esporta_csv);

            this.Text = resource.db_tesserati;
        }

        #region event for mouse buttons

        /// <summary>
        /// Shared by most of the icon buttons: pressing turns the icon orange, releasing or leaving
        /// sets it to WhiteSmoke, and hovering sets a lighter orange.
        /// </summary>
        private void bDeselectAll_MouseDown(object sender, MouseEventArgs e)
        {
            IconButton btn = sender as IconButton;
            if (btn != null)
            {
                btn.IconColor = ralmetec_highlight_orange_color;
            }
        }

        private void bDeselectAll_MouseUp(object sender, MouseEventArgs e)
        {
            IconButton btn = sender as IconButton;
            if (btn != null)
            {
                btn.IconColor = Color.WhiteSmoke;
            }
        }

        private void bDeselectAll_MouseHover(object sender, EventArgs e)
        {
            IconButton btn = sender as IconButton;
            if (btn != null)
            {
                btn.IconColor = ralmetec_orange_light_color;
            }
        }

        private void bDeselectAll_MouseLeave(object sender, EventArgs e)
        {
            IconButton btn = sender as IconButton;
            if (btn != null)
            {
                btn.IconColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Used only by the delete button, which keeps an orange icon. Pressing sets a lighter
        /// orange, and the matching MouseUp sets the highlight orange.
        /// </summary>
        private void bDeleteData_MouseDown(object sender, MouseEventArgs e)
        {
            IconButton btn = sender as IconButton;
            if (btn != null)
            {
                btn.IconColor = Color.FromArgb(255, 150, 70);
            }
        }

        /// <summary>
        /// The add button also uses this on mouse up, so after a click its icon turns highlight
        /// orange, not WhiteSmoke.
        /// </summary>
        private void bDeleteData_MouseUp(object sender, MouseEventArgs e)
        {
            IconButton btn = sender as IconButton;
            if (btn != null)
            {
                btn.IconColor = ralmetec_highlight_orange_color;
            }
        }

        #endregion

        #region New

        /// <summary>
        /// Opens the add form without blocking, owned by this form. The grid reloads when that form
        /// closes, whatever its result.
        /// </summary>
        private void bAddNew_Click(object sender, EventArgs e)
        {
            user_add add_new = new user_add(false);
            add_new.FormClosing += Add_new_FormClosing;
            add_new.Show(this);
        }

        private void Add_new_FormClosing(object sender, FormClosingEventArgs e)
        {
            FillDataset();
        }

        #endregion

        #region ricerca

        /// <summary>
        /// Trigger invio per ricerca
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void txtSearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The search runs only on Enter, not on every keystroke.
            if (e.KeyCode == Keys.Enter)
            {
                await PerformeSearch();
            }
        }

        /// <summary>
        /// Runs a server-side text search and replaces the grid's list with the matches.
        /// </summary>
        private async Task PerformeSearch()
        {
            // Fewer than three characters leave the current list as is. For example, "ab" does
            // nothing while "abc" runs the query.
            if (txtSearchBox.Text.Length < 3)
            {
                return;
            }

            try
            {
                // Column filters are cleared after the query, so the result is not narrowed again
                // by an older filter.
                bTesserati = await db_ralmetec.SelectDatasetTesseramentiFilterText(txtSearchBox.Text);
                DataGridTesseramenti.ClearFilters();

                // With no matches the counter shows 0, but the grid keeps its previous data source
                // and rows.
                if (bTesserati.Count > 0)
                {
                    bDeselectAll.Visible = true;
                    dataPager.DataSource = bTesserati;
                    dataPager.PageSize = 20;
                    DataGridTesseramenti.DataSource = (dataPager.PagedSource);
                    AggiornaContatore(bTesserati.Count);
                }
                else
                {
                    AggiornaContatore(0);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, with no message to the user, so a failed search just
                // leaves the grid unchanged.
                log.Error("Error during search in tesseramenti: " + ex.Message);
            }
        }

        #endregion

        #region Export to excel

        /// <summary>
        /// The workbook is built from the full filtered view before the save dialog opens.
        /// Cancelling the dialog discards a workbook that was already built.
        /// </summary>
        private void bExportExcel_Click(object sender, EventArgs e)
        {
            int pagesize = dataPager.PageSize;
            // The same page size raise as the CSV export, so every filtered row is exported and
            // not only the current page.
            dataPager.PageSize = int.MaxValue;
            ExcelExportingOptions options = new ExcelExportingOptions();
            options.CellExporting += Options_CellExporting;
            options.ExcelVersion = Syncfusion.XlsIO.ExcelVersion.Excel2013;
            // Hidden columns such as IdLive are left out, so the Excel file follows what the grid
            // shows. The CSV export does not do this.
            foreach (GridColumn column in DataGridTesseramenti.Columns)
            {
                if (!column.Visible)
                {
                    options.ExcludeColumns.Add(column.MappingName);
                }
            }
            var excelEngine = DataGridTesseramenti.ExportToExcel(DataGridTesseramenti.View, options);
            var workBook = excelEngine.Excel.Workbooks[0];
            // The page size is restored before the dialog, so the grid is already back to normal
            // while the user picks a file.
            dataPager.PageSize = pagesize;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FilterIndex = 2;
            sfd.FileName = "members_" + DateTime.Now.ToString("yyyyMMdd");
            // FilterIndex is 1-based. Entry 1 gives the 97–2003 format, entry 2 (the default here)
            // gives 2010, and entry 3 gives 2013. The version is set on the workbook before it is
            // saved.
            sfd.Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                using (Stream stream = sfd.OpenFile())
                {
                    if (sfd.FilterIndex == 1)
                        workBook.Version = Syncfusion.XlsIO.ExcelVersion.Excel97to2003;
                    else if (sfd.FilterIndex == 2)
                        workBook.Version = Syncfusion.XlsIO.ExcelVersion.Excel2010;
                    else
                        workBook.Version = Syncfusion.XlsIO.ExcelVersion.Excel2013;

                    workBook.SaveAs(stream);
                }
            }
        }

        /// <summary>
        /// Replaces boolean values in a column mapped as "pagato" with the localized yes/no text.
        /// Cells in other columns and header cells are exported unchanged.
        /// </summary>
        private void Options_CellExporting(object sender, DataGridCellExcelExportingEventArgs e)
        {
            if (e.CellType == ExportCellType.RecordCell)
            {
                if (e.ColumnName == "pagato")
                {
                    if (e.CellValue.Equals(true))
                        e.Range.Cells[0].Value = resource.si;
                    else
                        e.Range.Cells[0].Value = resource.no;

                    // Handled stops the exporter from writing the raw boolean over the text that
                    // was just set.
                    e.Handled = true;
                }
            }
        }

        #endregion
    }
}
