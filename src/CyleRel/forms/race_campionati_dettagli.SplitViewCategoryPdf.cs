#if CHAMPIONSHIP_SPLIT_VIEW // Previewer versions of the category PDFs written against another data layer: gare.filtra/iscrizioni.filtra (JsonNode queries on id_campionato, visibile, id_circuito, id_iscritto, tempo_secondi, columns this program's tables lack) and iscrizioni_campionato.slug_categoria exist nowhere here, and nothing calls them, so they stay out of the build.
using System.Text.Json;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using Npgsql;
using Document = QuestPDF.Fluent.Document;
using CyleRel.Properties;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using Color = System.Drawing.Color;

namespace CyleRel.forms;

public partial class race_campionati_dettagli : Form
{
    // metodo per esportare l'elenco del campionato in PDF, filtrate per la categoria
    private void ExportToPDF_Category(List<iscrizioni_campionato> resultList, string Titolo, int tipoTempo)
    {
        // uso una query LINQ per recuperare i record da visualizzare nel report
        var recordsByCategory = resultList!.GroupBy(r => r.slug_categoria).ToList();

        // Only tipoTempo 3 selects real time. Any other value shows the total time, in both the
        // time column and its header.
        bool useRealTime = tipoTempo == 3 ? true : false;

        // The document is built in memory and opened in the previewer. No file is written here.
        Document.Create(document =>
        {
            document.Page(page =>
            {
                // Landscape A4 gives the extra width that the name, team and time columns need.
                page.Size(PageSizes.A4.Landscape());
                page.Margin(1, Unit.Centimetre);

                page.Header().Column(col =>
                {
                    // intestazione report
                    col.Item().Row(row =>
                    {
                        row.RelativeItem().Text(CAMPIONATO.nome).Bold();
                        // The date is always printed as day/month/year, whatever the current
                        // culture.
                        row.RelativeItem().AlignRight().Text(resource.race_list_dg_data_gara + ": " + CAMPIONATO.data_inizio.ToString("dd/MM/yyyy")).Bold();
                    });

                    col.Item().AlignCenter().DefaultTextStyle(x => x.FontSize(18).SemiBold()).Text(Titolo);

                    // Spacing sets a 20-point gap between the items of the page header column, so
                    // the title stands apart from the name and date row.
                    col.Spacing(20);
                });

                page.Content().Column(column => // genero una tabella per ogni categoria
                {
                    // The spacer goes only between category tables, never above the first one.
                    bool isFirstTable = true;
                    // GroupBy keeps categories in the order they first appear in resultList, and
                    // keeps entrants in their original order inside each group. The order of the
                    // input list therefore decides the layout, and posizione_categoria is printed
                    // as stored, never recomputed.
                    foreach (var categoryGroup in recordsByCategory)
                    {
                        // aggiungo uno spazio verticale tra le tabelle 
                        if (!isFirstTable)
                        {
                            column.Item().Height(30);
                        }

                        // intestazione sezione categoria
                        column.Item().BorderBottom(1).BorderColor(Colors.Grey.Medium).PaddingBottom(5)
                            .Text(text =>
                            {
                                text.DefaultTextStyle(x => x.FontSize(14).Bold());
                                text.Span(resource.anagrafica_categoria + ": " + categoryGroup.Key);
                            }
                        );

                        // genero la tabella
                        column.Item().Table(table =>
                        {
                            // definisco le colonne della tabella
                            table.ColumnsDefinition(columns =>
                            {
                                columns.RelativeColumn(3); // pos.
                                columns.RelativeColumn(6); // pett.
                                columns.RelativeColumn(15); // nome cognome
                                columns.RelativeColumn(13); // team
                                columns.RelativeColumn(8); // tempo
                                columns.RelativeColumn(8); // gap
                                columns.RelativeColumn(6); // media
                                
                            });

                            // genero la riga di intestazione della tabella
                            table.Header(header =>
                            {
                                // A table header in QuestPDF is repeated on every page the table
                                // spans, so a long category keeps its column titles.
                                header.Cell().Element(c => CreateTableCell(c, "#", true));
                                header.Cell().Element(c => CreateTableCell(c, resource.user_add_pettorale, true));
                                header.Cell().Element(c => CreateTableCell(c, resource.atleta, true));
                                header.Cell().Element(c => CreateTableCell(c, resource.tes_anagrafica_nome_team, true));
                                header.Cell().Element(c => CreateTableCell(c, useRealTime ? "Real Time" : resource.tempo_totale, true));
                                header.Cell().Element(c => CreateTableCell(c, "Gap", true));
                                header.Cell().Element(c => CreateTableCell(c, resource.media, true));
                    
                            });

                            // recupero le informazioni per ogni riga di iscrizione
                            foreach (var record in categoryGroup)
                            {
                                table.Cell().Element(c => CreateTableCell(c, record.posizione_categoria.ToString()));
                                table.Cell().Element(c => CreateTableCell(c, record.pettorale.ToString()));
                                // The surname comes before the first name, matching the order used
                                // for the standings.
                                table.Cell().Element(c => CreateTableCell(c, $"{record.cognome} {record.nome}"));
                                table.Cell().Element(c => CreateTableCell(c, record.nome_team));

                                // The time is formatted with the configured format. The real-time
                                // or total value is chosen by the same flag as the header title,
                                // so the two always agree.
                                table.Cell()
                                    .Element(c => CreateTableCell(c,
                                        useRealTime ?
                                            globals.ConvertiFormatoTempo(record.tempo_real_time, config.formato_tempi) :
                                            globals.ConvertiFormatoTempo(record.tempo_totale, config.formato_tempi)));
                                
                                // tempo distacco dal primo
                                table.Cell().Element(c => CreateTableCell(c, record.distacco));
                                
                                // media
                                table.Cell().Element(c => CreateTableCell(c, record.media));
                            }
                        });
                        // The flag is cleared after the first table so that every later category
                        // gets the spacer.
                        isFirstTable = false;
                    }
                });
            });
        }).ShowInPreviewer();
    }

