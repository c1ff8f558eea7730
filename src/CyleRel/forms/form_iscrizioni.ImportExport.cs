/*
 * Import, export and bulk-update handlers for the registrations grid of a race form. A CSV import
 * reads rows through CsvHelper into a list that is passed to csv_excel_import. When that dialog
 * closes, the registrations for GARA.id are reloaded from public.iscrizioni, and any registration
 * without a known route is given the first one. Exports go to Excel and PDF through the Syncfusion
 * grid converters, which skip hidden columns and swap ids for names in event handlers, or to a CSV
 * built by hand. The utility buttons walk the rows, save each change with UpdateRecordAsync,
 * advance progressBar1 and end with FillDataset to reload.
 */
using Syncfusion.Data;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Grid;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGridConverter;
using Syncfusion.WinForms.DataGridConverter.Events;
using Syncfusion.WinForms.ListView.Events;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.PdfViewer;
using Syncfusion.XlsIO;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using static CyleRel.classes.db_ralmetec;
using static CyleRel.classes.globals;

namespace CyleRel.forms
{
    public partial class form_iscrizioni : Form
    {
        #region Import
        /// <summary>
        /// Lets the user pick a .csv file, parses it with ReadCsvFile and opens the import dialog
        /// modally for the current race and its routes. Form_import_FormClosing is attached first
        /// so the grid is reloaded when the dialog closes. A file that parses to no rows shows a
        /// warning instead. Any exception from reading or from the dialog ends in an error box, so
        /// the form stays open.
        /// </summary>
        private void bImportCsv_Click(object sender, EventArgs e)
        {

            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "CSV files (*.csv)|*.csv";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    List<object> result = ReadCsvFile(fileDialog.FileName);


                    if (result.Any())
                    {
                        // The import dialog gets the raw rows, the import kind, the race id and
                        // the route list, so it can map columns and pick routes itself.
                        csv_excel_import frm_import = new csv_excel_import(ImportCsvType.iscrizioni, result, GARA.id, bPercorsi);
                        frm_import.FormClosing += Form_import_FormClosing;
                        frm_import.ShowDialog();
                    }
                    else
                    {
                        MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                        MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_no_data, Properties.resource.tes_anagrafica_int_no_data, MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
        /// Runs when the import dialog closes. It reloads every registration of GARA.id so the
        /// imported rows appear, then repairs their route references.
        /// </summary>
        private async void Form_import_FormClosing(object? sender, FormClosingEventArgs e)
        {

            bIscrizioni = new BindingList<iscrizioni>();
            // This replaces the bound list object, so the grid must be rebound below. Otherwise it
            // would keep showing the old list.
            bIscrizioni = await SelectRecordsAsync<iscrizioni>("public.iscrizioni", "id_gara", GARA.id);
            foreach (iscrizioni iscr in bIscrizioni)
            {
                try
                {
                    // A route id of 0, or an id that is not in bPercorsi, counts as missing. For
                    // example, with routes 4 and 7 and a row holding 9, the row is set to 4, both
                    // in memory and in the database as a Numeric field. With no routes loaded, the
                    // row is left as it is.
                    if (iscr.id_percorso == 0 || !bPercorsi.Any(p => p.id == iscr.id_percorso))
                    {
                        if (bPercorsi.Count > 0)
                        {
                            iscr.id_percorso = bPercorsi[0].id;
                            await UpdateRecordAsync("public.iscrizioni", iscr.id, "id_percorso", bPercorsi[0].id, "Numeric");
                        }
                    }
                }
                catch { }

            }

            // Rebinding, refreshing and updating the counter must follow the repair loop, so the
            // grid and the count show the corrected routes.
            dgIscrizioni.DataSource = bIscrizioni;
            dgIscrizioni.Refresh();
            AggiornaContatore(bIscrizioni.Count);

            if (isPnlPettoraleVisible)
            {
                UpdatePettoralePanel();
            }
        }
        #endregion

        #region Export
        /// <summary>
        /// Exports the current grid view, including its grouping and sorting, to a workbook. Then
        /// it lets the user choose the file format and location.
        /// </summary>
        private void bExportExcel_Click(object sender, EventArgs e)
        {

            ExcelExportingOptions exportingOptions = new ExcelExportingOptions();
            exportingOptions.AllowOutlining = true;
            // Options_CellExporting turns the pagato booleans and the route ids into readable text
            // while each cell is written.
            exportingOptions.CellExporting += Options_CellExporting;
            exportingOptions.ExcelVersion = ExcelVersion.Excel2013;
            //Exists if excluding the column on export
            foreach (GridColumn col in dgIscrizioni.Columns)
            {
                // Hidden grid columns are left out, so the sheet holds the same columns the user
                // sees.
                if (!col.Visible)
                    exportingOptions.ExcludeColumns.Add(col.MappingName);
            }
            var excelEngine = dgIscrizioni.ExportToExcel(dgIscrizioni.View, exportingOptions);

            IWorkbook SelectWorkBook = excelEngine.Excel.Workbooks[0];
            // Outlining keeps the grid groups as row outlines. Expanding them, subgroups included,
            // opens every grouped row in the saved file.
            SelectWorkBook.Worksheets[0].Range.ExpandGroup(ExcelGroupBy.ByRows, ExpandCollapseFlags.IncludeSubgroups);

            // The default file name joins the race name and its date as yyyyMMdd, for example a
            // race on 5 March 2024 gives name_20240305.
            SaveFileDialog? saveFileDialog = new SaveFileDialog { FilterIndex = 2, FileName = GARA.nome_gara + "_" + GARA.data_gara.ToString("yyyyMMdd"), Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx" };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (Stream stream = saveFileDialog.OpenFile())
                {
                    // FilterIndex is 1-based and follows the three filter entries: 1 saves as
                    // Excel 97-2003, 2 as Excel 2010 and 3 as Excel 2013. The version is set just
                    // before SaveAs, so the format chosen in the dialog decides the output.
                    if (saveFileDialog.FilterIndex == 1)
                        SelectWorkBook.Version = ExcelVersion.Excel97to2003;
                    else if (saveFileDialog.FilterIndex == 2)
                        SelectWorkBook.Version = ExcelVersion.Excel2010;
                    else
                        SelectWorkBook.Version = ExcelVersion.Excel2013;




                    SelectWorkBook.SaveAs(stream);





                }
            }
        }

        /// <summary>
        /// Called for every exported cell. It only takes over record cells of two columns. Header
        /// cells and all other columns keep the converter's default output.
        /// </summary>
        private void Options_CellExporting(object sender, DataGridCellExcelExportingEventArgs e)
        {
            if (e.CellType == ExportCellType.RecordCell && e.ColumnName == "pagato")
            {
                // The cell value is compared with the boxed true, so only a real true becomes the
                // localized yes. Any other value, such as false, becomes the localized no.
                if (e.CellValue.Equals(true))
                    e.Range.Cells[0].Value = Properties.resource.si;
                else
                    e.Range.Cells[0].Value = Properties.resource.no;

                e.Handled = true;
            }

            if (e.CellType == ExportCellType.RecordCell && e.ColumnName == "id_percorso")
            {
                try
                {
                    // The route id is looked up in DicPercorsi to write the route name. If the
                    // conversion or the lookup throws, Handled stays false and the raw id is
                    // exported.
                    e.Range.Cells[0].Value = DicPercorsi[Convert.ToInt32(e.CellValue)];
                    e.Handled = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds a PDF of the visible grid, with the race name and date as a header on top and a
        /// "Pag. n" footer below, and shows it in pdfviewer_form.
        /// </summary>
        private void bStampa_Click(object sender, EventArgs e)
        {
            PdfDocument document = new PdfDocument();
            //Setting the page oriention
            var dialog = new PrintPreviewDialog();
            // With more than 9 checked columns the page turns to landscape and fontsize drops to
            // 7. Options_Exporting builds its header and record fonts from fontsize.
            if (cmbShowColumns.CheckedItems.Count > 9)
            {
                document.PageSettings.Orientation = Syncfusion.Pdf.PdfPageOrientation.Landscape;
                fontsize = 7;
            }
            PdfExportingOptions options = new PdfExportingOptions();
            options.AutoColumnWidth = true;
            // All columns are fitted onto one page width, and the header row is repeated on each
            // page the grid runs onto.
            options.FitAllColumnsInOnePage = true;
            options.RepeatHeaders = true;
            options.ExportFormat = true;
            options.ExportTableSummary = true;

            foreach (GridColumn col in dgIscrizioni.Columns)
            {
                if (!col.Visible)
                    options.ExcludeColumns.Add(col.MappingName);
            }
            options.Exporting += Options_Exporting;
            var page = document.Pages.Add();
            //Creates a new PdfPageTemplateElement narrowBounds's Width of Page with height 50 to draw footer.
            RectangleF narrowBounds = new RectangleF(0f, 10, document.Pages[0].GetClientSize().Width, 50);
            PdfPageTemplateElement footer = new PdfPageTemplateElement(narrowBounds);
            //Create a new PdfStandardfont
            PdfFont font = new PdfStandardFont(PdfFontFamily.Helvetica, 7);
            PdfBrush fontBrush = new PdfSolidBrush(Color.Black);
            PdfPageNumberField pageNumber = new PdfPageNumberField(font, fontBrush);
            // The composite field puts the current page number into the "Pag. {0}" pattern, so
            // page 3 prints "Pag. 3".
            PdfCompositeField compositeField = new PdfCompositeField(font, fontBrush, "Pag. {0}", pageNumber);
            compositeField.Bounds = footer.Bounds;
            //Draws a text in footer
            compositeField.Draw(footer.Graphics, new PointF(250, 40));
            // Set as the document's bottom template, so the footer appears on every page,
            // including pages the grid adds when it runs over.
            document.Template.Bottom = footer;
            PdfViewerControl viewerControl = new PdfViewerControl();
            MemoryStream stream = new MemoryStream();
            //Exports the grid to PDF document.
            PdfGrid pdfGrid = dgIscrizioni.ExportToPdfGrid(dgIscrizioni.View, options);
            // The grid is drawn 30 points down on the first page. If it runs over, more pages are
            // added.
            pdfGrid.Draw(page, new PointF(0, 30));
            //Creates a new PdfPageTemplateElement wideBounds's Width of Page with height 50 to draw header.
            RectangleF wideBounds = new RectangleF(0f, 0, document.Pages[0].GetClientSize().Width, 50);
            PdfPageTemplateElement header = new PdfPageTemplateElement(wideBounds);
            //Create a new PdfStandardfont
            PdfFont font2 = new PdfStandardFont(PdfFontFamily.Helvetica, 20, PdfFontStyle.Bold);
            //Draws a text in header
            header.Graphics.DrawString(GARA.nome_gara + " - " + GARA.data_gara.ToString(), font2, PdfPens.Black, 70, 3);
            // The header template is set after the grid is drawn, but as a document template it
            // still applies to every page when the document is saved.
            document.Template.Top = header;
            // The document is written to memory, and that stream is what the viewer form gets. No
            // file is written to disk.
            document.Save(stream);
            //Attaches the document to PdfViewer control.

            pdfviewer_form frm = new pdfviewer_form(stream);
            frm.ShowDialog();
        }

        /// <summary>
        /// Styles PDF cells as they are exported. Header cells get a bold Helvetica font on
        /// WhiteSmoke, and record cells a regular font on white, both at the current fontsize.
        /// </summary>
        private void Options_Exporting(object sender, DataGridPdfExportingEventArgs e)
        {
            if (e.CellType == ExportCellType.HeaderCell)
            {
                PdfFont headerFont = new PdfStandardFont(PdfFontFamily.Helvetica, fontsize, PdfFontStyle.Bold);
                e.CellStyle.Font = headerFont;
                e.CellStyle.BackgroundBrush = PdfBrushes.WhiteSmoke;
            }
            if (e.CellType == ExportCellType.RecordCell)
            {
                PdfFont regularFont = new PdfStandardFont(PdfFontFamily.Helvetica, fontsize, PdfFontStyle.Regular);
                e.CellStyle.Font = regularFont;
                e.CellStyle.BackgroundBrush = PdfBrushes.White;

            }
        }

        /// <summary>
        /// Parses the file as headerless CSV. The delimiter comes from GetCsvDelimiter and
        /// invariant culture is used. Each row becomes a dynamic object whose members CsvHelper
        /// names by position, because there is no header row. Exceptions go up to bImportCsv_Click.
        /// </summary>
        private List<object> ReadCsvFile(string fileName)
        {
            try
            {
                char delimiter = GetCsvDelimiter(fileName);

                var config = new CsvHelper.Configuration.CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    Delimiter = delimiter.ToString(),
                    Encoding = System.Text.Encoding.UTF8
                };
                config.HasHeaderRecord = false;

                using var reader = new StreamReader(fileName);
                using var csv = new CsvHelper.CsvReader(reader, config);
                var records = csv.GetRecords<dynamic>().ToList();
                // The dynamic rows are copied into a List of object, the type the import dialog
                // expects.
                return new List<object>(records);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the rows of the current grid view to a CSV file. The visible columns come first,
        /// then three extra fields: fee name, route name and amount paid. Every field, the last one
        /// included, is followed by the configured csv_separator, so each line ends with a
        /// separator.
        /// </summary>
        private void bDownloadCsv_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.FileName = "athletes_" + DateTime.Now.ToString("yyyy-MM-dd");
            saveFile.FilterIndex = 2;

            saveFile.Filter = "CSV Files(*.csv)|*.csv";

            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                StringBuilder csvContent = new StringBuilder();

                foreach (GridColumn item in dgIscrizioni.Columns)
                {
                    if (item.Visible)
                    {
                        csvContent.Append(item.HeaderText);
                        csvContent.Append(Properties.Settings.Default.csv_separator);
                    }
                }

                // These three headers line up with the quota, percorso and price values added at
                // the end of each data row.
                csvContent.Append(Properties.resource.quota_iscrizione);
                csvContent.Append(Properties.Settings.Default.csv_separator);
                csvContent.Append(Properties.resource.percorsi);
                csvContent.Append(Properties.Settings.Default.csv_separator);
                csvContent.Append(Properties.resource.pagamento);
                csvContent.Append(Properties.Settings.Default.csv_separator);
                csvContent.AppendLine();

                // View.Records holds only the rows that pass the grid's current filter, so
                // filtered-out registrations are not exported.
                foreach (RecordEntry item in dgIscrizioni.View.Records)
                {
                    bool pagato = false;
                    string percorso = "";
                    string quota = "";
                    int id_quota = 0;

                    foreach (GridColumn col in dgIscrizioni.Columns)
                    {
                        // pagato, quota_iscrizione and id_percorso are read whether or not their
                        // columns are visible, because the three extra fields need them.
                        if (col.MappingName == "pagato")
                        {
                            // GetCellValue returns the bool as text, so a true value arrives as
                            // "True".
                            if (GetCellValue(item.Data, col.MappingName) == "True")
                            {
                                pagato = true;
                            }

                        }
                        if (col.MappingName == "quota_iscrizione")
                        {
                            try
                            {
                                id_quota = Convert.ToInt32(GetCellValue(item.Data, col.MappingName));
                                // The fee id is used both to find the fee name in DicQuote and,
                                // below, to find its live price. If the conversion or the lookup
                                // fails, quota stays empty. id_quota keeps whatever value was set
                                // before the failure.
                                quota = DicQuote[id_quota];
                            }
                            catch { }
                        }
                        if (col.MappingName == "id_percorso")
                        {
                            try
                            {
                                percorso = DicPercorsi[Convert.ToInt32(GetCellValue(item.Data, col.MappingName))];
                            }
                            catch { }
                        }
                        if (col.Visible)
                        {
                            var cellValue = GetCellValue(item.Data, col.MappingName);

                            // Append the cell value to the CSV content
                            csvContent.Append(cellValue);
                            csvContent.Append(Properties.Settings.Default.csv_separator);
                        }
                    }

                    csvContent.Append(quota);
                    csvContent.Append(Properties.Settings.Default.csv_separator);
                    csvContent.Append(percorso);
                    csvContent.Append(Properties.Settings.Default.csv_separator);


                    // The amount is only filled in for paid rows. It is the
                    // race_subscription_tax_price of the bQuoteLive entry whose id matches the
                    // fee, or "0" when there is none. For example, a paid row with fee 3 and a
                    // live entry priced 25 gives 25, and an unpaid row gives 0.
                    if (pagato)
                    {
                        var quota_live = bQuoteLive.FirstOrDefault(q => q.id_race_subscription_tax == id_quota);
                        var price = quota_live != null ? quota_live.race_subscription_tax_price.ToString() : "0";
                        csvContent.Append(price);
                    }
                    else
                    {
                        csvContent.Append("0");
                    }
                    csvContent.Append(Properties.Settings.Default.csv_separator);

                    csvContent.AppendLine();

                }
                // The whole text is built in memory and written in one call, which replaces any
                // existing file at the chosen path.
                File.WriteAllText(saveFile.FileName, csvContent.ToString());
                Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.tes_anagrafica_msg_export, Properties.resource.tes_anagrafica_int_export, MessageBoxButtons.OK, MessageBoxIcon.Information);


            }
        }

        /// <summary>
        /// Reads a property by name through reflection and returns its text. A missing property or
        /// a null value gives an empty string, so callers can always append or compare the result.
        /// </summary>
        private string GetCellValue(object dataItem, string columnName)
        {
            var property = dataItem.GetType().GetProperty(columnName);
            if (property != null)
            {
                var value = property.GetValue(dataItem);
                return value != null ? value.ToString() : string.Empty;
            }
            return string.Empty;
        }
        #endregion

        #region Utilities
        /// <summary>
        /// After the user confirms, goes through the filtered grid rows and asks GetGender for a
        /// gender from each first name. It writes sesso only where the result differs, and counts
        /// those changes. The result "ERROR" stops the loop and shows an error box instead of the
        /// count.
        /// </summary>
        private async void bCalcolaGender_Click(object sender, EventArgs e)
        {
            Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;

            if (Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.calcola_sesso_nome_msg, Properties.resource.calcola_sesso_nome_int, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string gen = "";

                progressBar1.Minimum = 0;
                // The maximum is the number of filtered view records, which is the same sequence
                // the loop walks. The bar therefore reaches its end when every row is processed.
                progressBar1.Maximum = dgIscrizioni.View.Records.Count();
                progressBar1.Step = 1;
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                // The grid is disabled while the awaited calls run, so the rows cannot be edited
                // or re-sorted in the middle of the loop.
                dgIscrizioni.Enabled = false;
                int count = 0;
                try
                {
                    foreach (var item in dgIscrizioni.View.Records)
                    {

                        int id = Convert.ToInt32(GetCellValue(item.Data, "id"));
                        string val_name = GetCellValue(item.Data, "nome");
                        gen = await GetGender(val_name);
                        // gen keeps "ERROR" after the break. The check after the loop uses it to
                        // pick the error message.
                        if (gen == "ERROR")
                            break;
                        string val_sesso = GetCellValue(item.Data, "sesso");
                        if (gen != val_sesso)
                        {
                            await UpdateRecordAsync("public.iscrizioni", id, "sesso", gen, "TextBox");
                            count++;
                        }


                        // The increment is posted back to the bar's own thread through Invoke. It
                        // is awaited so the bar moves forward once per row.
                        await Task.Run(() => { progressBar1.Invoke(new Action(() => { progressBar1.Value++; })); });

                    }
                }
                catch (Exception)
                {
                }
                // Whether the loop finished, broke or threw, the data is reloaded and the grid and
                // bar are restored before the message is shown. The error inside the loop is
                // swallowed, so only the count of changes made so far is reported.
                FillDataset();
                dgIscrizioni.Enabled = true;
                progressBar1.Visible = false;
                if (gen == "ERROR")
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.iscrizioni_msg_error_sesso, Properties.resource.iscrizioni_calcola_sesso_nome, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.iscrizioni_msg_record_modificati + " " + count.ToString(), Properties.resource.iscrizioni_calcola_sesso_nome, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }

        /// <summary>
        /// After the user confirms, asks CalcolaCategoriaGARA for the category of each registration
        /// against the current race. count is passed into each call and read back from it, so the
        /// helper decides which rows count as changed.
        /// </summary>
        private async void bCalcolaCategorie_Click(object sender, EventArgs e)
        {
            Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;

            if (Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.calcola_categorie_msg, Properties.resource.calcola_categorie_int, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                progressBar1.Minimum = 0;
                progressBar1.Maximum = bIscrizioni.Count;
                progressBar1.Step = 1;
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                dgIscrizioni.Enabled = false;
                int count = 0;
                try
                {
                    // This walks the bound list, not the filtered view, so the bar maximum is
                    // the number of bound entries.
                    foreach(var iscrizione in bIscrizioni)
                    {
                        // Null entries, or a missing race, are skipped without moving the bar, so
                        // the bar may stop short of its maximum.
                        if (iscrizione != null && GARA != null)
                        {
                            string cat = "";
                            (count, cat) = await CalcolaCategoriaGARA(iscrizione, GARA, count, true);
                            await Task.Run(() => { progressBar1.Invoke(new Action(() => { progressBar1.Value++; })); });

                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    log.Error("update category subscriptions: " + ex.Message);
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.calcola_categoria_msg_error, Properties.resource.calcola_categorie_int, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                FillDataset();
                dgIscrizioni.Enabled = true;
                progressBar1.Visible = false;
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.iscrizioni_msg_record_modificati + " " + count.ToString(), Properties.resource.calcola_categorie_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }

        /// <summary>
        /// After the user confirms, looks up each registration's codice_team in the team table and
        /// copies the first match's nome_team into the registration. A match with a null or empty
        /// name is skipped. Only registrations with a birth date are processed.
        /// </summary>
        private async void bAssegnaTeam_Click(object sender, EventArgs e)
        {
            Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;



            if (Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.associa_team_msg, Properties.resource.associa_team_int, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                progressBar1.Minimum = 0;
                // The maximum counts only registrations with data_nascita set, matching the rows
                // the loop advances the bar for. For example, 120 entries with 5 missing a birth
                // date give a maximum of 115.
                progressBar1.Maximum = bIscrizioni.Count(d => d.data_nascita != null);
                progressBar1.Step = 1;
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                dgIscrizioni.Enabled = false;
                int count = 0;
                try
                {
                    foreach (var dataItem in bIscrizioni)
                    {
                        if (dataItem.data_nascita != null)
                        {
                            int id = dataItem.id;
                            string codTeam = dataItem.codice_team;
                           
                                // One query is made per registration. When several team rows share
                                // the code, only the first one returned is used.
                                var recordTeam = await SelectRecordsAsync<Team>("team", "codice_team", codTeam);
                                if (recordTeam != null && recordTeam.Count > 0 && recordTeam[0].nome_team != null && recordTeam[0].nome_team != string.Empty)
                                {
                                    await UpdateRecordAsync("public.iscrizioni", id, "nome_team", recordTeam[0].nome_team, "TextBox");
                                    count++;
                                }
                            

                            await Task.Run(() => { progressBar1.Invoke(new Action(() => { progressBar1.Value++; })); });
                        }

                    }

                }
                catch (Exception ex)
                {
                    log.Error("set team subscriptions from code: " + ex.Message);
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.calcola_categoria_msg_error, Properties.resource.calcola_categorie_int, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                FillDataset();
                dgIscrizioni.Enabled = true;
                progressBar1.Visible = false;
                Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.iscrizioni_msg_record_modificati + " " + count.ToString(), Properties.resource.calcola_categorie_int, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion


        #region Columns Combobox
        /// <summary>
        /// Binds the column picker to dic_columns_iscrizioni_db, with the keys as values and the
        /// labels as display text. It then checks every column whose same-named property in
        /// configIscr is true, and applies the visibility to the grid.
        /// </summary>
        private void LoadColumnsCombobox()
        {
            cmbShowColumns!.DataSource = dic_columns_iscrizioni_db;
            cmbShowColumns.DisplayMember = "Value";
            cmbShowColumns.ValueMember = "Key";
            cmbShowColumns.AllowSelectAll = true;
            cmbShowColumns.ShowToolTip = true;
            cmbShowColumns.DropDownClosing += CmbShowColumns_DropDownClosing;

            // The config is matched to the columns by property name. A property with no matching
            // key is ignored.
            PropertyInfo[] Attributes = typeof(IscrizioniConfig).GetProperties();
            foreach (PropertyInfo prop in Attributes)
            {
                object? value = prop.GetValue(configIscr);

                try
                {
                    if (value != null)
                    {
                        if (dic_columns_iscrizioni_db.ContainsKey(prop.Name))
                        {
                            // A matching property whose value is not a bool throws here. That one
                            // property is logged and skipped, and the loop goes on with the rest.
                            if ((bool)value)
                            {
                                cmbShowColumns.CheckedItems.Add(dic_columns_iscrizioni_db.SingleOrDefault(p => p.Key == prop.Name));
                            }
                        }
                    }
                }
                catch (Exception es)
                {
                    log.Error("iscrizioni - get visibility columns: " + es.Message);
                }
            }
            // Runs after all saved checks are applied, so the grid starts with the stored column
            // set.
            UpdateDataGridColumnsVisibility();
        }
        /// <summary>
        /// Saves the column choice each time the drop-down closes, so the next LoadColumnsCombobox
        /// call brings back the same visible columns.
        /// </summary>
        private void CmbShowColumns_DropDownClosing(object? sender, DropDownClosingEventArgs e)
        {
            SaveSettingsColumns();
        }
        #endregion
    }
}
