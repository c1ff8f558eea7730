/*
 * Handles the race-run form's export and dashboard chores: writing the ranking JSON to disk,
 * highlighting the clickable summary panels on hover, exporting the results grid to HTML or Excel,
 * opening the best-lap window and disposing the form. Both grid exports follow the same order:
 * recompute the gaps with the ranking order chosen in cmbOrdinamentoClassifica, refresh the
 * dataset, ask for a file, then write it. The HTML path builds the page by hand and formats each
 * cell through GetFormattedCellValue. The Excel path relies on the Syncfusion exporter, with
 * Options_CellExporting rewriting cells. Both paths turn booleans into yes/no text and route ids
 * into names from DicPercorsiDatagrid.
 */
using CsvHelper;
using CsvHelper.Configuration;
using FontAwesome.Sharp;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using CyleRel.Properties;
using Microsoft.Extensions.Hosting;
using Npgsql;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using Syncfusion.Data;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGridConverter;
using Syncfusion.WinForms.DataGridConverter.Events;
using Syncfusion.WinForms.ListView.Enums;
using Syncfusion.XlsIO;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Windows.Input;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Color = System.Drawing.Color;
using static NpgsqlTypes.NpgsqlTsQuery;
using static QuestPDF.Helpers.Colors;

namespace CyleRel.forms
{
    public partial class race_run : Form
    {
        /// <summary>
        /// Awaits the JSON export without letting errors escape, so callers can start it and ignore
        /// failures, which only reach the log.
        /// </summary>
        private async Task ExportJsonInBackground(bool enableExport, string fileDir)
        {
            try
            {
                // The name comes from the race id, so a race with id 42 writes
                // "42_data_ranking.json" inside fileDir, and each export of the same race
                // overwrites the previous file.
                string fileName = GARA.id.ToString() + "_data_ranking.json";
                string fullPath = Path.Combine(fileDir, fileName);

                await jsonFileExport(enableExport, fullPath);
            }
            catch (Exception ex)
            {
                // Logs the whole exception, stack trace included, rather than just the message.
                globals.log.Error($"Error exporting JSON: {ex}");
            }
        }