    // metodo per esportare l'elenco del campionato in PDF, filtrate per la categoria, dettagliando tutte le wave del campionato
    private void ExportToPDF_CategoryWithStages(List<iscrizioni_campionato> resultList, string Titolo, int tipoTempo)
    {
        // verifico se esistono delle gare collegate al campionato
        var idCampionato = CAMPIONATO.id;

        // recupero tutte tutta l'elenco dei circuiti del campionato
        var arrayCircuitiCampionato = gare.filtra(new Dictionary<string, int> { { "id_campionato", idCampionato }, { "visibile", 1 } }, "id_circuito");
        // The order of the stages comes from this query, which is sorted by id_circuito. It sets
        // the order of the stage columns, both in the header and in every row.
        List<gare>? gareList = arrayCircuitiCampionato?.Deserialize<List<gare>>();

        // creo un dizionario per memorizzare le gare di ciascun iscritto
        var dettagliGarePerRecord = new Dictionary<int, List<iscrizioni>>();

        foreach (var record in resultList!)
        {
            // This runs one query per entrant, so the cost grows with the size of resultList. Each
            // entrant's stage rows are sorted by tempo_secondi.
            var arrayDatiGare = iscrizioni.filtra(new Dictionary<string, int> { { "id_iscritto", record.id } }, "tempo_secondi");
            List<iscrizioni>? t_iscrizioni = arrayDatiGare?.Deserialize<List<iscrizioni>>();

            // The dictionary is keyed by the entrant's id. A repeated id in resultList overwrites
            // the earlier entry, so both rows read the same stage list.
            dettagliGarePerRecord[record.id] = t_iscrizioni!;
        }
        
        // uso una query LINQ per recuperare i record da visualizzare nel report
        var recordsByCategory = resultList!.GroupBy(r => r.slug_categoria).ToList();

        // Only tipoTempo 3 selects real time. Every other value uses tempo_totale, for the stage
        // cells as well as the final time.
        bool useRealTime = tipoTempo == 3 ? true : false;

        // The document is built in memory and opened in the previewer. No file is written here.
        Document.Create(document =>
        {
            document.Page(page =>
            {
                // Landscape A4 gives the extra width that the stage columns need, because their
                // number grows with the number of stages.
                page.Size(PageSizes.A4.Landscape());
                page.Margin(1, Unit.Centimetre);

                page.Header().Column(col =>
                {
                    // intestazione report
                    col.Item().Row(row =>
                    {
                        // AutoItem gives the championship name only its natural width, and the
                        // right-aligned date takes the remaining space.
                        row.AutoItem().DefaultTextStyle(x => x.Bold()).Text(CAMPIONATO.nome);
                        // The date is always printed as day/month/year, whatever the current
                        // culture.
                        row.RelativeItem().AlignRight().DefaultTextStyle(x => x.Bold()).Text(resource.race_list_dg_data_gara + ": " + CAMPIONATO.data_inizio.ToString("dd/MM/yyyy"));
                    });

                    col.Item().AlignCenter().DefaultTextStyle(x => x.FontSize(18).SemiBold()).Text(Titolo);

                    col.Spacing(20);
                });

                page.Content().Column(column => // genero una tabella per ogni categoria
                {
                    // The spacer goes only between category tables, never above the first one.
                    bool isFirstTable = true;
                    // GroupBy keeps categories in the order they first appear in resultList, and
                    // keeps entrants in their original order inside each group. The order of the
                    // input list therefore decides the layout, and posizione_categoria is printed
                    // as stored, never recomputed.
                    foreach (var categoryGroup in recordsByCategory)
                    {
                        // aggiungo uno spazio verticale tra le tabelle 
                        if (!isFirstTable)
                        {
                            column.Item().Height(30);
                        }

                        // intestazione sezione categoria
                        column.Item().BorderBottom(1).BorderColor(Colors.Grey.Medium).PaddingBottom(5)
                            .Text(text =>
                            {
                                text.DefaultTextStyle(x => x.FontSize(14).Bold());
                                text.Span(resource.anagrafica_categoria + ": " + categoryGroup.Key);
                            }
                        );

                        // genero la tabella
                        column.Item().Table(table =>
                        {
                            // definisco le colonne della tabella
                            table.ColumnsDefinition(columns =>
                            {
                                columns.RelativeColumn(3); // pos.
                                columns.RelativeColumn(13); // nome cognome
                                columns.RelativeColumn(11); // team
                        // One relative column per visible stage, inserted between team and total
                        // time. The header loop and the per-entrant loop walk the same gareList in
                        // the same order, so each row yields exactly as many cells as there are
                        // columns and the stage times stay under their own headings.
                        foreach (var gara in gareList!)
                        {
                            columns.RelativeColumn(6); // tempi intermedi
                        }
                                columns.RelativeColumn(6); // tempo
                                columns.RelativeColumn(6); // gap
                                columns.RelativeColumn(4); // media
                                
                            });
                            
                            // genero la riga di intestazione della tabella
                            table.Header(header =>
                            {
                                // A table header in QuestPDF is repeated on every page the table
                                // spans, so a long category keeps its column titles.
                                header.Cell().Element(c => CreateTableCell(c, "#", true));
                                header.Cell().Element(c => CreateTableCell(c, resource.atleta, true));
                                header.Cell().Element(c => CreateTableCell(c, resource.tes_anagrafica_nome_team, true));
                                foreach (var gara in gareList!)
                                {
                                    header.Cell().Element(c => CreateTableCell(c, gara.nome_gara, true));
                                }
                                header.Cell().Element(c => CreateTableCell(c, useRealTime ? "Real Time" : resource.tempo_totale, true));
                                header.Cell().Element(c => CreateTableCell(c, "Gap", true));
                                header.Cell().Element(c => CreateTableCell(c, resource.media, true));
                    
                            });

                            // recupero le informazioni per ogni riga di iscrizione
                            foreach (var record in categoryGroup)
                            {
                                table.Cell().Element(c => CreateTableCell(c, record.posizione_categoria.ToString()));
                                // This layout has no separate bib column, so the bib is printed in
                                // front of the name, for example "12 - Rossi Mario".
                                table.Cell().Element(c => CreateTableCell(c, $"{record.pettorale} - {record.cognome} {record.nome}"));
                                table.Cell().Element(c => CreateTableCell(c, record.nome_team));

                        // recupero le informazioni per ogni gara
                        foreach (var gara in gareList!)
                        {
                            // recupero le informazioni dei tempi per ogni gara
                            var tempo = dettagliGarePerRecord[record.id].FirstOrDefault(d => d.id_gara == gara.id)?.tempo_real_time;
                            // The real-time value is read first and then replaced with the total
                            // time unless real time was requested. If the entrant has no row for
                            // this stage, FirstOrDefault gives null and the time is null too.
                            if (!useRealTime) tempo = dettagliGarePerRecord[record.id].FirstOrDefault(d => d.id_gara == gara.id)?.tempo_totale;

                            // The stage cell falls back to "00:00:00" when the conversion returns
                            // null, so a stage with no time still takes up its cell and the row
                            // stays aligned.
                            table.Cell().Element(c => CreateTableCell(c, globals.ConvertiFormatoTempo(tempo, config.formato_tempi) ?? "00:00:00"));

                        }
                        
                                // The final time is chosen by the same flag as the stage cells and
                                // the header title, so the whole row shows one kind of time.
                                table.Cell()
                                    .Element(c => CreateTableCell(c,
                                        useRealTime ?
                                            globals.ConvertiFormatoTempo(record.tempo_real_time, config.formato_tempi) :
                                            globals.ConvertiFormatoTempo(record.tempo_totale, config.formato_tempi)));
                                
                                // tempo distacco dal primo
                                table.Cell().Element(c => CreateTableCell(c, record.distacco));
                                
                                // media
                                table.Cell().Element(c => CreateTableCell(c, record.media));
                            }
                        });
                        // The flag is cleared after the first table so that every later category
                        // gets the spacer.
                        isFirstTable = false;
                    }
                });

            });
        }).ShowInPreviewer();
    }
}
#endif
