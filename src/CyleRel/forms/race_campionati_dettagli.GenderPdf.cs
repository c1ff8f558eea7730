using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using CyleRel.Properties;
using Newtonsoft.Json;
using RestSharp;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Interactivity;
using Syncfusion.WinForms.DataGrid.Renderers;
using System.Data;
using System.Drawing.Printing;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using dBASE.NET;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Grid;
using Syncfusion.Pdf.Graphics;

namespace CyleRel.forms
{
    public partial class race_campionati_dettagli : Form
    {
        /// <summary>
        /// Builds a landscape A4 standings report with one table per gender group and opens it in
        /// the preview window. The calling thread blocks until the previewer task completes,
        /// because the task is waited on synchronously.
        /// </summary>
        private void ExportToPDF_Gender(IEnumerable<iscrizioni_campionato> records, bool useRealTime = false)
        {
            // A null or empty sequence produces no document and no preview at all, not even an
            // empty page.
            if (records == null || !records.Any())
            {
                return;
            }

            // Raggruppa i record per genere
            var recordsByGender = records.GroupBy(x => x.sesso)
                                         .OrderBy(g => g.Key)
                    .ToList();

            // All gender groups go into a single page descriptor, so QuestPDF flows the tables
            // across as many pages as needed. Header and footer repeat on every page.
            Document.Create(document =>
            {
                document.Page(page =>
                {
                    page.Size(PageSizes.A4.Landscape());
                    page.Margin(1, Unit.Centimetre);

                    // Intestazione
                    page.Header().Column(column =>
                    {
                        column.Item().Row(row =>
                        {
                            row.AutoItem().DefaultTextStyle(x => x.Bold()).Text(CAMPIONATO.nome);
                            // The date is formatted with a fixed dd/MM/yyyy pattern, so it does
                            // not follow the current culture.
                            row.RelativeItem(1).AlignRight().DefaultTextStyle(x => x.Bold()).Text(resource.race_list_dg_data_gara + ": " + CAMPIONATO.data_inizio.ToString("dd/MM/yyyy"));
                        });
                        column.Item().ExtendHorizontal().LineHorizontal(0.5f).LineColor(QuestPDF.Helpers.Colors.Grey.Medium);
                        // Spacing set after the items still applies to every item in the column,
                        // since QuestPDF reads it when laying out.
                        column.Spacing(20);
                    });

                    // Contenuto
                    page.Content().Column(column =>
                    {
                        // This flag is used only to insert the 30-point gap between groups, never
                        // above the first one.
                        bool isFirstGroup = true;
                        foreach (var genderGroup in recordsByGender)
                        {
                            if (!isFirstGroup)
                            {
                                column.Item().Height(30);
                            }

                            // Only the exact keys "M" and "F" are translated, so lowercase or
                            // other values are printed as they stand. A null key reaches the title
                            // as null, which is why the span below falls back to an empty string.
                            string genderTitle = genderGroup.Key == "M" ? resource.maschile : genderGroup.Key == "F" ? resource.femminile : genderGroup.Key;
                            column.Item().BorderBottom(1).BorderColor(QuestPDF.Helpers.Colors.Grey.Medium).PaddingBottom(5)
                                .Text(text =>
                                {
                                    text.DefaultTextStyle(x => x.FontSize(14).Bold());
                                    text.Span(genderTitle ?? "");
                                });

                            column.Item().Table(table =>
                            {
                                // The widths are relative, so each column gets weight divided by
                                // the total. The weights here add up to 65, so the athlete column
                                // takes 15/65, about 23% of the width. The number of cells added
                                // per row must stay equal to these eight definitions, or rows
                                // shift.
                                table.ColumnsDefinition(columns =>
                                {
                                    columns.RelativeColumn(3);  // Posizione
                                    columns.RelativeColumn(6);  // Pettorale
                                    columns.RelativeColumn(15); // Atleta
                                    columns.RelativeColumn(13); // Team
                                    columns.RelativeColumn(6);  // Categoria
                                    columns.RelativeColumn(8);  // Tempo
                                    columns.RelativeColumn(8);  // Gap
                                    columns.RelativeColumn(6);  // Media
                                });

                                // Headers declared with table.Header are repeated when a table
                                // breaks across pages.
                                table.Header(header =>
                                {
                                    header.Cell().Element(c => CreateTableCell(c, "#", isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.user_add_pettorale, isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.atleta, isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.tes_anagrafica_nome_team, isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.anagrafica_categoria, isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, useRealTime ? "Real Time" : resource.tempo_totale, isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, "Gap", isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.media, isHeader: true));
                                });

                                // Rows keep the order they have inside the group, which is the
                                // input order. Nothing here sorts them by posizione_sesso.
                                foreach (var record in genderGroup)
                                {
                                    table.Cell().Element(c => CreateTableCell(c, record.posizione_sesso.ToString(), isHeader: false));
                                    table.Cell().Element(c => CreateTableCell(c, record.pettorale.ToString(), isHeader: false));
                                    table.Cell().Element(c => CreateTableCell(c, $"{record.cognome} {record.nome}", isHeader: false));
                                    table.Cell().Element(c => CreateTableCell(c, record.nome_team, isHeader: false));
                                    table.Cell().Element(c => CreateTableCell(c, record.categoria, isHeader: false));
                                    // The header label above and this value must switch on the
                                    // same useRealTime flag, so the column title matches the time
                                    // shown.
                                    table.Cell().Element(c => CreateTableCell(c, useRealTime ?
                                            globals.ConvertiFormatoTempo(record.tempo_real_time, config.formato_tempi) :
                                            globals.ConvertiFormatoTempo(record.tempo_totale, config.formato_tempi), isHeader: false));
                                    table.Cell().Element(c => CreateTableCell(c, record.distacco, isHeader: false));
                                    table.Cell().Element(c => CreateTableCell(c, record.media, isHeader: false));
                                }
                            });

                            // This is set after the group is emitted, so the spacer is added
                            // before every group except the first.
                            isFirstGroup = false;
                        }
                    });

                    page.Footer().Row(row =>
                    {
                        row.RelativeItem().AlignCenter().DefaultTextStyle(x => x.FontSize(14)).Text(text =>
                        {
                            text.Span("Page ");
                            // Only the current page number is printed, not the total number of
                            // pages.
                            text.CurrentPageNumber();
                        });
                    });
                });
            }).ShowInPreviewerAsync().Wait();
        }

#if CHAMPIONSHIP_SPLIT_VIEW // Per-race layout written against another timing model: ID_DateTime, globals.GetSyncAdjustedTime/GetTempoEffettivo, iscrizioni.micro/id_anagrafica, gare.id_gara/datetime_start/data/orario_start/countdown, GaraConfig.confGaraSringrintimento and a CreateTableCell with isDns exist nowhere here, and nothing calls it, so it stays out of the build.
        /// <summary>
        /// This is the per-race layout. Between the category and total columns, it adds one column
        /// for each entry of gareList, in list order. Race results are found per athlete through
        /// id_anagrafica in dettagliGarePerRecord, and an absent athlete or race is printed as DNS.
        /// </summary>
        private void ExportToPDF_Race(IEnumerable<iscrizioni_campionato> records, List<gare> gareList, Dictionary<int, List<iscrizioni>> dettagliGarePerRecord, string Titolo, bool useRealTime = false)
        {
            // A null or empty sequence shows nothing, as in the gender export.
            if (records == null || !records.Any())
            {
                return;
            }

            // Raggruppa i record per genere
            var recordsByGender = records.GroupBy(x => x.sesso)
                                         .OrderBy(g => g.Key)
                    .ToList();

            Document.Create(document =>
            {
                document.Page(page =>
                {
                    page.Size(PageSizes.A4.Landscape());
                    page.Margin(1, Unit.Centimetre);

                    // Intestazione
                    page.Header().Column(column =>
                    {
                        column.Item().Row(row =>
                        {
                            row.AutoItem().DefaultTextStyle(x => x.Bold()).Text(CAMPIONATO.nome);
                            row.RelativeItem(1).AlignRight().DefaultTextStyle(x => x.Bold()).Text(resource.race_list_dg_data_gara + ": " + CAMPIONATO.data_inizio.ToString("dd/MM/yyyy"));
                        });
                        // The free title sits between the header row and the spacing. A null or
                        // empty title still takes up a header item.
                        column.Item().AlignCenter().DefaultTextStyle(x => x.FontSize(16).Bold()).Text(Titolo);
                        column.Spacing(20);
                    });

                    // Contenuto
                    page.Content().Column(column =>
                    {
                        bool isFirstGroup = true;
                        foreach (var genderGroup in recordsByGender)
                        {
                            if (!isFirstGroup)
                            {
                                column.Item().Height(30);
                            }

                            string genderTitle = genderGroup.Key == "M" ? resource.maschile : genderGroup.Key == "F" ? resource.femminile : genderGroup.Key;
                            column.Item().BorderBottom(1).BorderColor(QuestPDF.Helpers.Colors.Grey.Medium).PaddingBottom(5)
                                .Text(text =>
                                {
                                    text.DefaultTextStyle(x => x.FontSize(14).Bold());
                                    text.Span(genderTitle ?? "");
                                });

                            column.Item().Table(table =>
                            {
                                // The total weight is 43 + 6 times the number of races. For
                                // example, with 3 races it is 61, and each race column takes 6/61.
                                table.ColumnsDefinition(columns =>
                                {
                                    columns.RelativeColumn(3);  // Posizione
                                    columns.RelativeColumn(13);  // Atleta
                                    columns.RelativeColumn(11);  // Team
                                    columns.RelativeColumn(6);  // Categoria

                                    // Una colonna per ogni gara
                                    foreach (var gara in gareList)
                                    {
                                        // The loop variable is not used. The loop adds exactly one
                                        // column per race, so the header and body loops below must
                                        // run over the same gareList in the same order.
                                        columns.RelativeColumn(6);  // Tempo gara
                                    }

                                    columns.RelativeColumn(6);  // Tempo totale
                                    columns.RelativeColumn(6);  // Gap
                                    columns.RelativeColumn(4);  // Media
                                });

                                table.Header(header =>
                                {
                                    header.Cell().Element(c => CreateTableCell(c, "#", isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.atleta, isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.tes_anagrafica_nome_team, isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.anagrafica_categoria, isHeader: true));

                                    // Una colonna header per ogni gara
                                    foreach (var gara in gareList)
                                    {
                                        // Each race header is written in the same order as the
                                        // race columns above.
                                        header.Cell().Element(c => CreateTableCell(c, gara.nome_gara, isHeader: true));
                                    }

                                    header.Cell().Element(c => CreateTableCell(c, useRealTime ? "Real Time" : resource.tempo_totale, isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, "Gap", isHeader: true));
                                    header.Cell().Element(c => CreateTableCell(c, resource.media, isHeader: true));
                                });

                                foreach (var record in genderGroup)
                                {
                                    // Dati base
                                    table.Cell().Element(c => CreateTableCell(c, record.posizione_sesso.ToString(), isHeader: false));
                                    table.Cell().Element(c => CreateTableCell(c, $"{record.cognome} {record.nome}", isHeader: false));
                                    table.Cell().Element(c => CreateTableCell(c, record.nome_team, isHeader: false));
                                    table.Cell().Element(c => CreateTableCell(c, record.categoria, isHeader: false));

                                    // Tempi per ogni gara
                                    foreach (var gara in gareList)
                                    {
                                        // An athlete with no entry in the dictionary gets DNS in
                                        // every race column.
                                        if (dettagliGarePerRecord.ContainsKey(record.id_anagrafica))
                                        {
                                            // If an athlete has several entries for the same race,
                                            // only the first one is used. If there is none,
                                            // dettaglioGara is null and falls through to DNS.
                                            var dettaglioGara = dettagliGarePerRecord[record.id_anagrafica]
                                                .FirstOrDefault(x => x.id_gara == gara.id_gara);

                                            string tempoGara = string.Empty;
                                            bool isDns = false;

                                            // A result without micro counts as DNS, the same as a
                                            // result that is missing. When micro is present, it is
                                            // treated as microseconds after midnight of today's
                                            // sync-adjusted date, not the race date.
                                            // GetTempoEffettivo then works out the time from the
                                            // race start data.
                                            if (dettaglioGara?.micro.HasValue == true)
                                            {
                                                // Converti micro in azzeramento
                                                var azzeramento = new ID_DateTime(globals.GetSyncAdjustedTime().Date, 00, 00, 00, 000)
                                                                    .AddMicroseconds(dettaglioGara.micro.Value);

                                                // Calcola il tempo in base all'orario di partenza
                                                TimeSpan? tempoEffettivo = globals.GetTempoEffettivo(
                                                    dettaglioGara.id_anagrafica,
                                                    azzeramento,
                                                    gara.datetime_start,
                                                    gara.data,
                                                    gara.orario_start,
                                                    config.confGaraSringrintimento,
                                                    gara.countdown);

                                                // If no effective time can be computed, the cell is
                                                // left empty instead of showing DNS, and it is not
                                                // styled as DNS.
                                                if (tempoEffettivo.HasValue)
                                                {
                                                    tempoGara = globals.ConvertiFormatoTempo(tempoEffettivo.Value, config.formato_tempi);
                                                }
                                            }
                                            else
                                            {
                                                tempoGara = "DNS";
                                                isDns = true;
                                            }

                                            // Exactly one cell is added on every path for each
                                            // race, which keeps the row aligned with the race
                                            // columns.
                                            table.Cell().Element(c => CreateTableCell(c, tempoGara, isHeader: false, isDns: isDns));
                                        }
                                        else
                                        {
                                            // Se non ci sono dati per questa gara, mostra "DNS"
                                            table.Cell().Element(c => CreateTableCell(c, "DNS", isHeader: false, isDns: true));
                                        }
                                    }

                                    // Tempo totale, Gap e Media
                                    table.Cell().Element(c => CreateTableCell(c, useRealTime ?
                                            globals.ConvertiFormatoTempo(record.tempo_real_time, config.formato_tempi) :
                                            globals.ConvertiFormatoTempo(record.tempo_totale, config.formato_tempi), isHeader: false));
                                    // The gap and average are printed as stored on the record,
                                    // without reformatting.
                                    table.Cell().Element(c => CreateTableCell(c, record.distacco, isHeader: false));
                                    table.Cell().Element(c => CreateTableCell(c, record.media, isHeader: false));
                                }
                            });

                            isFirstGroup = false;
                        }
                    });

                    page.Footer().Row(row =>
                    {
                        row.RelativeItem().AlignCenter().DefaultTextStyle(x => x.FontSize(14)).Text(text =>
                        {
                            text.Span("Page ");
                            text.CurrentPageNumber();
                        });
                    });
                });
            }).ShowInPreviewerAsync().Wait();
        }
#endif
    }
}
