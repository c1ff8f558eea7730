/*
 * Exports the championship results in three forms: an Excel workbook built from the results grid,
 * a semicolon-separated CSV with one extra column per race, and a landscape team-ranking PDF. The
 * Excel path uses the Syncfusion grid converter plus a cell-exporting hook that rewrites flag and
 * route cells. The CSV path reads visible grid columns by reflection on iscrizioni_campionato and
 * queries the database once per row for race times. The PDF path totals points per team name from
 * bIscrizioniCampionato and bGroupedIscrizioni. All of them read shared form state such as
 * dgRisultati, gare_list and CAMPIONATO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.Configuration.Attributes;
using Dapper;
using FontAwesome.Sharp;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using Microsoft.Reporting.WinForms;
using Npgsql;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using SuperSimpleTcp;
using Syncfusion.Data;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGridConverter;
using Action = System.Action;
using Application = System.Windows.Forms.Application;
using Document = QuestPDF.Fluent.Document;
using IContainer = QuestPDF.Infrastructure.IContainer;

namespace CyleRel.forms
{
    public partial class race_campionati_dettagli : Form
    {


        /// <summary>
        /// The body is started with Task.Run but is sent back to the UI thread with Invoke. The
        /// grid export, the save dialog and the file write therefore all run on the UI thread.
        /// </summary>
        private void bExportExcel_Click(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                Invoke((MethodInvoker)(() =>
                {
                    var palestreOptions = new Syncfusion.WinForms.DataGridConverter.ExcelExportingOptions();
                    palestreOptions.AllowOutlining = true;
                    // The hook swaps the pagato and spunta flags for localized yes/no text, and
                    // route ids for route names, while each cell is written.
                    palestreOptions.CellExporting += Options_CellExporting;
                    palestreOptions.ExcelVersion = Syncfusion.XlsIO.ExcelVersion.Excel2013;


                    // Hidden grid columns are excluded, so the workbook shows only the columns the
                    // user currently sees.
                    foreach (var col in dgRisultati.Columns)
                    {
                        if (!col.Visible)
                        {
                            palestreOptions.ExcludeColumns.Add(col.MappingName);
                        }
                    }


                    //Export to Excel workbook
                    Syncfusion.XlsIO.ExcelEngine eeRisultati = dgRisultati.ExportToExcel(dgRisultati.View, palestreOptions);
                    // Only the first workbook created by the export engine is saved.
                    Syncfusion.XlsIO.IWorkbook Workbook = eeRisultati.Excel.Workbooks[0];

                    SaveFileDialog savedialog = new SaveFileDialog();
                    // FilterIndex is 1-based, so 2 preselects the "Excel 2007 to 2010" entry of
                    // the filter string below.
                    savedialog.FilterIndex = 2;
                    // The default file name is the championship name, its creation date as
                    // yyyyMMdd and the localized word for results, joined by underscores.
                    savedialog.FileName = CAMPIONATO.nome + "_" + CAMPIONATO.data_creazione.ToString("yyyyMMdd") + "_" + Properties.resource.risultati;
                    savedialog.Filter = "Excel 97 to 2003 Files(*.xls)|*.xls|Excel 2007 to 2010 Files(*.xlsx)|*.xlsx|Excel 2013 File(*.xlsx)|*.xlsx";

                    if (savedialog.ShowDialog() == DialogResult.OK)
                    {
                        // The filter the user picks sets the saved format: 1 gives Excel97to2003,
                        // 2 gives Excel2010, anything else gives Excel2013. This overrides the
                        // Excel2013 version set on the export options.
                        using (Stream stream = savedialog.OpenFile())
                        {
                            //Save the file in the given path.
                            if (savedialog.FilterIndex == 1)
                                Workbook.Version = Syncfusion.XlsIO.ExcelVersion.Excel97to2003;
                            else if (savedialog.FilterIndex == 2)
                                Workbook.Version = Syncfusion.XlsIO.ExcelVersion.Excel2010;
                            else
                                Workbook.Version = Syncfusion.XlsIO.ExcelVersion.Excel2013;

                            Workbook.SaveAs(stream);
                        }
                    }
                }));
            });

        }

        /// <summary>
        /// Called for every exported cell. Only record cells of the named columns are changed;
        /// header cells pass through untouched. Setting Handled stops the default value from being
        /// written over the new text.
        /// </summary>
        private void Options_CellExporting(object sender, Syncfusion.WinForms.DataGridConverter.Events.DataGridCellExcelExportingEventArgs e)
        {
            if(e.CellType == Syncfusion.WinForms.DataGridConverter.ExportCellType.RecordCell && (e.ColumnName == "pagato" || e.ColumnName == "spunta"))
            {
                // Only a boxed true maps to the localized yes. false, or any other value, is
                // written as the localized no.
                if (e.CellValue.Equals(true))
                    e.Range.Cells[0].Value = Properties.resource.si;
                else
                    e.Range.Cells[0].Value = Properties.resource.no;

                e.Handled = true;
            }

            // A route id is replaced by its display name from DicPercorsiDatagrid.
            if(e.CellType == Syncfusion.WinForms.DataGridConverter.ExportCellType.RecordCell && e.ColumnName == "id_percorso")
            {
                // If the value cannot be converted or the id is not in the dictionary, the
                // exception is caught and Handled stays false. The raw id is then exported.
                try
                {
                    e.Range.Cells[0].Value = DicPercorsiDatagrid[Convert.ToInt32(e.CellValue)];
                    e.Handled = true;
                }
                catch (Exception)
                {

                }
            }
        }

        private void bExportFile_Click(object sender, EventArgs e)
        {
            // Opens the export menu just under the button, since the Y offset equals the button's
            // height relative to the button.
            contextEsportaFile.Show(bExportFile, new Point(0, bExportFile.Height));
        }

        private async void fileCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;
                // Unlike the Excel name, this one uses today's date rather than the championship's
                // creation date.
                saveFileDialog.FileName = CAMPIONATO.nome + "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + Properties.resource.risultati;


                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    {
                        // The finally block puts the normal cursor back even if the export throws.
                        this.Cursor = Cursors.WaitCursor;

                        try
                        {
                            // Awaiting keeps the form responsive while the per-row database
                            // queries run.
                            await ExportToCSV(saveFileDialog.FileName);
                            MessageBox.Show(Properties.resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }

                    }
                }
            }
        }
        /// <summary>
        /// The header is the visible column headers followed by the race names in date order. Each
        /// row holds the visible values followed by one total time per race. The file is
        /// overwritten and written as UTF-8, and any error is shown in a message box instead of
        /// being thrown.
        /// </summary>
        private async Task ExportToCSV(string filePath)
        {
            try
            {
                using (var writer = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    // Headers come from HeaderText and values from MappingName, both using the
                    // same Visible filter, so header and value positions line up.
                    var visibleColumns = dgRisultati.Columns
                        .Where(col => col.Visible)
                        .Select(col => col.HeaderText)
                        .ToList();

                    var gareNames = gare_list
                        .OrderBy(g => g.data_gara)
                        .Select(g => g.nome_gara)
                        .ToList();

                    var headerColumns = new List<string>(visibleColumns);
                    headerColumns.AddRange(gareNames);

                    writer.WriteLine(string.Join(";", headerColumns));

                    // The view's records follow the grid's current filtering and sorting. Records
                    // whose data is not an iscrizioni_campionato are dropped.
                    var visibleRecords = dgRisultati.View.Records
                        .Select(record => record.Data as iscrizioni_campionato)
                        .Where(record => record != null);

                    foreach (var record in visibleRecords)
                    {
                        var rowValues = new List<string>();

                        foreach (var column in dgRisultati.Columns.Where(col => col.Visible))
                        {
                            object value = GetPropertyValue(record, column.MappingName);
                            rowValues.Add(FormatCellValue(value));
                        }


                        var gareTempi = new Dictionary<int, string>();
                        // Loads public.iscrizioni rows matched on the id column against this
                        // record's id_atleti values. This query runs once for every exported row.
                        var dettagliGare = await db_ralmetec.SelectRecordsAsyncListValuesOr<iscrizioni>("public.iscrizioni", "id", record.id_atleti.Cast<object>().ToList(), false,"","ASC");

                        foreach (var gara in gare_list.OrderBy(g => g.data_gara))
                        {

                            // If several returned rows share this race id, only the first is used.
                            // A race with no row gets an empty string.
                            var dettaglioGara = dettagliGare.FirstOrDefault(d => d.id_gara == gara.id);
                            gareTempi[gara.id] = dettaglioGara?.tempo_totale ?? "";

                        }

                        // Uses the same date order as the header. For example, with races A then B
                        // and a time only for B, the row ends in an empty cell followed by B's
                        // time.
                        foreach (var gara in gare_list.OrderBy(g => g.data_gara))
                        {
                            rowValues.Add(gareTempi.ContainsKey(gara.id) ? gareTempi[gara.id] : "");
                        }

                        // Values are not quoted. The column count holds only because
                        // FormatCellValue turns semicolons inside values into commas.
                        writer.WriteLine(string.Join(";", rowValues));
                    }
                }

              
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Examples: null becomes "", true becomes "1", the text Rossi;A becomes Rossi,A, and a
        /// double quote becomes an apostrophe.
        /// </summary>
        private string FormatCellValue(object value)
        {
            if (value == null) return "";

            // Dates are written day/month/year with a 24-hour time and seconds.
            if (value is DateTime dateValue)
                return dateValue.ToString("dd/MM/yyyy HH:mm:ss");
            if (value is bool boolValue)
                return boolValue ? "1" : "0";
            return value.ToString().Replace(";", ",").Replace("\"", "'");

        }
        /// <summary>
        /// Looks up a public property whose name exactly matches the column's mapping name. An
        /// unmatched name returns null, which becomes an empty CSV cell.
        /// </summary>
        private object GetPropertyValue(iscrizioni_campionato record, string propertyName)
        {
            var property = typeof(iscrizioni_campionato).GetProperty(propertyName);
            return property?.GetValue(record);
        }

        /// <summary>
        /// Shared cell style for the team PDF: headers are bold 10pt on light grey, body cells 9pt
        /// on white, and every cell has a medium grey border and 5-unit padding.
        /// </summary>
        private void CreateTableCell(IContainer container, string text, bool isHeader = false)
        {
            var textStyle = TextStyle.Default
                .FontSize(isHeader ? 10 : 9)
                .FontFamily(new string[] { "Arial" });


            if (isHeader)
                textStyle = textStyle.Bold();

            container
                .Border(1)
                .BorderColor(Colors.Grey.Medium)
                .Background(isHeader ? Colors.Grey.Lighten3 : Colors.White)
                .Padding(5)
                .AlignLeft()
                .DefaultTextStyle(textStyle)
                .Text(text);
        }
        /// <summary>
        /// Builds the team ranking PDF in memory and writes it to filePath. Any failure is reported
        /// in a message box rather than thrown.
        /// </summary>
        private async Task ExportToPDF_TEAM(string filePath, string Titolo = "")
        {
            try
            {
                var gareList = gare_list.OrderBy(g => g.data_gara).ToList();
                var teamRankings = new Dictionary<string, Dictionary<int, int>>();
                var teamTotals = new Dictionary<string, int>();

                foreach (var iscrizione in bIscrizioniCampionato)
                {
                    string team = iscrizione.nome_team;

                    if (!teamRankings.ContainsKey(team))
                    {
                        teamRankings[team] = new Dictionary<int, int>();
                        // The first entry seen for a team seeds its total and later entries add to
                        // it. Two entries with 10 and 5 punti give a team total of 15.
                        teamTotals[team] = iscrizione.punti;
                    }
                    else
                    {
                        teamTotals[team] += iscrizione.punti;
                    }

                    // Picks the bGroupedIscrizioni items whose id is in this entry's id_atleti.
                    // Their punti are summed per id_gara into the team's row.
                    var dettagliGare = bGroupedIscrizioni.Where(item => iscrizione.id_atleti.Contains(item.id)).ToList();

                    foreach (var dettaglio in dettagliGare)
                    {
                        if (!teamRankings[team].ContainsKey(dettaglio.id_gara))
                        {
                            teamRankings[team][dettaglio.id_gara] = 0;
                        }
                        teamRankings[team][dettaglio.id_gara] += dettaglio.punti;
                    }
                }


                // Teams are sorted by total, highest first. Tied teams keep their enumeration
                // order and still receive consecutive positions.
                var teamOrdinati = teamTotals.OrderByDescending(kvp => kvp.Value).ToList();


                // GeneratePdf at the end of this chain renders the whole document synchronously
                // and writes it to filePath.
                Document.Create(document =>
                {
                    document.Page(page =>
                    {
                        page.Size(PageSizes.A4.Landscape());
                        page.Margin(1, Unit.Centimetre);

                        page.Header().Column(col =>
                        {
                            col.Item().Row(row =>
                            {
                                row.AutoItem().DefaultTextStyle(x => x.Bold()).Text(CAMPIONATO.nome);
                                row.RelativeItem().AlignRight().DefaultTextStyle(x => x.Bold()).Text(Properties.resource.race_list_dg_data_gara + ": " +CAMPIONATO.data_inizio.ToString("dd/MM/yyyy"));

                            });
                            col.Item().AlignCenter().DefaultTextStyle(x => x.Bold().FontSize(16)).Text(Properties.resource.classifica_team_titolo);
                            col.Spacing(20);

                        });

                        page.Content().Table(table =>
                        {
                            table.ColumnsDefinition(columns =>
                            {
                                // There are three fixed columns plus one per race, matching the
                                // header cells: #, Team, one per race, then the total. Widths are
                                // relative, so with two races the shares are 3:20:8:8:8.
                                columns.RelativeColumn(3);
                                columns.RelativeColumn(20);
                                columns.RelativeColumn(8);
                                foreach (var gara in gareList)
                                    columns.RelativeColumn(8);
                            });

                            table.Header(header =>
                            {
                                header.Cell().Element(c => CreateTableCell(c, "#", true));
                                header.Cell().Element(c => CreateTableCell(c, "Team", true));
                                foreach (var gara in gareList)
                                    header.Cell().Element(c => CreateTableCell(c, gara.nome_gara, true));
                                header.Cell().Element(c => CreateTableCell(c, Properties.resource.totale, true));
                            });

                            // Cells fill the table left to right, so each team adds exactly 3 +
                            // race-count cells, keeping rows aligned with the columns.
                            int posizione = 1;
                            foreach (var team in teamOrdinati)
                            {
                                table.Cell().Element(c => CreateTableCell(c, posizione.ToString()));
                                table.Cell().Element(c => CreateTableCell(c, team.Key));

                                foreach (var gara in gareList)
                                {
                                    // A race with no points recorded for the team shows "0" rather
                                    // than an empty cell.
                                    string punteggio = teamRankings[team.Key].ContainsKey(gara.id)
                                        ? teamRankings[team.Key][gara.id].ToString()
                                        : "0";
                                    table.Cell().Element(c => CreateTableCell(c, punteggio));
                                }

                                table.Cell().Element(c => CreateTableCell(c, team.Value.ToString()));
                                posizione++;
                            }
                        });

                        page.Footer().Row(row =>
                        {
                            row.RelativeItem().AlignLeft().DefaultTextStyle(x => x.FontSize(8).FontColor(Colors.Grey.Medium)).Text(@"VelmeTra - Delivering Time " + System.Environment.NewLine + @" www.vendor-timing.example");

                            row.RelativeItem().AlignRight().DefaultTextStyle(x => x.FontSize(8)).Text(text =>
                            {
                                // The right-hand footer shows the generation time, then "page X /
                                // Y" using QuestPDF's current-page and total-pages placeholders.
                                text.Span($"{Properties.resource.generato_il}: {DateTime.Now:dd/MM/yyyy HH:mm} - {Properties.resource.pagina} ");
                                text.CurrentPageNumber();
                                text.Span(" / ");
                                text.TotalPages();
                            });
                        });
                    });
                }).GeneratePdf(filePath);

              
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