        //Panel colore iscritti
        private void pnlIscritti_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor is set on the whole form, not on the panel, so it stays until the
            // matching MouseLeave resets it to Default. Each leave handler must restore the same
            // three properties its enter handler changed.
            this.Cursor = Cursors.Hand;
            pnlIscritti.BackColor = globals.ralmetec_blue_highlight;
            bOpenIscritti.IconColor = globals.ralmetec_highlight_orange_color;
        }
        private void pnlIscritti_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            pnlIscritti.BackColor = globals.ralmetec_blue;
            bOpenIscritti.IconColor = System.Drawing.Color.White;
        }
        //Panel colore Rilevazioni
        private void lblNdetections_MouseEnter(object sender, EventArgs e)
        {
            // These handlers are wired to the label but recolour pnlDetections and its icon, so
            // hovering the label highlights the whole detections panel.
            this.Cursor = Cursors.Hand;
            pnlDetections.BackColor = globals.ralmetec_blue_highlight;
            bRilevazioniDettagli.IconColor = globals.ralmetec_highlight_orange_color;
        }
        private void lblNdetections_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            pnlDetections.BackColor = globals.ralmetec_blue;
            bRilevazioniDettagli.IconColor = System.Drawing.Color.White;
        }
        //Panel colore Intermedi
        private void pnlIntermedi_MouseEnter(object sender, EventArgs e)
        {
            // Same enter and leave pattern as the other panels: blue highlight with an orange icon
            // on enter, plain blue with a white icon on leave.
            this.Cursor = Cursors.Hand;
            pnlIntermedi.BackColor = globals.ralmetec_blue_highlight;
            bIntermediDettagli.IconColor = globals.ralmetec_highlight_orange_color;
        }
        private void pnlIntermedi_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            pnlIntermedi.BackColor = globals.ralmetec_blue;
            bIntermediDettagli.IconColor = System.Drawing.Color.White;
        }
      
        //Panel colore Start gara
        private void pnlSpunta_MouseEnter(object sender, EventArgs e)
        {
            // Highlights the start/stop panel the same way; it only changes colours and does not
            // touch the start or stop state.
            this.Cursor = Cursors.Hand;
            pnlSpunta.BackColor = globals.ralmetec_blue_highlight;
            bStartStopSpunta.IconColor = globals.ralmetec_highlight_orange_color;
        }
        private void pnlSpunta_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            pnlSpunta.BackColor = globals.ralmetec_blue;
            bStartStopSpunta.IconColor = System.Drawing.Color.White;
        }
        //Panel colore Percorsi
        private void pnlPercorsi_MouseEnter(object sender, EventArgs e)
        {
            // Same enter and leave pattern, applied to the routes panel and its open button.
            this.Cursor = Cursors.Hand;
            pnlPercorsi.BackColor = globals.ralmetec_blue_highlight;
            bOpenPercorsi.IconColor = globals.ralmetec_highlight_orange_color;
        }
        private void pnlPercorsi_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            pnlPercorsi.BackColor = globals.ralmetec_blue;
            bOpenPercorsi.IconColor = System.Drawing.Color.White;
        }
        private void dateTimeStartPercorso_Validating(object sender, CancelEventArgs e)
        {
        }
        
 
        private void race_run_Shown(object sender, EventArgs e)
        {
        }

        private void hTMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Task.Run lets the click handler return at once, but Invoke sends the whole body back
            // to the UI thread, because the grid, combobox and dialogs are UI controls. The pool
            // thread waits until the body finishes.
            Task.Run(() =>
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // Gaps are recomputed before FillDataset so the exported grid matches the
                    // ranking order currently selected in the combobox.
                    globals.CalcolaTuttiDistacchi(bIscrizioni, cmbOrdinamentoClassifica.SelectedIndex, config);

                    FillDataset(false);

                    // The default file name is the race name, an underscore, the race date as
                    // yyyyMMdd digits, an underscore, then the localized word for results.
                    SaveFileDialog fileSaved = new()
                    {
                        FilterIndex = 1,
                        FileName = GARA.nome_gara + "_" + GARA.data_gara.ToString("yyyyMMdd") + "_" + resource.risultati,
                        Filter = "HTML files(*.html) | *.html"
                    };

                    if (fileSaved.ShowDialog() == DialogResult.OK)
                    {
                        // The message only appears after the dialog returns OK. If the user
                        // cancels, nothing is written and no message is shown.
                        EsportaClassificaHtml(dgRisultati, fileSaved.FileName, GARA.nome_gara);
                        MessageBox.Show(resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                });
            });
        }

        /// <summary>
        /// Builds the whole page in memory and writes it to disk in one call at the end, so a
        /// failure part-way leaves no partial file behind.
        /// </summary>
        private void EsportaClassificaHtml(SfDataGrid dataGrid, string pathFile, string nomeGara)
        {
            try
            {
                StringBuilder html = new StringBuilder();
                // The race name is encoded once and reused for both the title and the heading, so
                // characters like < or & cannot break the markup.
                string nomeGaraHtml = System.Net.WebUtility.HtmlEncode(nomeGara);

                // HTML Header con CSS
                html.AppendLine(@"
                <!DOCTYPE html>
                <html lang='it'>
                <head>
                    <meta charset='UTF-8'>
                    <meta name='viewport' content='width=device-width, initial-scale=1.0'>
                    <title>Classifica " + nomeGaraHtml + @"</title>
                    <style>
                        body {
                            font-family: 'Segoe UI', Tahoma, Geneva, Verdana, sans-serif;
                            margin: 0;
                            padding: 20px;
                            background-color: #f5f5f5;
                        }
                        .container {
                            min-width: 1200px;
                            width: fit-content;
                            margin: 0 auto;
                            background-color: white;
                            padding: 20px;
                            border-radius: 8px;
                            box-shadow: 0 2px 4px rgba(0,0,0,0.1);
                            overflow-x: auto;
                        }
                        h1 {
                            color: #333;
                            text-align: center;
                            margin-bottom: 30px;
                        }
                        .info {
                            text-align: center;
                            color: #666;
                            margin-bottom: 20px;
                        }
                        table {
                            width: 100%;
                            border-collapse: collapse;
                            margin-top: 20px;
                        }
                        th, td {
                            padding: 8px;
                            text-align: left;
                            border-bottom: 1px solid #ddd;
                        }
                        th {
                            background-color: #f8f9fa;
                            color: #333;
                            font-weight: bold;
                            font-size: 0.9em;            
                            white-space: nowrap;         
                            overflow: hidden;
                            text-overflow: ellipsis;
                        }
                        tr:nth-child(even) {
                            background-color: #f8f9fa;
                        }
                        tr:hover {
                            background-color: #f2f2f2;
                        }
                       @media print {
                            body {
                                background-color: white;
                            }
                            .container {
                                box-shadow: none;
                                min-width: auto;
                                width: 100%;
                                overflow-x: visible;
                            }
                            th {
                                font-size: 0.9em;
                            }
                        }
                    </style>
                </head>
                <body>
                    <div class='container'>
                        <h1>" + nomeGaraHtml + @"</h1>
                        <div class='info'>
                            
                        </div>
                        <table>
                            <thead>
                                <tr>");

                // Get visible columns
                var visibleColumns = dataGrid.Columns.Where(c => c.Visible);

                // Add headers
                foreach (var column in visibleColumns)
                {
                    // Headers use the same filtered column sequence as the cells below, so header
                    // and cell order always match.
                    html.AppendLine($"<th>{System.Net.WebUtility.HtmlEncode(column.HeaderText)}</th>");
                }

                html.AppendLine("</tr></thead><tbody>");

                // Get grid data
                var gridData = dataGrid.DataSource as IEnumerable;
                // Rows are read from DataSource in its own order, not from the grid's view. If
                // DataSource is not an IEnumerable, Cast throws, the catch below shows the error
                // and no file is written.
                var records = gridData.Cast<object>();

                // Add data rows
                foreach (var record in records)
                {
                    html.AppendLine("<tr>");

                    // visibleColumns is a lazy query and is evaluated again for every row; the
                    // result stays the same because visibility does not change during the loop.
                    foreach (var column in visibleColumns)
                    {
                        // Get formatted string value for the cell
                        string cellValue = GetFormattedCellValue(record, column);

                        // Every cell value is HTML-encoded, so text from the data cannot inject
                        // tags into the page.
                        html.AppendLine($"<td>{System.Net.WebUtility.HtmlEncode(cellValue)}</td>");
                    }

                    html.AppendLine("</tr>");
                }

                // Close HTML document
                html.AppendLine(@"
                            </tbody>
                        </table>
                    </div>
                </body>
                </html>");

                // Write to file
                File.WriteAllText(pathFile, html.ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                // Errors reach the user as a message box rather than being thrown, so the caller
                // continues normally either way.
                MessageBox.Show($"Errore durante l'esportazione HTML: {ex.Message}",
                    "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the cell value by reflection, using the column's MappingName as the property name.
        /// An unknown property gives null, which becomes an empty string.
        /// </summary>
        private string GetFormattedCellValue(object record, GridColumn column)
        {
            try
            {
                // The ?. operator turns a missing property into null instead of throwing.
                var propValue = record.GetType().GetProperty(column.MappingName)?.GetValue(record);

                switch (column.MappingName)
                {
                    case "pagato":
                    case "spunta":
                        // Convert.ToBoolean(null) returns false, so a missing flag prints the
                        // localized "no".
                        return Convert.ToBoolean(propValue) ? resource.si : resource.no;

                    case "id_percorso":
                        // A numeric id found in the dictionary becomes its route name; for example
                        // 3 becomes DicPercorsiDatagrid[3]. An unknown id falls back to its own
                        // text. A non-numeric value makes Convert.ToInt32 throw, which ends in the
                        // catch below.
                        return propValue != null && DicPercorsiDatagrid.ContainsKey(Convert.ToInt32(propValue))
                            ? DicPercorsiDatagrid[Convert.ToInt32(propValue)]
                            : propValue?.ToString() ?? "";

                    default:
                        return propValue?.ToString() ?? "";
                }
            }
            catch
            {
                // Any conversion failure yields an empty cell instead of stopping the whole
                // export.
                return "";
            }
        }

        /// <summary>
        /// Does the same recompute-and-refresh as the HTML export, then hands the grid to the
        /// Syncfusion exporter instead of building the file by hand.
        /// </summary>
        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                this.Invoke((MethodInvoker)delegate
                {
                    globals.CalcolaTuttiDistacchi(bIscrizioni, cmbOrdinamentoClassifica.SelectedIndex, config);

                    FillDataset(false);

                    ExcelExportingOptions options = new ExcelExportingOptions();
                    options.AllowOutlining = true;
                    // The handler must be attached before ExportToExcel runs, because it is called
                    // for each cell during that export.
                    options.CellExporting += Options_CellExporting;
                    options.ExcelVersion = ExcelVersion.Excel2013;

                    // Add exclude hidden columns
                    foreach (GridColumn column in dgRisultati.Columns)
                    {
                        if (!column.Visible)
                        {
                            // Hidden columns are excluded by MappingName, so the sheet contains
                            // the same columns as the HTML export.
                            options.ExcludeColumns.Add(column.MappingName);
                        }
                    }

                    // Exports from dgRisultati.View rather than from DataSource. The workbook
                    // exists in memory before the save dialog opens, so the export work is done
                    // even if the user cancels.
                    var excelEngine = dgRisultati.ExportToExcel(dgRisultati.View, options);
                    var workBook = excelEngine.Excel.Workbooks[0];

                    // FilterIndex is 1-based; 2 preselects the 2007 to 2010 .xlsx entry.
                    SaveFileDialog fileSaved = new()
                    {
                        FilterIndex = 2,
                        FileName = GARA.nome_gara + "_" + GARA.data_gara.ToString("yyyyMMdd") + "_" + resource.risultati,
                        Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx"
                    };

                    if (fileSaved.ShowDialog() == DialogResult.OK)
                    {
                        // OpenFile creates or overwrites the chosen file, and the using block
                        // closes it after SaveAs.
                        using (Stream stream = fileSaved.OpenFile())
                        {
                            // The filter the user picked decides the saved format, overriding the
                            // Excel2013 set in options: 1 saves as 97 to 2003, 2 as 2010, and
                            // anything else (the third entry) as 2013.
                            if (fileSaved.FilterIndex == 1)
                                workBook.Version = ExcelVersion.Excel97to2003;
                            else if (fileSaved.FilterIndex == 2)
                                workBook.Version = ExcelVersion.Excel2010;
                            else
                                workBook.Version = ExcelVersion.Excel2013;

                            workBook.SaveAs(stream);
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Runs once per exported cell and only rewrites record cells of three columns; header and
        /// other cells pass through unchanged.
        /// </summary>
        private void Options_CellExporting(object sender, DataGridCellExcelExportingEventArgs e)
        {
            //convert "true" and "false" to "SI" and "NO" while exporting to Excel  
            if ((e.CellType == ExportCellType.RecordCell) && ((e.ColumnName == "pagato") || (e.ColumnName == "spunta")))
            {
                // Boxing and Equals(true) treat anything other than a boxed true, including null
                // and false, as "no".
                if (((object)e.CellValue).Equals(true))
                    e.Range.Cells[0].Value = resource.si;
                else
                    e.Range.Cells[0].Value = resource.no;
                // Handled stops the exporter from writing the raw boolean over the replacement
                // text.
                e.Handled = true;
            }

            //convert the route id to the route name while exporting to Excel  
            if ((e.CellType == ExportCellType.RecordCell) && (e.ColumnName == "id_percorso"))
            {
                try
                {
                    // An id missing from the dictionary throws KeyNotFoundException, which is
                    // swallowed. Handled then stays false, so the raw id is exported instead of a
                    // name.
                    e.Range.Cells[0].Value = DicPercorsiDatagrid[Convert.ToInt32((object)e.CellValue)];
                    e.Handled = true;
                }
                catch { }
            }
        }

        private void bBestLap_Click(object sender, EventArgs e)
        {
            // Keeps at most one best-lap window: a new one is created only when none exists or the
            // previous one was closed and disposed.
            if (frmBestLap == null || frmBestLap.IsDisposed)
            {
                // The window gets the form's registrations, detections and routes, so it works on
                // the same data as this form.
                frmBestLap = new race_best_lap(bIscrizioni, bRilevazioni, bPercorsi);
                // Show(this) makes race_run the owner, so the window stays above the form and
                // closes along with it.
                frmBestLap.Show(this);
            }
            else
            {
                // Restores a minimized window first, because BringToFront alone does not
                // un-minimize it.
                frmBestLap.WindowState = FormWindowState.Normal;
                frmBestLap.BringToFront();
            }
        }



        private void bShowPerformance_Click(object sender, EventArgs e)
        {
           
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the components container; when called from a
            // finalizer (disposing false), only the base class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
