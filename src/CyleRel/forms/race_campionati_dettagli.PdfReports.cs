/*
 * Renders the championship standings shown in the dgRisultati grid as A4 PDF reports with
 * QuestPDF, and exports the results as JSON or HTML. Each PDF method reads the grid view's records
 * in display order, and can swap them for the list UpdatePositionsAndGapsNOREFRESH returns. The
 * detailed variants then load each record's race entries from public.iscrizioni before composing,
 * because QuestPDF's composition callbacks are synchronous Actions that cannot await. One
 * date-sorted copy of gare_list fixes the order of race rows, race columns and race headers alike.
 * The PDF methods catch their own exceptions and show a message box, so an awaiting caller always
 * sees a completed task.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CyleRel.classes;
using System.Data;
using static System.Windows.Forms.AxHost;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.Windows.Forms.Grid;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Syncfusion.WinForms.DataGridConverter;
using System.ComponentModel;
using Syncfusion.XlsIO;
using System.Data.SqlTypes;
using Newtonsoft.Json;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.Data;
using QuestPDF.Infrastructure;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using Document = QuestPDF.Fluent.Document;
using Size = QuestPDF.Infrastructure.Size;
using QuestPDF.Drawing;
using Color = System.Drawing.Color;
using Dapper;
using System.Net.Http;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Grid;
using static CyleRel.classes.db_ralmetec;
using System.Reflection;

namespace CyleRel.forms
{
  public partial class race_campionati_dettagli : Form
  {
        /// <summary>
        /// Writes one block per visible record: the athlete's name, the società line when one is
        /// found, and a table with one row per race, followed by a page break. tipoReport chooses
        /// the table layout: 0 gives seven columns, 1 inserts donna_uomo for eight, and any other
        /// value declares no columns and no cells. Titolo and the CAMPIONATO fields fill the page
        /// header, and the Istantanea timestamp appears only when useRealTime is false.
        /// </summary>
        private async Task ExportToPDF(string filePath, bool useRealTime = false, string Titolo = "", bool ricalcolaPosizioni = false, int tipoReport = 0)
        {
            try
            {
                // View.Records follows the grid's current sorting and filtering, so the report
                // lists what the user sees, in that order. The `as` cast plus the null filter
                // drops any row whose data is not an iscrizioni_campionato instead of throwing.
                var visibleRecords = dgRisultati.View.Records
                .Select(record => record.Data as iscrizioni_campionato)
                .Where(record => record != null)
                .ToList();


                // When requested, the list is replaced by whatever UpdatePositionsAndGapsNOREFRESH
                // returns, and every later step (the fetch, the page order and the printed
                // positions) uses that returned list rather than the grid's.
                if (ricalcolaPosizioni)
                {
                    visibleRecords = UpdatePositionsAndGapsNOREFRESH(visibleRecords);
                }

                // Sorting by data_gara gives every table its races in date order. OrderBy is
                // stable, so two races on the same date keep their gare_list order.
                var gareList = gare_list.OrderBy(g => g.data_gara).ToList();
                // Keyed by the record's id so the table loop can find each record's race entries.
                // If two visible records shared an id, only the last fetch would be kept.
                var dettagliGarePerRecord = new Dictionary<int, List<iscrizioni>>();
                // One awaited query per record, run one after another, so export time grows with
                // the number of visible rows. Everything is loaded here, before Document.Create,
                // because the layout callbacks below cannot await.
                foreach (var record in visibleRecords)
                {
                    // Queries public.iscrizioni, matching its id column against the values taken
                    // from record.id_atleti and boxed to object, in ascending order. ToList stores
                    // the result so the race loop can search it once per race.
                    var dettagliGare = await db_ralmetec.SelectRecordsAsyncListValuesOr<iscrizioni>("public.iscrizioni", "id", record.id_atleti.Cast<object>().ToList(), false, "", "ASC");
                    dettagliGarePerRecord[record.id] = dettagliGare.ToList();
                }

                // The whole layout is declared inside this callback, and GeneratePdf at the end of
                // the chain lays it out and writes filePath. Nothing is written if an exception is
                // thrown before that call.
                Document.Create(container =>
                {
                    // A single page template is declared. QuestPDF flows the content across as
                    // many A4 pages as it needs and repeats this header and footer on each of
                    // them.
                    container.Page(page =>
                    {
                        page.Size(PageSizes.A4);
                        page.Margin(20);

                        // The header column stacks the optional snapshot time, the title and the
                        // championship fields. Because it repeats on every page, each extra line
                        // here takes room from the content on every page.
                        page.Header().Column(column =>
                        {
                            if (!useRealTime)
                            {
                                // The snapshot uses the local clock at generation time, formatted
                                // as day, month, year, hours and minutes. Unlike the lines below,
                                // it keeps the default font settings.
                                column.Item().Text("Istantanea: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
                            }

                            column.Item().Text(Titolo)
                                .FontSize(8)  // Dimensione del testo
                                .Bold()      // Grassetto
                                .FontFamily("Tahoma"); // Tipo di carattere
                            column.Item().Text("Categoria dei premi:  " + CAMPIONATO.categoria)
                                .FontSize(8)  // Dimensione del testo
                                .Bold()      // Grassetto
                                .FontFamily("Tahoma"); // Tipo di carattere
                            column.Item().Text("Nome: " + CAMPIONATO.nome)
                                .FontSize(8)  // Dimensione del testo
                                .Bold()      // Grassetto
                                .FontFamily("Tahoma"); // Tipo di carattere
                            column.Item().Text("Start: " + CAMPIONATO.start)
                                .FontSize(8)  // Dimensione del testo
                                .Bold()      // Grassetto
                                .FontFamily("Tahoma"); // Tipo di carattere
                            column.Item().Text("End: " + CAMPIONATO.end)
                                .FontSize(8)  // Dimensione del testo
                                .Bold()      // Grassetto
                                .FontFamily("Tahoma"); // Tipo di carattere                            

                            // Counts every race in gare_list, whatever its validagara value, so
                            // the number matches the number of rows in each athlete's table.
                            column.Item().Text("Gare: " + gareList.Count())
                                .FontSize(8)  // Dimensione del testo
                                .Bold()      // Grassetto
                                .FontFamily("Tahoma"); // Tipo di carattere
                        });

                        // Records are written in visibleRecords order. Each block ends with a page
                        // break, so every athlete starts on a new page, including a trailing break
                        // after the last one.
                        page.Content().Column(column =>
                        {
                                foreach (var record in visibleRecords)
                                {

                                    // gai is searched for the first element whose id equals the
                                    // record's id_atleti. The `as` cast yields null unless that
                                    // element is an atleti.
                                    var atleta = db_ralmetec.gai.FirstOrDefault(a => a.id == record.id_atleti) as atleti;

                                    // The same search for the società. A null result here only
                                    // skips the SOCIETA' line below.
                                    var societa = db_ralmetec.gai.FirstOrDefault(g => g.id == record.id_societa) as campionati_societa;
                                    
                                    // An empty 5-point text item works as a small vertical spacer
                                    // above the athlete's name.
                                    column.Item().Text("").FontSize(5).Bold().FontFamily("Tahoma");
                                    column.Item().AlignCenter().Text(atleta.nome_cognome.ToUpper())
                                        .FontSize(7)  // Dimensione del testo
                                        .Bold()      // Grassetto
                                        .FontFamily("Tahoma"); // Tipo di carattere

                                    if(societa != null)
                                        column.Item().AlignCenter().Text("SOCIETA': " + societa.denominazione_societa.ToUpper())
                                        .FontSize(7)  // Dimensione del testo
                                        .Bold()      // Grassetto
                                        .FontFamily("Tahoma"); // Tipo di carattere



                                    // QuestPDF fills table cells left to right and wraps to the
                                    // next row after the last declared column. Each race must
                                    // therefore add exactly as many cells as there are columns, or
                                    // every following row shifts.
                                    column.Item().Table(table =>
                                    {
                                        if (tipoReport == 0)
                                        {
                                            // Per simulare il tabulato: definiamo le colonne con larghezze 
                                            table.ColumnsDefinition(columns =>
                                            {
                                                // The seven constant widths add up to 265 points,
                                                // out of roughly 555 available inside the 20-point
                                                // margins on A4.
                                                columns.ConstantColumn(45); // Pos
                                                columns.ConstantColumn(30); // Data
                                                columns.ConstantColumn(30); // Ora
                                                columns.ConstantColumn(30); // Km.
                                                columns.ConstantColumn(55); // Txt.
                                                columns.ConstantColumn(35); // Passi
                                                columns.ConstantColumn(40); // Valido
                                            });

                                            // Intestazione
                                            table.Header(header =>
                                            {
                                                // Headers pair with columns by order: POS, DATA,
                                                // ORA, Km., Txt., PNZ, VALIDO. QuestPDF repeats the
                                                // table header at the top of each page the table
                                                // spans.
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                          .Text("POS").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                          .Text("DATA").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("ORA").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("Km.").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("Txt.").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("PNZ").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("VALIDO").FontSize(7).Bold().FontFamily("Tahoma");
                                            });

                                            // Righe del tabulato
                                            foreach (var gara in gareList)
                                            {
                                                // Finds this record's entry for the race by
                                                // id_garaDiretta. With no entry, dettaglio is null
                                                // and the null-conditional cells print empty text,
                                                // so the row still appears with only the date and
                                                // validity filled.
                                                var dettaglio = dettagliGarePerRecord[record.id].FirstOrDefault(d => d.id_garaDiretta == gara.id);

                                                // Cell order matches the headers: position, race
                                                // date, tempo, km, points under Txt., passi under
                                                // PNZ, and the race's validagara flag.
                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(dettaglio?.posizione_assoluta.ToString() ?? "")
                                                  .FontSize(7).FontFamily("Tahoma");
                                                // The date comes from the race, not from the
                                                // athlete's entry, so it is printed even for races
                                                // the athlete has no entry for.
                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(gara.data_gara.ToString("dd/MM/yyyy"))
                                                  .FontSize(7).FontFamily("Tahoma");
                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(dettaglio?.tempo.ToString() ?? "")
                                                  .FontSize(7).FontFamily("Tahoma");

                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(dettaglio?.km_gara.ToString() ?? "")
                                                  .FontSize(7).FontFamily("Tahoma");
                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(dettaglio?.points.ToString() ?? "")
                                                  .FontSize(7).FontFamily("Tahoma");
                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(dettaglio?.passi.ToString())
                                                  .FontSize(7).FontFamily("Tahoma");

                                                // validagara is read from the race, so every
                                                // athlete's table shows the same value in the row
                                                // for that race.
                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(gara.validagara.ToString())
                                                  .FontSize(7).FontFamily("Tahoma");

                                            }
                                        }
                                        else if (tipoReport == 1)
                                        {
                                            // Per simulare il tabulato: definiamo le colonne con larghezze 
                                            table.ColumnsDefinition(columns =>
                                            {
                                                // The eight constant widths add up to 300 points.
                                                // Compared with tipoReport 0, the 55-point column is
                                                // still fifth, and the Txt. column narrows to 35.
                                                columns.ConstantColumn(45); // Pos
                                                columns.ConstantColumn(30); // Data
                                                columns.ConstantColumn(30); // Ora
                                                columns.ConstantColumn(30); // Km.
                                                columns.ConstantColumn(55); // Setting.
                                                columns.ConstantColumn(35); // Txt.
                                                columns.ConstantColumn(35); // Passi
                                                columns.ConstantColumn(40); // Valido
                                            });

                                            // Intestazione
                                            table.Header(header =>
                                            {
                                                // Headers pair with columns by order: POS, DATA,
                                                // ORA, Km., Passo, Txt., PNZ, VALIDO, which is one
                                                // more than the tipoReport 0 table.
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                          .Text("POS").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                          .Text("DATA").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("ORA").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("Km.").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("Passo").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("Txt.").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("PNZ").FontSize(7).Bold().FontFamily("Tahoma");
                                                header.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                      .Text("VALIDO").FontSize(7).Bold().FontFamily("Tahoma");
                                            });

                                            // Righe del tabulato
                                            foreach (var gara in gareList)
                                            {
                                                var dettaglio = dettagliGarePerRecord[record.id].FirstOrDefault(d => d.id_garaDiretta == gara.id);

                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(dettaglio?.posizione_assoluta.ToString() ?? "")
                                                  .FontSize(7).FontFamily("Tahoma");
                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(gara.data_gara.ToString("dd/MM/yyyy"))
                                                  .FontSize(7).FontFamily("Tahoma");
                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(dettaglio?.tempo.ToString() ?? "")
                                                  .FontSize(7).FontFamily("Tahoma");

                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(dettaglio?.km_gara.ToString() ?? "")
                                                  .FontSize(7).FontFamily("Tahoma");
                                                // donna_uomo fills the fifth cell under Passo, which
                                                // moves points, passi and validity one column to the
                                                // right of where they sit in tipoReport 0.
                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                    .Text(dettaglio?.donna_uomo.ToString() ?? "")
                                                    .FontSize(7).FontFamily("Tahoma");
                                                    table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(dettaglio?.points.ToString() ?? "")
                                                  .FontSize(7).FontFamily("Tahoma");
                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(dettaglio?.passi.ToString())
                                                  .FontSize(7).FontFamily("Tahoma");

                                                table.Cell().Border(1).BorderColor(Colors.Grey.Darken2).AlignCenter()
                                                  .Text(gara.validagara.ToString())
                                                  .FontSize(7).FontFamily("Tahoma");

                                            }
                                        }

                                    });
                                    // Aggiungo un break dopo ogni record
                                    column.Item().PageBreak();
                                    
                                }
                        });


                        // CurrentPageNumber and TotalPages are resolved by QuestPDF while
                        // rendering, so "Pagina 2 di 5" is correct even though the page count is
                        // unknown when the layout is declared.
                        page.Footer().AlignCenter().Text(text =>
                        {
                            text.Span("Pagina ");
                            text.CurrentPageNumber();
                            text.Span(" di ");
                            text.TotalPages();
                        });

                    });
                })
                .GeneratePdf(filePath);

            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the user. Nothing is logged here, and the stack trace
                // and inner exception are dropped.
                MessageBox.Show($"Error: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        // save_as_pdf
        private async Task ExportToPDF_Category(string filePath, bool useRealTime = false, string Titolo = "", bool ricalcolaPosizioni = false)
        {
            // Builds one table per categoria from totals already stored on the grid records. It
            // shows no per-race columns, so unlike the detailed exports it makes no database call
            // before composing.
            try
            {
                // Same grid read as the other exports: display order, with rows that are not
                // iscrizioni_campionato dropped.
                var visibleRecords = dgRisultati.View.Records
                .Select(record => record.Data as iscrizioni_campionato)
                .Where(record => record != null)
                .ToList();


                // Any recalculation happens before grouping, so the category tables print the
                // positions from the returned list.
                if (ricalcolaPosizioni)
                {
                    visibleRecords = UpdatePositionsAndGapsNOREFRESH(visibleRecords);
                }

                // Raggruppa i record in base alla categoria
                var recordsByCategory = visibleRecords.GroupBy(r => r.categoria)
                                                     .OrderBy(g => g.Key) // Ordina per nome categoria
                                                     .ToList();

                Document.Create(container =>
                {
                    container.Page(page =>
                    {
                        page.Size(PageSizes.A4);
                        page.Margin(20);

                        page.Header().Column(column =>
                        {
                            if (!useRealTime)
                            {
                                column.Item().Text("Istantanea: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"))
                                .FontSize(8)
                                .Bold()
                                .FontFamily("Tahoma"); ;
                            }
                            // Titolo is prefixed with "Classifica di:" and printed at 10 points,
                            // larger than the 8-point lines in ExportToPDF's header.
                            column.Item().Text("Classifica di: " + Titolo)
                                .FontSize(10)
                                .Bold()
                                .FontFamily("Tahoma");
                            
                        });

                        // GroupBy keeps the source order inside each group, so athletes within a
                        // category appear in grid or recalculated order. Groups themselves are
                        // sorted by categoria with the default string comparer, and a null
                        // categoria sorts first.
                        page.Content().Column(column =>
                        {
                            // Aggiungi un'intestazione per ogni categoria e la relativa tabella
                            foreach (var categoriaGroup in recordsByCategory)
                            {
                                // Intestazione della categoria
                                column.Item()
                                    .PaddingVertical(1)
                                    .Text($"Categoria: {categoriaGroup.Key}")
                                    .FontSize(10)
                                    .Bold()
                                    .FontFamily("Tahoma");

                                // Tabella per la categoria corrente
                                column.Item().Table(table =>
                                {
                                    // The five constant columns take 210 points, and the two
                                    // relative columns split the rest equally. With about 555
                                    // points inside the margins, each gets roughly 172 points.
                                    table.ColumnsDefinition(columns =>
                                    {
                                        columns.ConstantColumn(40);  // Colonna posizione classifica
                                        columns.RelativeColumn();    // Colonna nome/cognome atleta
                                        columns.RelativeColumn();    // Colonna società
                                        columns.ConstantColumn(50);  // Colonna punteggio
                                        columns.ConstantColumn(45);  // Colonna km
                                        columns.ConstantColumn(45);  // Colonna passi
                                        columns.ConstantColumn(30);  // Colonna eliminate
                                    });

                                    table.Header(header =>
                                    {
                                        header.Cell().Border(1).AlignCenter().Text("Pos").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().Text("Nome Cognome").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().Text("Società").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().Text("Pnz.").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().Text("KM").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().Text("Passi").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().Text("Elim.").FontSize(8).Bold().FontFamily("Tahoma");
                                    });

                                    // Aggiungi atleti della categoria corrente
                                    foreach (var record in categoriaGroup)
                                    {
                                        // posizione is printed as stored on the record. No
                                        // renumbering happens per category, so the numbers are the
                                        // ones the grid or UpdatePositionsAndGapsNOREFRESH
                                        // assigned.
                                        table.Cell().Border(1).AlignCenter().Text(record.posizione.ToString()).FontSize(9).FontFamily("Tahoma");
                                        // atleta and societa come from the record itself through
                                        // ToString. The detailed exports instead look names up in
                                        // gai.
                                        table.Cell().Border(1).AlignStart().Text(record.atleta.ToString()).FontSize(9).FontFamily("Tahoma");
                                        table.Cell().Border(1).AlignStart().Text(record.societa.ToString()).FontSize(9).FontFamily("Tahoma");
                                        // Points are the one column set bold at 10 points so they
                                        // stand out from the 9-point cells around them.
                                        table.Cell().Border(1).AlignCenter().Text(record.punti.ToString()).FontSize(10).Bold().FontFamily("Tahoma");
                                        table.Cell().Border(1).AlignCenter().Text(record.km_gara.ToString()).FontSize(9).FontFamily("Tahoma");
                                        table.Cell().Border(1).AlignCenter().Text(record.passi.ToString()).FontSize(9).FontFamily("Tahoma");
                                        // elim is passed to Text without any formatting and is
                                        // styled bold at 10 points, like the points column.
                                        table.Cell().Border(1).AlignCenter().Text(record.elim).FontSize(10).Bold().FontFamily("Tahoma");
                                    }
                                });
                                // A horizontal rule closes each category. Categories run on
                                // without page breaks, unlike the detailed category export.
                                column.Item().LineHorizontal(1);
                            }
                        });

                        page.Footer().AlignCenter().Text(text =>
                        {
                            text.Span("Pagina ");
                            text.CurrentPageNumber();
                            text.Span(" di ");
                            text.TotalPages();
                        });
                    });
                })
                .GeneratePdf(filePath);
            }
            catch (Exception ex)
            {
                // As in the other PDF exports, the error goes to a message box and the awaiting
                // caller sees a completed task.
                MessageBox.Show($"Error: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }





        // save_detailed_category
        private async Task ExportToPDF_CategoryWithStages(string filePath, bool useRealTime = false, string Titolo = "", bool ricalcolaPosizioni = false)
        {
            // Like the category export, but each category table gets one extra column per race,
            // showing that race's position and points. This needs the per-record fetch from
            // public.iscrizioni before composing, and each category after the first starts on a
            // new page.
            try
            {
                // The grid view gives both the records and their order; the grouping below keeps
                // that order inside each category.
                var visibleRecords = dgRisultati.View.Records
                .Select(record => record.Data as iscrizioni_campionato)
                .Where(record => record != null)
                .ToList();


                // Recalculation happens before the fetch, so the dictionary is keyed from the same
                // list that is grouped and printed.
                if (ricalcolaPosizioni)
                {
                    visibleRecords = UpdatePositionsAndGapsNOREFRESH(visibleRecords);
                }

                // Recupero delle iscrizioni in base ai record visibili
                var gareList = gare_list.OrderBy(g => g.data_gara).ToList();
                // Filled for every visible record before grouping, so each lookup in the row loop
                // finds its key.
                var dettagliGarePerRecord = new Dictionary<int, List<iscrizioni>>();
                foreach (var record in visibleRecords)
                {
                    // One sequential query per record, with the same filter and ordering as in
                    // ExportToPDF.
                    var dettagliGare = await db_ralmetec.SelectRecordsAsyncListValuesOr<iscrizioni>("public.iscrizioni", "id", record.id_atleti.Cast<object>().ToList(), false, "", "ASC");
                    dettagliGarePerRecord[record.id] = dettagliGare.ToList();
                }

                    // Grouping happens after the fetch and uses the same list, so each group's
                    // records keep visibleRecords order and all have dictionary entries.
                    var recordsByCategory = visibleRecords.GroupBy(r => r.categoria)
                                                         .OrderBy(g => g.Key) // Ordina per nome categoria
                                                         .ToList();

                Document.Create(container =>
                {
                    container.Page(page =>
                    {
                        page.Size(PageSizes.A4);
                        page.Margin(20);

                        page.Header().Column(column =>
                        {
                            if (!useRealTime)
                            {
                                column.Item().Text("Istantanea: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"))
                                .FontSize(8)
                                .Bold()
                                .FontFamily("Tahoma"); ;
                            }
                            column.Item().Text("Classifica di: " + Titolo)
                                .FontSize(10)
                                .Bold()
                                .FontFamily("Tahoma");
                            // The race count is also the number of race columns each category
                            // table will have.
                            column.Item().Text("Gare: " + gareList.Count())
                                .FontSize(8)
                                .Bold()
                                .FontFamily("Tahoma");



                        });

                        page.Content().Column(column =>
                        {
                                // Aggiungi un'intestazione per ogni categoria e la relativa tabella
                                foreach (var categoriaGroup in recordsByCategory)
                                {
                                    // Intestazione della categoria
                                    column.Item()
                                        .PaddingVertical(1)
                                        .Text($"Categoria: {categoriaGroup.Key}")
                                        .FontSize(10)
                                        .Bold()
                                        .FontFamily("Tahoma");


                                    // Tabella per la categoria corrente
                                    column.Item().Table(table =>
                                {

                                    // The fixed columns add up to 380 points. An A4 page is about
                                    // 595 points wide, which leaves about 555 inside the 20-point
                                    // margins; the race columns share the rest.
                                    table.ColumnsDefinition(columns =>
                                    {
                                        // With 7 races, the roughly 175 points left over give each
                                        // race column about 25 points. Race cells use 7-point text
                                        // and race headers 5-point text.
                                        columns.ConstantColumn(30);  // Colonna posizione classifica
                                        columns.ConstantColumn(100); // Colonna atleta
                                        columns.ConstantColumn(120); // Colonna società
                                        columns.ConstantColumn(40);  // Colonna punteggio
                                        columns.ConstantColumn(35);  // Colonna km
                                        columns.ConstantColumn(30);  // Colonna passi
                                        columns.ConstantColumn(25);  // Colonna eliminate

                                        // One relative column per race, added in the same gareList
                                        // order as the header loop and the row loop. With no
                                        // races, only the seven fixed columns remain.
                                        foreach (var gare in gareList)
                                        {
                                            columns.RelativeColumn();
                                        }
                                    });

                                    table.Header(header =>
                                    {
                                        header.Cell().Border(1).AlignCenter().AlignMiddle().Text("Pos").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().AlignMiddle().Text("Atleta").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().AlignMiddle().Text("Società").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().AlignMiddle().Text("Pnz.").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().AlignMiddle().Text("KM").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().AlignMiddle().Text("Passi").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignCenter().AlignMiddle().Text("Elim.").FontSize(6).Bold().FontFamily("Tahoma");

                                        foreach (var gare in gareList)
                                        {
                                            // A name longer than 12 characters is split once,
                                            // after the 12th character: "Trofeo Invernale" becomes
                                            // "Trofeo Inver" and "nale" on a second line. Shorter
                                            // names print whole, and everything past 12 goes on
                                            // the second line however long it is.
                                            header.Cell().Border(1).AlignCenter().AlignMiddle().Text(gare.nome_gara.Substring(0, Math.Min(12, gare.nome_gara.Length))
                                                + (gare.nome_gara.Length > 12 ? "\n" + gare.nome_gara.Substring(Math.Min(12, gare.nome_gara.Length)) : "")).FontSize(5).Bold().FontFamily("Tahoma");
                                        }
                                    });

                                   // Aggiungi atleti della categoria corrente

                                        foreach (var record in categoriaGroup)
                                        {

                                            // The first gai element with this id, cast with `as`,
                                            // so the result is null unless that element is an
                                            // atleti.
                                            var atleta = db_ralmetec.gai.FirstOrDefault(a => a.id == record.id_atleti) as atleti;

                                            // The indexer cannot miss, because the dictionary was
                                            // filled from the same list the groups came from.
                                            var dettagliGare = dettagliGarePerRecord[record.id];

                                            // The same gai search for the società. A null result
                                            // is handled below by printing an empty cell.
                                            var societa = db_ralmetec.gai.FirstOrDefault(g => g.id == record.id_societa) as campionati_societa;

                                            // The seven fixed cells must come first, in the
                                            // header's order, before the race cells.
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(record.posizione.ToString()).FontSize(9).FontFamily("Tahoma");
                                            // The name comes from the athlete found in gai,
                                            // upper-cased, rather than from the record's atleta
                                            // field used by the plain category table.
                                            table.Cell().Border(1).AlignMiddle().Text(atleta.nome_cognome.ToUpper()).FontSize(9).FontFamily("Tahoma");
                                            // The null-conditional and `??` together print an
                                            // empty cell when no società is found.
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(societa?.denominazione_societa.ToUpper() ?? "").FontSize(9).FontFamily("Tahoma");
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(record.punti.ToString()).FontSize(10).Bold().FontFamily("Tahoma");
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(record.km_gara.ToString()).FontSize(9).FontFamily("Tahoma");
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(record.passi.ToString()).FontSize(9).FontFamily("Tahoma");
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(record.elim).FontSize(10).Bold().FontFamily("Tahoma");

                                            // For each race, a matching entry prints as "position
                                            // (Pt.: points)": posizione_assoluta 3 with points 25
                                            // gives "3 (Pt.: 25)". With no entry the cell shows
                                            // "-", so every row still has one cell per race
                                            // column.
                                            foreach (var gare in gareList)
                                            {
                                                // Trova i dettagli per la gara corrente
                                                var dettaglio = dettagliGare.FirstOrDefault(d => d.id_garaDiretta == gare.id);



                                                // Aggiungi posizione e punti della gara attuale o "-" se non c'è tra i dettagli                                               
                                                table.Cell().Border(1).AlignCenter().AlignMiddle().Text(
                                                    dettaglio != null ? dettaglio.posizione_assoluta.ToString() + " (Pt.: "+ dettaglio.points.ToString()+")" : "-"
                                                ).FontSize(7).FontFamily("Tahoma");
                                            }
                                        }
                                    });
                                    // Aggiungi un'interruzione di pagina dopo ogni categoria tranne l'ultima

                                    if (categoriaGroup != recordsByCategory.Last())
                                        column.Item().PageBreak();

                                }
                                
                        });

                        page.Footer().AlignCenter().Text(text =>
                        {
                            text.Span("Pagina ");
                            text.CurrentPageNumber();
                            text.Span(" di ");
                            text.TotalPages();
                        });
                    });
                })
                .GeneratePdf(filePath);
            }
            catch (Exception ex)
            {
                // Errors end here as a message box. The awaiting caller is not told that the file
                // was not written.
                MessageBox.Show($"Error: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same layout as the category export, but grouped by the record's sesso field: one headed
        /// table per group, a rule between groups and no page breaks. Each group is titled
        /// FEMMINILE, MASCHILE or N.D.
        /// </summary>
        private async Task ExportToPDF_Gender(string filePath, bool useRealTime = false, string Titolo = "", bool ricalcolaPosizioni = false)
        {
            try
            {

               // The grid view gives the records and their order; grouping by sesso keeps that
               // order inside each group.
               var visibleRecords = dgRisultati.View.Records
                .Select(record => record.Data as iscrizioni_campionato)
                .Where(record => record != null)
                .ToList();


                if (ricalcolaPosizioni)
                {
                    visibleRecords = UpdatePositionsAndGapsNOREFRESH(visibleRecords);
                }
               
                // Keys sort with the default string comparer, so "F" comes before "M". A null key
                // sorts first, and any other value sorts by its own string.
                var recordsByGender = visibleRecords.GroupBy(r => r.sesso)
                                                     .OrderBy(g => g.Key) // Ordina per M, F
                                                     .ToList();

                Document.Create(container =>
                {
                    container.Page(page =>
                    {
                        page.Size(PageSizes.A4);
                        page.Margin(20);

                        page.Header().Column(column =>
                        {
                            if (!useRealTime)
                            {
                                column.Item().Text("Istantanea: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"))
                                .FontSize(8)
                                .Bold()
                                .FontFamily("Tahoma"); ;
                            }
                            // Intestazione del report
                                column.Item().Text("Asoluta di: " + Titolo)
                                .FontSize(10)
                                .Bold()
                                .FontFamily("Tahoma");
                            
                        });

                        page.Content().Column(column =>
                        {
                            // Creazione di intestazione e tabelle per ogni gruppo M/F
                            foreach (var genderGroup in recordsByGender)
                            {
                                // Only an exact "F" or "M" is mapped. Lowercase, empty, null or
                                // any other key is labelled N.D., and each distinct key still
                                // forms its own group, so "f" and null would give two separate
                                // N.D. tables.
                                string Sesso = (genderGroup.Key == "F" ? "FEMMINILE" : (genderGroup.Key == "M" ? "MASCHILE" : "N.D."));

                                // Intestazione del gruppo (M/F)
                                column.Item()
                                    .PaddingVertical(1)
                                    .Text($"Classifica {Sesso}")
                                    .FontSize(12)
                                    .Bold()
                                    .FontFamily("Tahoma");

                                // Tabella per il gruppo corrente (Maschi o Femmine)
                                column.Item().Table(table =>
                                {
                                    // The same 210 points of fixed columns and the same two equal
                                    // relative columns as the category export, so the two plain
                                    // layouts line up.
                                    table.ColumnsDefinition(columns =>
                                    {
                                        columns.ConstantColumn(40);  // Colonna posizione classifica
                                        columns.RelativeColumn();    // Colonna nome/cognome atleta
                                        columns.RelativeColumn();    // Colonna società
                                        columns.ConstantColumn(50);  // Colonna punteggio
                                        columns.ConstantColumn(45);  // Colonna km
                                        columns.ConstantColumn(45);  // Colonna passi
                                        columns.ConstantColumn(30);  // Colonna eliminate
                                    });

                                    table.Header(header =>
                                    {
                                        // Only the position header is centred. The other headers
                                        // keep start alignment, while the numeric data cells below
                                        // are centred.
                                        header.Cell().Border(1).AlignMiddle().AlignCenter().Text("Posizione").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().Text("Nome Cognome").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().Text("Società").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().Text("Pnz.").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().Text("KM").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().Text("Passi").FontSize(8).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().Text("Elim.").FontSize(8).Bold().FontFamily("Tahoma");
                                    });
                                

                                    // Aggiungi atleti del gruppo corrente (M o F)
                                    foreach (var record in genderGroup)
                                    {
                                        // posizione is printed as stored. Nothing renumbers it per
                                        // gender group, so the numbers are whatever the grid or
                                        // UpdatePositionsAndGapsNOREFRESH assigned across the
                                        // list.
                                        table.Cell().Border(1).AlignMiddle().AlignCenter().Text(record.posizione.ToString()).FontSize(9).FontFamily("Tahoma");
                                        // atleta and societa come from the record's own fields
                                        // through ToString, with no lookup in gai.
                                        table.Cell().Border(1).AlignStart().AlignMiddle().Text(record.atleta.ToString()).FontSize(9).FontFamily("Tahoma");
                                        table.Cell().Border(1).AlignStart().AlignMiddle().Text(record.societa.ToString()).FontSize(9).FontFamily("Tahoma");
                                        table.Cell().Border(1).AlignMiddle().AlignCenter().Text(record.punti.ToString()).FontSize(10).Bold().FontFamily("Tahoma");
                                        table.Cell().Border(1).AlignMiddle().AlignCenter().Text(record.km_gara.ToString()).FontSize(9).FontFamily("Tahoma");
                                        table.Cell().Border(1).AlignMiddle().AlignCenter().Text(record.passi.ToString()).FontSize(9).FontFamily("Tahoma");
                                        table.Cell().Border(1).AlignMiddle().AlignCenter().Text(record.elim).FontSize(10).Bold().FontFamily("Tahoma");
                                    }
                                });

                                // Aggiungi una linea di separazione tra le classifiche M/F
                                column.Item().LineHorizontal(1);
                            }
                        });

                        page.Footer().AlignCenter().Text(text =>
                        {
                            text.Span("Pagina ");
                            text.CurrentPageNumber();
                            text.Span(" di ");
                            text.TotalPages();
                        });
                    });
                })
                .GeneratePdf(filePath);
            }
            catch (Exception ex)
            {
                // Only the message text is shown, and nothing is logged.
                MessageBox.Show($"Error: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Combines the gender grouping with the per-race columns of the detailed category export.
        /// It fetches each record's race entries first, prints one table per sesso group with a
        /// cell per race, and starts every group after the first on a new page.
        /// </summary>
        private async Task ExportToPDF_GenderWithStages(string filePath, bool useRealTime = false, string Titolo = "", bool ricalcolaPosizioni = false)
        {
            try
            {
                // The grid's current view supplies both the records and their order.
                var visibleRecords = dgRisultati.View.Records
                .Select(record => record.Data as iscrizioni_campionato)
                .Where(record => record != null)
                .ToList();


                // Recalculation comes before the fetch, so the dictionary keys match the records
                // printed below.
                if (ricalcolaPosizioni)
                {
                    visibleRecords = UpdatePositionsAndGapsNOREFRESH(visibleRecords);
                }

                // Recupero delle iscrizioni in base ai record visibili
                var gareList = gare_list.OrderBy(g => g.data_gara).ToList();
                // Filled from the full list before grouping, so each group's lookups find their
                // records.
                var dettagliGarePerRecord = new Dictionary<int, List<iscrizioni>>();
                foreach (var record in visibleRecords)
                {
                    // One sequential awaited query per record, with the same filter and ordering
                    // as the other detailed exports.
                    var dettagliGare = await db_ralmetec.SelectRecordsAsyncListValuesOr<iscrizioni>("public.iscrizioni", "id", record.id_atleti.Cast<object>().ToList(), false, "", "ASC");
                    dettagliGarePerRecord[record.id] = dettagliGare.ToList();
                }

                // Raggruppa i record in base al sesso
                var recordsByGender = visibleRecords.GroupBy(r => r.sesso)
                                                     .OrderBy(g => g.Key) // Ordina per sesso, prima le donne 'F'
                                                     .ToList();

                Document.Create(container =>
                {
                    container.Page(page =>
                    {
                        page.Size(PageSizes.A4);
                        page.Margin(20);

                        page.Header().Column(column =>
                        {
                            if (!useRealTime)
                            {
                                column.Item().Text("Istantanea: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"))
                                .FontSize(8)
                                .Bold()
                                .FontFamily("Tahoma"); ;
                            }
                            // Titolo is prefixed with "Asoluta di:", and the race count below
                            // tells how many race columns follow the fixed ones.
                            column.Item().Text("Asoluta di: " + Titolo)
                                .FontSize(10)
                                .Bold()
                                .FontFamily("Tahoma");
                            column.Item().Text("Gare: " + gareList.Count())
                                .FontSize(8)
                                .Bold()
                                .FontFamily("Tahoma");
                        });

                        page.Content().Column(column =>
                        {
                            // Creazione di intestazione e tabelle per ogni gruppo M/F
                            foreach (var genderGroup in recordsByGender)
                            {
                                // Intestazione del gruppo (M/F)

                                string Sesso = (genderGroup.Key=="F"? "FEMMINILE": ( genderGroup.Key=="M"? "MASCHILE" : "N.D."));

                                    // Each group title reflects the mapped label, so unexpected
                                    // sesso values still get a heading, as N.D.
                                    column.Item()
                                    .PaddingVertical(1)
                                    .Text($"Classifica {Sesso}")
                                    .FontSize(12)
                                    .Bold()
                                    .FontFamily("Tahoma");



                                // Tabella per il gruppo corrente (Maschi o Femmine)
                                column.Item().Table(table =>
                                {
                                    // These fixed widths are identical to the detailed category
                                    // table, so both detailed reports place their columns at the
                                    // same positions.
                                    table.ColumnsDefinition(columns =>
                                    {
                                        columns.ConstantColumn(30);  // Colonna posizione classifica
                                        columns.ConstantColumn(100); // Colonna atleta
                                        columns.ConstantColumn(120); // Colonna società
                                        columns.ConstantColumn(40);  // Colonna punteggio
                                        columns.ConstantColumn(35);  // Colonna km
                                        columns.ConstantColumn(30);  // Colonna passi
                                        columns.ConstantColumn(25);  // Colonna eliminate

                                        // One column per race, sharing what the 380 points of
                                        // fixed columns leave. This order must match the header
                                        // loop and the row loop.
                                        foreach (var gare in gareList)
                                        {
                                            columns.RelativeColumn();
                                        }
                                    });

                                    table.Header(header =>
                                    {
                                        // The seven fixed headers come first, in the same order as
                                        // the data cells written for each athlete.
                                        header.Cell().Border(1).AlignMiddle().AlignCenter().Text("Pos").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().AlignCenter().Text("Atleta").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().AlignCenter().Text("Società").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().AlignCenter().Text("Pnz.").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().AlignCenter().Text("KM").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().AlignCenter().Text("Passi").FontSize(6).Bold().FontFamily("Tahoma");
                                        header.Cell().Border(1).AlignMiddle().AlignCenter().Text("Elim.").FontSize(6).Bold().FontFamily("Tahoma");

                                        foreach (var gare in gareList)
                                        {
                                            // Same single split after 12 characters as in the
                                            // category version. Names of 12 or fewer characters
                                            // stay on one line.
                                            header.Cell().Border(1).AlignMiddle().AlignCenter().Text(gare.nome_gara.Substring(0, Math.Min(12, gare.nome_gara.Length))
                                                + (gare.nome_gara.Length > 12 ? "\n" + gare.nome_gara.Substring(Math.Min(12, gare.nome_gara.Length)) : "")).FontSize(5).Bold().FontFamily("Tahoma");
                                        }
                                    });


                                    // Aggiungi atleti del gruppo corrente (M o F)
                                    foreach (var record in genderGroup)
                                    {
                                        // The first gai element with this id, cast with `as`. It
                                        // is null unless that element is an atleti.
                                        var atleta = db_ralmetec.gai.FirstOrDefault(a => a.id == record.id_atleti) as atleti;

                                        // The indexer finds the key, because the dictionary was
                                        // built from the list these groups come from.
                                        var dettagliGare = dettagliGarePerRecord[record.id];

                                        // A missing società gives null, which the cell below turns
                                        // into empty text.
                                        var societa = db_ralmetec.gai.FirstOrDefault(g => g.id == record.id_societa) as campionati_societa;

                                            // The fixed cells must keep the header's order, ahead
                                            // of the race cells.
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(record.posizione.ToString()).FontSize(9).FontFamily("Tahoma");
                                            table.Cell().Border(1).AlignMiddle().Text(atleta.nome_cognome.ToUpper()).FontSize(9).FontFamily("Tahoma");
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(societa?.denominazione_societa.ToUpper() ?? "").FontSize(9).FontFamily("Tahoma");
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(record.punti.ToString()).FontSize(10).Bold().FontFamily("Tahoma");
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(record.km_gara.ToString()).FontSize(9).FontFamily("Tahoma");
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(record.passi.ToString()).FontSize(9).FontFamily("Tahoma");
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(record.elim).FontSize(10).Bold().FontFamily("Tahoma");

                                        // One cell per race in gareList order. posizione_assoluta
                                        // 12 with points 4 prints "12 (Pt.: 4)", and a race with
                                        // no entry prints "-".
                                        foreach (var gare in gareList)
                                        {
                                            // Trova i dettagli per la gara corrente
                                            var dettaglio = dettagliGare.FirstOrDefault(d => d.id_garaDiretta == gare.id);



                                            // Aggiungi posizione e punti della gara attuale o "-" se non c'è tra i dettagli                                               
                                            table.Cell().Border(1).AlignCenter().AlignMiddle().Text(
                                                dettaglio != null ? dettaglio.posizione_assoluta.ToString() + " (Pt.: " + dettaglio.points.ToString() + ")" : "-"
                                            ).FontSize(7).FontFamily("Tahoma");
                                        }
                                    }
                                });
                                // Aggiungi un'interruzione di pagina dopo ogni gruppo tranne l'ultimo

                                if (genderGroup != recordsByGender.Last())
                                    column.Item().PageBreak();
                            }
                        });

                        // The footer is filled in while rendering, so the total page count
                        // includes the forced breaks between gender groups.
                        page.Footer().AlignCenter().Text(text =>
                        {
                            text.Span("Pagina ");
                            text.CurrentPageNumber();
                            text.Span(" di ");
                            text.TotalPages();
                        });
                    });
                })
                .GeneratePdf(filePath);
            }
            catch (Exception ex)
            {
                // The user sees only the exception message, and the awaiting caller still gets a
                // completed task.
                MessageBox.Show($"Error: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Save JSON
        private void jsonToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // Asks for a target file, turns each iscrizioni_campionato in bIscrizioniCampionato
            // into a property-name-to-value dictionary by reflection, and writes them as an
            // indented JSON array. Failures are logged through globals.log and not shown to the
            // user.
            try
            {
                SaveFileDialog SFD = new SaveFileDialog();
                SFD.Filter = "JSON File (*.json)|*.json";
                SFD.Title = "Export to JSON";
                // The suggested name joins CAMPIONATO.nome, today's date as yyyyMMdd and the
                // localized risultati resource with underscores, and appends .json.
                SFD.FileName = CAMPIONATO.nome + "_"+DateTime.Now.ToString("yyyyMMdd")+"_" + Properties.resource.risultati + ".json";
                // Cancelling the dialog writes nothing and shows no message.
                if (SFD.ShowDialog() == DialogResult.OK)
                {
                    // Values are kept as object, so Json.NET serializes each one with its runtime
                    // type.
                    var data = new List<Dictionary<string, object>>();

                    // Itera attraverso i record visibili
                    foreach (var iscrizione in bIscrizioniCampionato)
                    {
                        // Error and Item are skipped: Item is the name an indexer property gets,
                        // and GetValue on it without index arguments throws. NomeCognome is
                        // skipped too. Every other public property, including any added later,
                        // becomes a JSON key under its property name. Key order follows
                        // GetProperties, which does not promise declaration order.
                        var iscrizioneDict = typeof(iscrizioni_campionato)
                        .GetProperties()
                        .Where(prop => prop.Name != "Error" && prop.Name != "Item" && prop.Name != "NomeCognome")
                        .ToDictionary(prop => prop.Name, prop => prop.GetValue(iscrizione));
                        // Aggiungi alla struttura
                        data.Add(iscrizioneDict);
                    }

                    // Serializza i dati in formato JSON
                    var jsonString = JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented);

                    // Scrivi la stringa JSON in un file
                    File.WriteAllText(SFD.FileName, jsonString);

                    // Mostra messaggio di successo
                    MessageBox.Show(Properties.resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Only the message goes to the log, and the user gets no feedback that the export
                // failed.
                globals.log.Error("export json results: " + ex.Message);
            }
        }

        // Save HTML
        private void hTMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Task.Run immediately hands the work back to the UI thread through Invoke, so the
            // grid export, the dialog and the message box all run there. The returned task is
            // discarded, so this handler neither waits for nor observes it.
            Task.Run(() =>
            {
                Invoke(new MethodInvoker(() =>
                {
                    // The grid is first exported through Syncfusion's Excel engine and that
                    // workbook is then saved as HTML. The HTML therefore follows the grid view,
                    // with grouping outlines and whatever Options_CellExporting changes in each
                    // cell.
                    ExcelExportingOptions options = new ExcelExportingOptions();
                    options.AllowOutlining = true;
                    options.CellExporting += Options_CellExporting;
                    options.ExcelVersion = ExcelVersion.Excel2013;
                    // Hidden columns are excluded by MappingName, so only the columns visible in
                    // the grid reach the HTML.
                    foreach (var col in dgRisultati.Columns)
                    {
                        if (col.Visible == false)
                        {
                            options.ExcludeColumns.Add(col.MappingName);
                        }
                    }
                    // Exporting dgRisultati.View uses the grid's current sorting and filtering,
                    // the same records the PDF exports read.
                    var excelEngine = dgRisultati.ExportToExcel(dgRisultati.View, options);
                    var workBook = excelEngine.Excel.Workbooks[0];
                    SaveFileDialog SFD = new SaveFileDialog
                    {
                        FilterIndex = 2,
                        FileName = CAMPIONATO.nome + "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + Properties.resource.risultati,
                        Filter = "HTML files(*.html) | *.html"
                    };
                    if (SFD.ShowDialog() == DialogResult.OK)
                    {
                        // SaveFileDialog.OpenFile creates or truncates the chosen file, and the
                        // using block closes the stream once SaveAsHtml returns.
                        using (Stream stream = SFD.OpenFile())
                        {
                            // The workbook version follows FilterIndex: 1 gives Excel97to2003, 2
                            // gives Excel2010, and any other value gives Excel2013. It is set
                            // before the save.
                            if (SFD.FilterIndex == 1)
                                workBook.Version = ExcelVersion.Excel97to2003;
                            else if (SFD.FilterIndex == 2)
                                workBook.Version = ExcelVersion.Excel2010;
                            else
                                workBook.Version = ExcelVersion.Excel2013;
                            workBook.SaveAsHtml(stream, HtmlSaveOptions.Default);
                        }
                    }
                    // The message sits outside the DialogResult check, so it appears whichever way
                    // the dialog was closed.
                    MessageBox.Show(Properties.resource.tes_anagrafica_msg_export, "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
            });
        }
    }
}
