#if CHAMPIONSHIP_SPLIT_VIEW // Another version of the overall and category PDFs (temp file opened in the viewer): it reads form fields visibleRecords, gareList and dettagliGarePerRecord that no piece declares or fills (they are locals of the .PdfReports.cs reports bPrint_Click calls), and nothing calls it, so it stays out of the build.
using System;
using System.Drawing;
using System.IO;
using CyleRel.classes;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid;
using System.Windows.Forms;
using static CyleRel.classes.db_ralmetec;
using CyleRel.Properties;
using Syncfusion.WinForms.Controls;
using Syncfusion.Windows.Forms.Tools;
using System.Linq;
using FontAwesome.Sharp;
using Syncfusion.WinForms.DataGrid.Interactivity;
using Microsoft.Reporting.WinForms;
using Syncfusion.WinForms.Input.Enums;
using Syncfusion.Windows.Forms;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace CyleRel.forms
{
    public partial class race_campionati_dettagli : Form
    {
        #region metodi e funzioni

        /// <summary>
        /// Builds the overall standings PDF in the temp folder and opens it. tipoReport 0 gives one
        /// column per field, 1 adds one time column per race in gareList, and any other value
        /// leaves the page body empty while the header and footer are still drawn.
        /// </summary>
        private void ExportToPDF(string Titolo, bool useRealTime, int tipoReport = 0)
        {
            var document = QuestPDF.Fluent.Document.Create(container =>
            {
                container.Page(page =>
                {
                    page.Size(PageSizes.A4.Landscape());
                    page.Margin(1, Unit.Centimetre);

                    // Header is repeated on every page: championship name on the left, start date
                    // on the right, title centred.
                    page.Header().Column(col =>
                    {
                        col.Item().Row(row =>
                        {
                            row.AutoItem().Text(CAMPIONATO.nome).Bold();
                            row.RelativeItem().AlignRight().Text(resource.race_list_dg_data_gara + ": " + CAMPIONATO.data_inizio.ToString("dd/MM/yyyy")).Bold();
                        });
                        col.Item().AlignCenter().DefaultTextStyle(x => x).Text(Titolo);

                        // Spacing applies between the items of this header column.
                        col.Spacing(20);
                    });

                    

                    page.Content().Column(column =>
                    {
                        // Only types 0 and 1 produce the table.
                        if(tipoReport == 0 || tipoReport == 1)
                        {
                            column.Item().Table(table =>
                            {

                                table.ColumnsDefinition(columns =>
                                {
                                    columns.RelativeColumn(3);
                                    columns.RelativeColumn(13);
                                    columns.RelativeColumn(11);
                                    columns.RelativeColumn(6);
                                    // The per-race columns must be defined here in the same order
                                    // and count as the header cells and the row cells below, or
                                    // every later cell shifts into the wrong column. With three
                                    // races, 4 + 3 + 3 = 10 columns.
                                    if(tipoReport == 1)
                                    {
                                        foreach (var _ in gareList) columns.RelativeColumn(6);
                                    }
                                    columns.RelativeColumn(6);
                                    columns.RelativeColumn(6);
                                    columns.RelativeColumn(4);
                                });
                                table.Header(header =>
                                {
                                    header.Cell().Element(c => CreateTableCell(c, "#", true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.atleta, true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.tes_anagrafica_nome_team, true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.report_categoria, true));

                                    if (tipoReport == 1)
                                    {
                                        foreach (var gara in gareList)
                                            header.Cell().Element(c => CreateTableCell(c, gara.nome_gara, true));
                                    }

                                    header.Cell().Element(c => CreateTableCell(c, useRealTime ? "Real Time" : resource.parziale, true));
                                    header.Cell().Element(c => CreateTableCell(c, "Gap", true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.media, true));
                                });

                                // QuestPDF fills a table cell by cell, left to right, so each
                                // record must add exactly as many cells as there are columns. Rows
                                // keep the order of visibleRecords.
                                foreach (var record in visibleRecords)
                                {
                                    table.Cell().Element(c => CreateTableCell(c, record.posizione.ToString()));
                                    table.Cell().Element(c => CreateTableCell(c, $"{record.pettorale} - {record.cognome} {record.nome}"));
                                    table.Cell().Element(c => CreateTableCell(c, record.nome_team));
                                    table.Cell().Element(c => CreateTableCell(c, $"({record.posizione_categoria}°) {record.categoria}"));

                                    if(tipoReport == 1)
                                    {
                                        foreach (var gara in gareList)
                                        {
                                            // dettagliGarePerRecord must hold an entry for every
                                            // visible record id, otherwise the indexer throws. A
                                            // race the athlete has no detail for yields null, and
                                            // the cell falls back to "00:00:00".
                                            var i = dettagliGarePerRecord[record.id].FirstOrDefault(d => d.id_gara == gara.id);
                                            // The time chosen per race follows the same
                                            // useRealTime switch as the total column, so the
                                            // per-race times and the total come from the same kind
                                            // of time.
                                            var tempo = useRealTime ? i?.tempo_real_time : i?.tempo_totale;
                                            table.Cell().Element(c => CreateTableCell(c, globals.ConvertiFormatoTempo(tempo, config.formato_tempi) ?? "00:00:00"));
                                        }
                                    }

                                    // Unlike the per-race cells, this one has no fallback for a
                                    // null conversion result.
                                    table.Cell().Element(c => CreateTableCell(c, useRealTime ?
                                                globals.ConvertiFormatoTempo(record.tempo_real_time, config.formato_tempi) :
                                                globals.ConvertiFormatoTempo(record.tempo_totale, config.formato_tempi)));
                                    table.Cell().Element(c => CreateTableCell(c, record.distacco));
                                    table.Cell().Element(c => CreateTableCell(c, record.media));
                                }
                            });
                        }
                    }
                   );

                    // Footer is repeated on every page.
                    page.Footer().Row(row =>
                    {
                        row.RelativeItem().AlignRight().Text(x =>
                        {
                            x.Span("Race Manager");
                        });
                    });
                });

            });

            string path = Path.GetTempPath();
            // The second-resolution timestamp keeps successive exports apart. Two exports in the
            // same second write to the same path.
            var reportPath = Path.Combine(path, DateTime.Now.ToString("yyyyMMddHHmmss") + "_report.pdf");
            document.GeneratePdf(reportPath);

            // UseShellExecute is required on .NET 6 to open a document with the default PDF
            // viewer, because the default is false there and starting a .pdf directly fails.
            System.Diagnostics.Process.Start(
                new System.Diagnostics.ProcessStartInfo
                {
                    FileName = reportPath,
                    UseShellExecute = true
                });
        }

        /// <summary>
        /// Builds the standings grouped by category, with one titled table per category, in the
        /// same temp-folder and open flow as ExportToPDF.
        /// </summary>
        private void ExportToPDF_Category(string Titolo, bool useRealTime)
        {
            // GroupBy keeps the groups in the order each category first appears in visibleRecords,
            // and the records inside a group keep their order. The position shown is still
            // record.posizione, the overall position, not a rank within the category.
            var recordsByCategory = visibleRecords
                .GroupBy(r => r.categoria)
                .ToList();

            var document = QuestPDF.Fluent.Document.Create(container =>
            {
                container.Page(page =>
                {
                    page.Size(PageSizes.A4.Landscape());
                    page.Margin(1, Unit.Centimetre);

                    page.Header().Column(col =>
                    {
                        col.Item().Row(row =>
                        {
                            row.AutoItem().DefaultTextStyle(x => x.Bold()).Text(CAMPIONATO.nome);
                            row.RelativeItem().AlignRight().DefaultTextStyle(x => x.Bold()).Text(resource.race_list_dg_data_gara + ": " + CAMPIONATO.data_inizio.ToString("dd/MM/yyyy"));
                        });
                        col.Item().AlignCenter().DefaultTextStyle(x => x).Text(Titolo);

                        col.Spacing(20);
                    });

                    page.Content().Column(column =>
                    {
                        // first lets the 30-point spacer go only between groups, so there is no
                        // gap above the first category.
                        bool first = true;
                        foreach (var categoryGroup in recordsByCategory)
                        {
                            if(!first)
                            {
                                column.Item().Height(30);
                            }
                            // aggiungiamo l'intestazione del gruppo
                            column.Item().BorderBottom(1).BorderColor(Colors.Grey.Medium).PaddingBottom(5)
                                  .Text(text =>
                                  {
                                      text.DefaultTextStyle(x => x.Bold().FontSize(14));
                                      text.Span($"{resource.anagrafica_categoria}: {categoryGroup.Key}");
                                  });

                            // aggiungiamo i record per questa categoria
                            column.Item().Table(categoryTable =>
                            {
                                // Seven relative widths are defined here, one for each cell that
                                // the header and every row add.
                                categoryTable.ColumnsDefinition(columns =>
                                {
                                    columns.RelativeColumn(1);
                                    columns.RelativeColumn(8);
                                    columns.RelativeColumn(8);
                                    columns.RelativeColumn(6);
                                    columns.RelativeColumn(6);
                                    columns.RelativeColumn(6);
                                    columns.RelativeColumn(4);
                                });

                                categoryTable.Header(header =>
                                {
                                    header.Cell().Element(c => CreateTableCell(c, "#", true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.user_add_pettorale, true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.atleta, true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.tes_anagrafica_nome_team, true));
                                    header.Cell().Element(c => CreateTableCell(c, useRealTime ? "Real Time" : resource.tempo_totale, true));
                                    header.Cell().Element(c => CreateTableCell(c, "Gap", true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.media, true));
                                });

                                foreach (var record in categoryGroup)
                                {
                                    
                                    categoryTable.Cell().Element(c => CreateTableCell(c, record.posizione.ToString()));
                                    categoryTable.Cell().Element(c => CreateTableCell(c, $"{record.pettorale}"));
                                    categoryTable.Cell().Element(c => CreateTableCell(c, $"{record.cognome} {record.nome}"));
                                    categoryTable.Cell().Element(c => CreateTableCell(c, $"{record.nome_team}"));
                                    categoryTable.Cell().Element(c => CreateTableCell(c, useRealTime ?
                                        globals.ConvertiFormatoTempo(record.tempo_real_time, config.formato_tempi) :
                                        globals.ConvertiFormatoTempo(record.tempo_totale, config.formato_tempi)));
                                    categoryTable.Cell().Element(c => CreateTableCell(c, record.distacco));
                                    categoryTable.Cell().Element(c => CreateTableCell(c, record.media));
                                }
                            });

                            first = false;
                        }
                    });

                    page.Footer().Row(row =>
                    {
                        row.RelativeItem().AlignRight().Text(x =>
                        {
                            x.Span("Race Manager");
                        });
                    });
                });

            });

            string path = Path.GetTempPath();
            var reportPath = Path.Combine(path, DateTime.Now.ToString("yyyyMMddHHmmss") + "_report.pdf");
            document.GeneratePdf(reportPath);

            System.Diagnostics.Process.Start(
                new System.Diagnostics.ProcessStartInfo
                {
                    FileName = reportPath,
                    UseShellExecute = true
                });
        }

        #endregion
    }
}
#endif
