namespace CyleRel.forms
{
    using CyleRel.classes;
    using static CyleRel.classes.db_ralmetec;
    using CyleRel.Properties;
    using QuestPDF.Fluent;
    using QuestPDF.Helpers;
    using QuestPDF.Infrastructure;
    using Syncfusion.Data;
    using Syncfusion.WinForms.DataGrid;
    using Syncfusion.WinForms.DataGrid.Events;
    using Syncfusion.WinForms.DataGrid.Styles;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class race_campionati_dettagli : Form
    {
#if CHAMPIONSHIP_SPLIT_VIEW // Another version of this form (parameterless constructor, CAMPIONATO of type ralmetec_campionati, dgCategorie/dgGare split view, Utils helpers): it cannot be built beside the version race_campionati opens (CAMPIONATO declared twice with two types, and the types it reads exist nowhere here), so it stays out of the build; ColumnStyle and TeamClassificaJson, which the built version uses, stay in.
        #region Componenti UI
        private SplitContainer splitContainerVertical, splitContainerOrizzontale;
        private Label lblTitoloCampionato, lblCategorieTitle, lblGareTitle;
        private SfDataGrid dgCategorie, dgGare;
        #endregion

        #region Palette colori 
        private readonly Color ChampionshipHeaderColor = Color.FromArgb(214, 234, 248);
        private readonly Color RowAlternateColor = Color.FromArgb(245, 248, 250);
        private readonly Color RowEvenColor = Color.FromArgb(255, 255, 255);
        private readonly Color HoverColor = Color.FromArgb(252, 248, 227);
        private readonly Color SelectedColor = Color.FromArgb(26, 43, 64);
        private readonly Color DNSColor = Color.FromArgb(253, 237, 237);
        private readonly Color DSQColor = Color.FromArgb(252, 243, 207);
        private readonly Color DNFColor = Color.FromArgb(254, 249, 231);
        #endregion

        #region Campionato e gare
        private ralmetec_campionati CAMPIONATO;
        private List<gare_campionati> gareCampionato;
        #endregion

        public race_campionati_dettagli()
        {
            InitializeComponent();
        }

        #region Inizializzazione
        private void race_campionati_dettagli_Load(object sender, EventArgs e)
        {
            try
            {
                Utils.CreateTextBoxReadOnlyStyle(this);
                Utils.CreateDataGridHeaderStyle(dgCategorie);
                Utils.CreateDataGridHeaderStyle(dgGare);

                splitContainerOrizzontale.SuspendLayout();
                splitContainerOrizzontale.Panel1MinSize = 150;
                splitContainerOrizzontale.Panel2MinSize = 200;
                splitContainerOrizzontale.ResumeLayout();

                // The standings must be loaded first, because the race grid's cell styling filters
                // on the standings grid's data.
                calcolaCampionatoCategorie();
                loadTableGare();
            }
            catch (Exception ex)
            {
                Utils.Debug("Load error: " + ex.Message);
            }
        }
        #endregion

        #region Load Gare
        private void loadTableGare()
        {
            try
            {
                // The columns are cleared first so that reloading does not add the race columns
                // twice. As a result, the TOTALE check below always finds no column and adds one.
                dgGare.Columns.Clear();
                dgGare.SuspendLayout();

                gareCampionato = gare_campionati.getGareCampionato(CAMPIONATO.id, CAMPIONATO.id_gruppo);

                lblGareTitle.Text = $"{CyleRel.Properties.resource.lista_gare} - {gareCampionato.Count} {CyleRel.Properties.resource.gare}";

                var totaleColumn = dgGare.Columns.FirstOrDefault(c => c.MappingName == "TOTALE");
                if (totaleColumn == null)
                {
                    dgGare.Columns.Add(new GridNumericColumn()
                    {
                        HeaderText = CyleRel.Properties.resource.totale,
                        MappingName = "TOTALE",
                        Format = "F0",
                        Width = 70,
                        TextAlignment = Syncfusion.Windows.Forms.Grid.GridTextAlignment.Center
                    });
                }

                if (gareCampionato.Count > 0)
                {
                    for (int i = 0; i < gareCampionato.Count; i++)
                    {
                        var currentGara = gareCampionato[i];

                        var colonnaGara = new GridNumericColumn()
                        {
                            HeaderText = currentGara.gare.nome_gara,
                            MappingName = $"GARA_{currentGara.gare.id}",
                            Format = "F0",
                            Width = 80,
                            TextAlignment = Syncfusion.Windows.Forms.Grid.GridTextAlignment.Center,
                            TextBreakMode = Syncfusion.Windows.Forms.Grid.GridTextBreakMode.Word
                        };

                        foreach (GridColumn col in dgGare.Columns)
                        {
                            col.AllowHiding = false;
                        }

                        dgGare.Columns.Add(colonnaGara);
                    }

                    dgGare.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCellsWithLastColumnFill;
                    dgGare.AllowResizingColumns = false;
                    dgGare.AllowResizingHiddenColumns = false;
                    dgGare.AllowDraggingColumns = false;

                    // The best-race highlight is only applied when there are races, because each
                    // record's minimum needs at least one race entry.
                    HighlightBestGareEachCategory();
                }
                else
                {
                    dgGare.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCells;
                }

                dgGare.ResumeLayout();
                dgGare.Invalidate();
                dgGare.Refresh();

                // Championship totals are updated after the grid is built, on every load, even
                // when there are no races.
                gare_campionati.updateTotaliCampionato(CAMPIONATO.id, CAMPIONATO.id_gruppo);
            }
            catch (Exception ex)
            {
                Utils.Debug("loadTableGare error: " + ex.Message);
                // Layout is resumed on failure so the grid does not stay suspended.
                dgGare.ResumeLayout();
            }
        }
        #endregion

        #region Load Categories
        /// <summary>
        /// Builds the standings columns once the championship can be loaded again by id. Columns
        /// are added without clearing, so calling this twice duplicates them.
        /// </summary>
        private void loadTableCategorieGare()
        {
            try
            {
                var campionato = ralmetec_campionati.GetItemById(CAMPIONATO.id);
                if (campionato != null)
                {
                    dgCategorie.Columns.Add(new GridNumericColumn()
                    {
                        HeaderText = "",
                        MappingName = "POS",
                        Format = "N0",
                        Width = 60,
                        AllowHiding = false,
                        TextAlignment = Syncfusion.Windows.Forms.Grid.GridTextAlignment.Center
                    });
                    // The id column has width 0, so it is bound but not visible.
                    dgCategorie.Columns.Add(new GridTextColumn()
                    {
                        MappingName = "id",
                        HeaderText = "ID",
                        Width = 0,
                        Format = "N0",
                        AllowHiding = false,
                    });
                    dgCategorie.Columns.Add(new GridTextColumn()
                    {
                        HeaderText = CyleRel.Properties.resource.atleta,
                        MappingName = "NOME_ISCRITTO",
                        AllowHiding = false,
                        TextWrapping = true
                    });
                    dgCategorie.Columns.Add(new GridTextColumn()
                    {
                        HeaderText = CyleRel.Properties.resource.tes_anagrafica_nome_team,
                        MappingName = "NOME_TEAM",
                        AllowHiding = false,
                        Width = 150,
                        TextWrapping = true
                    });
                    dgCategorie.Columns.Add(new GridTextColumn()
                    {
                        HeaderText = "CAT",
                        MappingName = "CATEGORIA",
                        AllowHiding = true,
                        Width = 50,
                        TextWrapping = true,
                    });
                    dgCategorie.Columns.Add(new GridNumericColumn()
                    {
                        HeaderText = "PUNTI",
                        MappingName = "PUNTI",
                        Width = 50,
                        AllowHiding = true,
                    });
                    dgCategorie.Columns.Add(new GridNumericColumn()
                    {
                        HeaderText = CyleRel.Properties.resource.media,
                        MappingName = "MEDIA_CAMP",
                        Format = "F3",
                        AllowHiding = true,
                        LogicalMappingName = "CALC_MEDIA_CAMP",
                    });

                    // This overrides the AllowHiding values set on each column above, so no column
                    // can be hidden.
                    foreach (GridColumn col in dgCategorie.Columns)
                    {
                        col.AllowHiding = false;
                    }

                    dgCategorie.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCellsWithLastColumnFill;
                    dgCategorie.AllowResizingColumns = false;
                    dgCategorie.AllowResizingHiddenColumns = false;
                    dgCategorie.AllowDraggingColumns = false;
                }
            }
            catch (Exception ex)
            {
                Utils.Debug("loadTableCategorieGare error: " + ex.Message);
            }
        }
        #endregion

        #region PDF Export

        #region Competition Summary PDF
        private void esportaCSVGare_Click(object sender, EventArgs e)
        {
           try
            {
                // Min and Max throw when the championship has no races. The exception is only
                // logged and no dialog is shown.
                DateTime minDate = gareCampionato.Min(g => g.gare.data_gara);
                DateTime maxDate = gareCampionato.Max(g => g.gare.data_gara);

                var sfd = new SaveFileDialog();
                sfd.Filter = CyleRel.Properties.resource.allegati_dg_file_type + " (*.pdf)|*.pdf";
                sfd.FileName = $"{CyleRel.Properties.resource.riepilogo_gare}_{CAMPIONATO.id_categoria}_{minDate:yyyyMMdd}-{maxDate:yyyyMMdd}.pdf";
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;

                string outputPath = sfd.FileName;

                QuestPDF.Settings.License = LicenseType.Community;

                QuestPDF.Fluent.Document.Create(document =>
                {
                    document.Page(page =>
                    {
                        page.Size(QuestPDF.Helpers.PageSizes.A4.Landscape());
                        page.Margin(1, Unit.Centimetre);
                        page.PageColor(QuestPDF.Helpers.Colors.White);

                        page.Header().Column(col =>
                        {
                            col.Item().Row(row =>
                            {
                                row.AutoItem().Text(CAMPIONATO.CATEGORIA.nome)
                                    .FontSize(16).Bold();

                                row.RelativeItem()
                                    .AlignRight()
                                    .Text(Utils.getCircuito().descrizione)
                                    .FontSize(16)
                                    .FontColor(QuestPDF.Helpers.Colors.Grey.Medium);
                            });
                        });

                        page.Content().Table(table =>
                        {
                            table.ColumnsDefinition(columns =>
                            {
                                columns.RelativeColumn(5);
                                columns.RelativeColumn(1);
                                columns.RelativeColumn(1);
                                columns.RelativeColumn(1);
                                columns.RelativeColumn(1);
                                columns.RelativeColumn(1);
                                columns.RelativeColumn(1);
                                columns.RelativeColumn(1);
                                columns.RelativeColumn(1);
                                columns.RelativeColumn(1);
                            });

                            table.Header(header =>
                            {
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.riepilogo_gare).FontSize(10).Bold();
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.round).FontSize(10).Bold();
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.date).FontSize(10).Bold();
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.tes_anagrafica_nome_team).FontSize(10).Bold();
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.pilota).FontSize(10).Bold();
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.nat).FontSize(10).Bold();
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.tempo).FontSize(10).Bold();
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.posizione).FontSize(10).Bold();
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.media).FontSize(10).Bold();
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.media_percentuale).FontSize(10).Bold();
                            });

                            var recordsCampionato = (IEnumerable<iscrizioni_campionato>)dgGare.DataSource;
                            foreach (iscrizioni_campionato iscritto in recordsCampionato)
                            {
                                // Each entry needs at least one race entry, or First and Last
                                // throw. Race rounds are shown as "n" for a single round or
                                // "first-last" for several, for example "2-5".
                                var gare = iscritto.gareIscrizioni.OrderBy(x => x.gara.data_gara);

                                var prima_gara = gare.First().gara;
                                var ultima_gara = gare.Last().gara;

                                string range_gare = prima_gara.progressivo == ultima_gara.progressivo ? prima_gara.progressivo.ToString() : $"{prima_gara.progressivo}-{ultima_gara.progressivo}";

                                table.Cell().Element(CreateTableCell).AlignLeft().Text(iscritto.atleta_categoria.atleta).FontSize(10).Bold();
                                table.Cell().Element(CreateTableCell).Text(range_gare).FontSize(8);
                                table.Cell().Element(CreateTableCell).Text($"{prima_gara.data_gara:dd/MM} - {ultima_gara.data_gara:dd/MM}").FontSize(8);
                                table.Cell().Element(CreateTableCell).AlignLeft().Text(iscritto.tesseramento.nome_team).FontSize(8);
                                table.Cell().Element(CreateTableCell).Text("N/A").FontSize(8);
                                table.Cell().Element(CreateTableCell).Text(iscritto.atleta_categoria.atleta.nazione).FontSize(8);
                                table.Cell().Element(CreateTableCell).Text(iscritto.tot_tempo.ToString(@"hh\:mm\:ss\.ff")).FontSize(8);
                                table.Cell().Element(CreateTableCell).Text($"{iscritto.posizione}°").FontSize(8);
                                table.Cell().Element(CreateTableCell).Text(iscritto.media.ToString("F3")).FontSize(8);
                                // The percentage base is the highest race average across all
                                // championship races. The kart formula is chosen only from the
                                // first race's class.
                                table.Cell().Element(CreateTableCell).Text(IsKart(gareCampionato.First()) ? Utils.calculateKartPercentage(iscritto.media, gareCampionato.Select(x => x.iscrizioni.Max(y => y.media)).Max()).ToString("F2") : Utils.calculateRefPercentage(iscritto.media, gareCampionato.Select(x => x.iscrizioni.Max(y => y.media)).Max()).ToString("F2")).FontSize(8);
                            }
                        });

                        page.Footer().Row(row =>
                        {
                            row.RelativeItem()
                                .AlignLeft()
                                .DefaultTextStyle(x => x.FontSize(8).FontColor(QuestPDF.Helpers.Colors.Grey.Medium))
                                .Text("VelmeTra - Delivering Time " +
                                        Environment.NewLine +
                                        " www.velmetra.it");

                            row.RelativeItem()
                               .AlignRight()
                               .DefaultTextStyle(x => x.FontSize(8))
                               .Text(text =>
                               {
                                   text.Span($"{CyleRel.Properties.resource.generato_il}: {DateTime.Now:dd/MM/yyyy HH:mm} - {CyleRel.Properties.resource.pagina} ");
                                   text.CurrentPageNumber();
                                   text.Span(" / ");
                                   text.TotalPages();
                               });
                        });
                    });
                }).GeneratePdf(outputPath);

                MessageBox.Show($"File PDF creato con successo in:\n{outputPath}",
                  "Esportazione completata",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Utils.Debug($"Errore esportazione PDF: {ex}");
            }
        }
        #endregion

        #region Category Standings PDF
        private void esportaCSVCategorie_Click(object sender, EventArgs e)
        {            
            try
            {                
                var campionato = ralmetec_campionati.GetItemById(CAMPIONATO.id);
                var gareCampionato = gare_campionati.getGareCampionato(CAMPIONATO.id, CAMPIONATO.id_gruppo);
                // Rows come from the standings grid. Positions are numbered 1..n in grid order,
                // not read from the data.
                var recordsCampionato = (IEnumerable<iscrizioni_campionato>)dgCategorie.DataSource;                

                DateTime minDate = gareCampionato.Min(g => g.gare.data_gara);
                DateTime maxDate = gareCampionato.Max(g => g.gare.data_gara);

                var sfd = new SaveFileDialog();
                sfd.Filter = CyleRel.Properties.resource.allegati_dg_file_type + " (*.pdf)|*.pdf";
                sfd.FileName = $"{CyleRel.Properties.resource.campionato_pdf_title}_{campionato.CATEGORIA.nome}_{minDate:yyyyMMdd}-{maxDate:yyyyMMdd}.pdf";
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;

                string outputPath = sfd.FileName;
                QuestPDF.Settings.License = LicenseType.Community;

                QuestPDF.Fluent.Document.Create(document =>
                {
                    document.Page(page =>
                    {
                        page.Size(QuestPDF.Helpers.PageSizes.A4.Landscape());
                        page.Margin(1, Unit.Centimetre);
                        page.PageColor(QuestPDF.Helpers.Colors.White);

                        page.Header()
                            .Column(col =>
                            {
                                col.Item().Row(row =>
                                {
                                    row.AutoItem()
                                        .AlignCenter()
                                        .Text(campionato.nome)
                                        .FontSize(Consts.pdf_font_report_size_header)
                                        .Bold();                                   

                                    // The date shown is the start date of the first race's
                                    // championship. This throws if the list is empty.
                                    row.RelativeItem()
                                        .AlignRight()
                                        .Text(gareCampionato.First().campionati.data_inizio.ToString("dd/MM/yyyy"))
                                        .FontSize(Consts.pdf_font_report_size_title);

                                    row.RelativeItem()
                                        .AlignRight()
                                        .Text(campionato.CATEGORIA.nome)
                                        .FontSize(Consts.pdf_font_report_size_header);
                                });                                
                            });

                        page.Content()
                            .Table(table =>
                            {
                                table.ColumnsDefinition(columns =>
                                {
                                    columns.ConstantColumn(30);
                                    columns.RelativeColumn(5);
                                    columns.RelativeColumn(4);
                                    columns.ConstantColumn(30);
                                    columns.ConstantColumn(40);
                                    columns.ConstantColumn(40);
                                });

                                table.Header(header =>
                                {
                                    header.Cell().Element(CreateTableCell).Text("#").Bold();
                                    header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.nome_piloti).Bold();
                                    header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.tes_anagrafica_nome_team).Bold();
                                    header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.nat).Bold();
                                    header.Cell().Element(CreateTableCell).Text("Punti").Bold();
                                    header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.media_percentuale).Bold();
                                });

                                int pos = 1;
                                foreach (iscrizioni_campionato iscritto in recordsCampionato)
                                {
                                    table.Cell().Element(CreateTableCell).Text(pos++);
                                    table.Cell().Element(CreateTableCell).AlignLeft().Text(iscritto.atleta_categoria.atleta);
                                    table.Cell().Element(CreateTableCell).AlignLeft().Text(iscritto.tesseramento.nome_team);
                                    table.Cell().Element(CreateTableCell).Text(iscritto.atleta_categoria.atleta.nazione);
                                    table.Cell().Element(CreateTableCell).Text(iscritto.punti);
                                    table.Cell().Element(CreateTableCell).Text(IsKart(gareCampionato.First()) ? Utils.calculateKartPercentage(iscritto.media, gareCampionato.Select(x => x.iscrizioni.Max(y => y.media)).Max()).ToString("F3") : Utils.calculateRefPercentage(iscritto.media, gareCampionato.Select(x => x.iscrizioni.Max(y => y.media)).Max()).ToString("F3"));                                    
                                }
                            });

                        page.Footer()
                            .Row(row =>
                            {
                                row.RelativeItem()
                                    .AlignLeft()
                                    .DefaultTextStyle(x => x.FontSize(8).FontColor(QuestPDF.Helpers.Colors.Grey.Medium))
                                    .Text("VelmeTra - Delivering Time " +
                                          Environment.NewLine +
                                          " www.velmetra.it");

                                row.RelativeItem()
                                   .AlignRight()
                                   .DefaultTextStyle(x => x.FontSize(8))
                                   .Text(text =>
                                   {
                                       text.Span($"{CyleRel.Properties.resource.generato_il}: {DateTime.Now:dd/MM/yyyy HH:mm} - {CyleRel.Properties.resource.pagina} ");
                                       text.CurrentPageNumber();
                                       text.Span(" / ");
                                       text.TotalPages();
                                   });
                            });
                    });
                }).GeneratePdf(outputPath);

                MessageBox.Show(
                    $"File PDF creato con successo in:\n{outputPath}",
                    "Esportazione completata",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
            }
            catch (Exception ex)
            {
                Utils.Debug($"Errore esportazione PDF: {ex}");
            }
        }
        #endregion

        #region Race Results PDF
        private void esportaCampionatoFiltrato_Click(object sender, EventArgs e)
        {
            // Kart championships show the real total time instead of the partial time in the race
            // results PDF.
            bool useRealTime = this.CAMPIONATO.categoria.classeModello.classeVeicolo.id.Equals(classes.db_ralmetec.classi_veicoli.KART);

            int raceId;

                var menu = sender as ToolStripMenuItem;
                if (menu != null)
                {
                    var menuGara = menu.OwnerItem as ToolStripMenuItem;
                    if (menuGara != null)
                    {
                        var menuItemTag = menu.Tag;
                        var menuItemGaraTag = menuGara.Tag;
                        // The race id is taken from the first element of the parent menu's Tag.
                        // That element must be a gare, or the cast fails. When the Tag is not a
                        // sequence, nothing is exported.
                        if (menuItemGaraTag is IEnumerable<object>)
                        {
                            raceId = ((classes.db_ralmetec.gare)((IEnumerable<object>)menuItemGaraTag)
                                .First()).id;


                        // The menu item Tag chooses the report type: 0 and 1 are passed on, and
                        // any other value uses the default of -1. The Tag must be a boxed int, or
                        // the cast throws. Nothing catches exceptions in this handler.
                        switch ((int)menuItemTag)
                            {
                                case 0:
                                    EsportaCampionatoFiltrato(this.CAMPIONATO, raceId, 0,useRealTime);
                                    break;
                                case 1:
                                    EsportaCampionatoFiltrato(this.CAMPIONATO, raceId, 1, useRealTime);
                                    break;
                                default:
                                    EsportaCampionatoFiltrato(this.CAMPIONATO, raceId, useRealTime: useRealTime);
                                    break;
                            }
                        }
                    }
                }
            
        }
        #endregion

        #region Category PDF
        private void esportaCampionatoFiltratoPerCategoria_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menu = sender as ToolStripMenuItem;
                if (menu == null)
                {
                    return;
                }

                // The report type comes from the Tag of the first checked sub-item. If no sub-item
                // is checked, First throws and the error is only logged.
                var tagItem = menu.DropDownItems
                                 .OfType<ToolStripMenuItem>()
                                 .First(x => x.Checked == true).Tag;
                
                switch ((int)tagItem)
                {
                    case 0:
                        EsportaCampionatoFiltratoPerCategoria(this.CAMPIONATO, 0);
                        break;
                    case 1:
                        EsportaCampionatoFiltratoPerCategoria(this.CAMPIONATO, 1);
                        break;
                    default:
                        EsportaCampionatoFiltratoPerCategoria(this.CAMPIONATO);
                        break;
                }
            }
            catch (Exception ex)
            {
                Utils.Debug(ex);
            }
        }

        #endregion

        #endregion

        #region DataGrid Events
        /// <summary>
        /// Cells are highlighted only for records whose atleta_categoria id also appears in the
        /// standings grid. Any other row is painted white. The stored styles JSON is parsed again
        /// for every cell that is drawn.
        /// </summary>
        private void dgGare_QueryCellStyle(object sender, QueryCellStyleEventArgs e)
        {
            if (dgCategorie.DataSource is not IEnumerable<iscrizioni_campionato> records)
                return;

            var selectedIds = records.Select(r => r.atleta_categoria.id).ToList();

            if (e.Column == null || e.DataRow == null)
                return;

            var recordObj = e.DataRow.RowData as RecordEntry;
            var parsedRecord = recordObj?.Data as iscrizioni_campionato;

            if (parsedRecord == null || !selectedIds.Contains(parsedRecord.atleta_categoria.id))
            {
                e.Style.BackColor = Color.White;
                return;
            }

            string columnName = e.Column.MappingName;
            if (!string.IsNullOrEmpty(parsedRecord.columns_style))
            {
                var allStyles = Utils.DeserializzaJson<Dictionary<string, ColumnStyle>>(parsedRecord.columns_style);
                if (allStyles != null && allStyles.TryGetValue(columnName, out var style))
                {
                    // Only highlighted entries change the look of a cell. The dark background
                    // needs white text to stay readable.
                    if (style.IsHighlighted)
                    {
                        e.Style.BackColor = SelectedColor;
                        e.Style.TextColor = Color.White;
                        e.Style.Font.Bold = style.IsBold;
                        e.Style.Font.Size = style.FontSize;
                        e.Style.HorizontalAlignment = style.Alignment switch
                        {
                            TextAlignment.Left => System.Windows.Forms.HorizontalAlignment.Left,
                            TextAlignment.Center => System.Windows.Forms.HorizontalAlignment.Center,
                            TextAlignment.Right => System.Windows.Forms.HorizontalAlignment.Right,
                            _ => System.Windows.Forms.HorizontalAlignment.Center
                        };
                    }
                }
            }
        }

        /// <summary>
        /// A double click toggles the highlight of the clicked column for the selected record and
        /// saves it at once. A column with no stored style becomes highlighted, centred, size 9 and
        /// not bold.
        /// </summary>
        private void dgGare_CellDoubleClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellDoubleClickEventArgs e)
        {
            if (e.Column == null)
                return;

            var grid = (Syncfusion.WinForms.DataGrid.SfDataGrid)sender;
            var record = grid.SelectedItem;

            if (record == null)
                return;

            if (record is not RecordEntry recordObj)
                return;

            if (grid.DataSource is not IEnumerable<iscrizioni_campionato> result)
                return;

            if (recordObj.Data is not iscrizioni_campionato recordItem)
                return;

            var recordColumnFilter = result.Select(r => r.atleta_categoria.id).Distinct().ToList();

            if (!recordColumnFilter.Contains(recordItem.atleta_categoria.id))
                return;

            string columnName = e.Column.MappingName;

            // An empty style string is first seeded with the factory styles, so the toggle works
            // on a known set of columns.
            if (string.IsNullOrWhiteSpace(recordItem.columns_style))
            {
                recordItem.columns_style = Utils.SerializzaJson(FactoryColumnStyle());
            }

            // If the stored JSON cannot be read, the factory styles are used instead. The result
            // is then written back, replacing the stored text.
            var allStyles = Utils.DeserializzaJson<Dictionary<string, ColumnStyle>>(recordItem.columns_style) ?? FactoryColumnStyle();

            if (allStyles.TryGetValue(columnName, out ColumnStyle style))
            {
                style.IsHighlighted = !style.IsHighlighted;
            }
            else
            {
                allStyles[columnName] = new ColumnStyle
                {
                    Alignment = TextAlignment.Center,
                    FontSize = 9,
                    IsBold = false,
                    IsHighlighted = true
                };
            }

            recordItem.columns_style = Utils.SerializzaJson(allStyles);

            recordItem.setItem();

            grid.RefreshDataRows();
        }

        /// <summary>
        /// Only the TOTALE column is bold and shows the record's punti instead of the bound value.
        /// Every other column is reset to left-aligned, normal weight. The handler assumes a data
        /// row and a column are always present.
        /// </summary>
        private void dgGare_QueryCellInfo(object sender, QueryCellStyleEventArgs e)
        {
            var record = (iscrizioni_campionato)((RecordEntry)e.DataRow.RowData).Data;

            if (record == null || e.Column.MappingName != "TOTALE")
            {
                e.Style.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                e.Style.VerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
                e.Style.Font.Size = 9.75f;
                e.Style.Font.Bold = false;
                e.Style.Borders.All = new GridBorder(Color.LightGray, GridBorderWeight.Thin);

                return;
            }

            e.Style.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            e.Style.VerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            e.Style.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            e.Style.VerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            e.Style.Font.Size = 9.75f;
            e.Style.Font.Bold = true;
            e.Style.Borders.All = new GridBorder(Color.LightGray, GridBorderWeight.Thin);
            e.Style.TextColor = Color.Black;

            var totaleValue = record.punti;

            e.DisplayText = totaleValue.ToString();

            // Measurements are dropped so auto-size can react to the replaced text of the total.
            dgGare.InvalidateMeasureInfo();
        }

        private void dgGare_GridLoaded(object sender, GridLoadedEventArgs e)
        {
            HighlightBestGareEachCategory();
        }

        /// <summary>
        /// Clears every stored highlight on each record, then highlights the race columns where the
        /// record scored its lowest points. All races tied at that minimum are highlighted. Each
        /// record is saved through setItem, so highlights staff toggled by hand are lost each time
        /// this runs.
        /// </summary>
        private void HighlightBestGareEachCategory()
        {
            if (dgGare.DataSource is not IEnumerable<iscrizioni_campionato> selectedCandidates)
                return;

            foreach (var record in selectedCandidates)
            {
                var existingStyles = Utils.DeserializzaJson<Dictionary<string, ColumnStyle>>(record.columns_style) ?? new Dictionary<string, ColumnStyle>();

                // Reset all highlights
                foreach (var style in existingStyles.Values)
                {
                    style.IsHighlighted = false;
                }

                // Highlight minimum punti
                var minPunti = record.gareIscrizioni.Min(g => g.punti);
                var gare_punti = record.gareIscrizioni.Where(x => x.punti == minPunti).Select(x => x.id_gara);

                foreach (var gara_punti in gare_punti)
                {
                    // The key must match the column MappingName "GARA_{id}" built in
                    // loadTableGare, or the style is never looked up when cells are drawn.
                    string puntiMapping = $"GARA_{gara_punti}";

                    if (!existingStyles.ContainsKey(puntiMapping))
                    {
                        existingStyles[puntiMapping] = new ColumnStyle();
                    }

                    existingStyles[puntiMapping].IsHighlighted = true;
                    existingStyles[puntiMapping].Alignment = TextAlignment.Center;
                    existingStyles[puntiMapping].FontSize = 9;
                    existingStyles[puntiMapping].IsBold = false;
                }

                record.columns_style = Utils.SerializzaJson(existingStyles);

                record.setItem();
            }

            dgGare.RefreshDataRows();
        }
        #endregion

#endif
        #region Helper
#if CHAMPIONSHIP_SPLIT_VIEW
        /// <summary>
        /// The query joins each entry with its result in every championship race. An entry with no
        /// race result drops out, and an entry in several races appears once per race. Rows are
        /// sorted by category, then by average from highest to lowest. The grid source must be set
        /// before the columns are added.
        /// </summary>
        private void calcolaCampionatoCategorie()
        {
            var query = from x in CAMPIONATO.iscrizioni_campionato
                        from g in CAMPIONATO.gare_campionati
                        from ig in g.gare.iscrizioni_gara
                        where ig.id_iscrizione == x.atleta_categoria.id
                        select new
                        {
                            IdIscrizoneCampionato = x.atleta_categoria.id,
                            IdTesseramento = x.id_team,
                            NumeroPilota = x.atleta_categoria.atleta.numero,
                            NomeIscritto = x.atleta_categoria.atleta.nome.ToUpper() + " " + x.atleta_categoria.atleta.cognome.ToUpper(),
                            NomePilota = x.atleta_categoria.atleta.nome.ToUpper(),
                            CognomePilota = x.atleta_categoria.atleta.cognome.ToUpper(),
                            NomeTeam = x.tesseramento.nome_team,
                            LivelloTeam = x.tesseramento.livello,
                            Categoria = x.atleta_categoria.categoria.nome,
                            Gruppo = x.atleta_categoria.id_gruppo,
                            ig.numero_team,
                            ig.numero_manche,
                            ig.media,
                            ig.progressivo,
                            ig.tempo,
                            ig.tot_tempo,
                            ig.distacco_leader_text,
                            ig.distacco_precedente_text,
                            ig.penalizzazione,
                            ig.useRealTime
                        };

            var resultList = query.OrderBy(x => x.Categoria)
                                  .ThenByDescending(x => x.media)
                                  .ToList();


            dgCategorie.DataSource = resultList;

            loadTableCategorieGare();
        }

#endif
        /// <summary>
        /// Per-column cell style stored as JSON in columns_style, keyed by the column MappingName.
        /// Header fields are stored but not read here.
        /// </summary>
        private class ColumnStyle
        {
            public bool IsHighlighted { get; set; }
            public float FontSize { get; set; } = 9f;
            public bool IsBold { get; set; } = false;
            public TextAlignment Alignment { get; set; } = TextAlignment.Center;
            public float HeaderFontSize { get; set; } = 9f;
            public bool HeaderBold { get; set; } = true;
        }

        public class TeamClassificaJson
        {
            public int Pos { get; set; }
            public string Team { get; set; }
            public int Points { get; set; }
        }
#if CHAMPIONSHIP_SPLIT_VIEW
        /// <summary>
        /// Builds the team ranking from the standings grid. Points are summed per NOME_TEAM, sorted
        /// from highest to lowest, and numbered 1..n in that order. Teams with equal points get
        /// consecutive positions, not a shared one, and their order depends on the sort.
        /// </summary>
        public void create_json_classificaTeam(ralmetec_campionati campionato_record, string outputPath)
        {
            var records = (IEnumerable<iscrizioni_campionato>)dgCategorie.DataSource;

            var classifica = records.GroupBy(x => x.NOME_TEAM)
                .Select(g => new TeamClassificaJson
                {
                    Points = g.Sum(x => Convert.ToInt32(x.punti)),
                    Team = g.Key
                })
                .OrderByDescending(x => x.Points)
                .ToList();

            int posizione = 1;
            foreach (var item in classifica)
            {
                item.Pos = posizione;
                posizione++;
            }

            var options = new System.Text.Json.JsonSerializerOptions
            {
                WriteIndented = true
            };

            var combined = new
            {
                TeamClassification = classifica,
            };

            string jsonString = System.Text.Json.JsonSerializer.Serialize(combined, options);

            // The file name joins the championship id and the group id, with every '-' in the
            // group id turned into '_'. For example, id 7 and group "A-1" give
            // "7_A_1_classifica_team_export.json". The folder and name are joined with a
            // backslash.
            string outputFilePath = $"{outputPath}\\{campionato_record.id}_{campionato_record.id_gruppo.Replace("-", "_")}_classifica_team_export.json";

            File.WriteAllText(outputFilePath, jsonString);
        }
        /// <summary>
        /// Writes two views per category: the overall standing, and a per-race standing. The
        /// per-race standing has a semicolon-joined list of positions in race date order, plus
        /// header_gare describing the races in the gareCampionato field.
        /// </summary>
        public void create_json_classifica(ralmetec_campionati campionato_record, string outputPath)
        {
            var records = (IEnumerable<iscrizioni_campionato>)dgCategorie.DataSource;

            var classifica = records.GroupBy(x => x.CATEGORIA)
                .Select(g => new
                {
                    Category = g.Key,
                    Classification = g.Select(x => new
                    {
                        Pos = x.POS,
                        NumPilota = x.NUMERO_PILOTA,
                        Driver = x.NOME_ISCRITTO,
                        Team = x.NOME_TEAM,
                        Points = x.punti
                    }).ToList()
                }).ToList();

            var classificaGare = records.GroupBy(x => x.CATEGORIA)
                .Select(g => new
                {
                    Category = g.Key,
                    Classification = g.Select(x =>
                    {
                        // Prendo le posizioni ordinate per data gara e uso il tag "pos"
                        var posizioniOrdinate = x.gareIscrizioni
                            .OrderBy(g => g.gara.data_gara)
                            .Select(g => g.tag["pos"])
                            .ToList();

                        // Creo una stringa con le posizioni senza il 'TAG_POS_' e concateno con ;
                        string posString = string.Join(";",
                            posizioniOrdinate.Select(p => p.Replace("TAG_POS_", ""))
                        );

                        return new
                        {
                            Pos = x.POS,
                            Driver = x.NOME_ISCRITTO,
                            Points = x.punti,
                            PosString = posString // Posizioni senza 'TAG_POS_', concatenate da ;
                        };
                    }).ToList()
                }).ToList();

            var options = new System.Text.Json.JsonSerializerOptions
            {
                WriteIndented = true
            };

            var combined = new
            {
                table_classifica = "standing",
                Classification = classifica,

                table_classifica_gare = "standing_races",
                header_gare = gareCampionato.Select(x => new { x.gare.nome_gara, x.gare.progressivo, data_gara = x.gare.data_gara.ToString("dd/MM/yyyy") }),
                ClassificationRaces = classificaGare
            };

            string jsonString = System.Text.Json.JsonSerializer.Serialize(combined, options);

            // Same naming rule as the team file, with a different suffix. Writing again to the
            // same folder overwrites the earlier export.
            string outputFilePath = $"{outputPath}\\{campionato_record.id}_{campionato_record.id_gruppo.Replace("-", "_")}_classifica_export.json";

            File.WriteAllText(outputFilePath, jsonString);
        }

        /// <summary>
        /// True when the vehicle class of the race's category is kart.
        /// </summary>
        private bool IsKart(gare_campionati record)
        {
            return record.categorie.classeModello.id_classe_veicolo == (byte)classi_veicoli.KART;
        }

        private void EsportaCampionatoFiltrato(ralmetec_campionati campionato, int id_gara = -1, int tipoReport = -1, bool useRealTime = false)
        {
            string titolo;
            List<CyleRel.classes.db_ralmetec.gare> gareList;
            bool qualificaGenerata;

            // The loop runs again after each call to generaQualifica, so the race list is read
            // again and the title and race selection are rebuilt from the updated data. It only
            // ends once a full pass finds no race with id_posizione -1 while a specific race is
            // asked for.
            do
            {
                qualificaGenerata = false;
                // The title and gareList are reset at the start of each pass so a repeated pass
                // does not append names or races twice.
                titolo = $"{CyleRel.Properties.resource.tit_classifica_gara} - {CAMPIONATO.categoria.nome}";
                gareList = new List<CyleRel.classes.db_ralmetec.gare>();

                gareCampionato = gare_campionati.getGareCampionato(campionato.id, CAMPIONATO.id_gruppo);

                // The title picks up the name of every race whose id_posizione equals id_gara. If
                // several races match, each name is appended in list order.
                foreach (var c in gareCampionato)
                {
                    var gara = c.gare;
                    if (gara.id_posizione == id_gara)
                    {
                        titolo += $" - {gara.nome_gara}";
                    }
                }
                foreach (var c in gareCampionato)
                {
                    var gara = c.gare;
                    if (gara.id_posizione == id_gara)
                    {
                        gareList.Add(gara);
                    }

                    // This check applies only when a specific race was requested (id_gara above
                    // -1). On a match it stops the scan, so the title and gareList from this pass
                    // are thrown away and rebuilt in the next pass.
                    if (gara.id_posizione == -1 && id_gara > -1)
                    {
                        generaQualifica(gara, campionato);
                        qualificaGenerata = true;
                        break;
                    }
                }
            }
            while (qualificaGenerata);

            if (gareList.Count == 1)
            {
                gareList = gareList.OrderBy(x => x.data_gara).ToList();
            }

            // If no race matched (for example with the default id_gara of -1), the first
            // championship race is used so the table always has at least one race block.
            if (gareList.Count == 0)
            {
                gareList.Add(gareCampionato.First().gare);
            }

            // Records categoriaPerGara
            var factoryDettagli = (List<(int Id, List<CyleRel.classes.db_ralmetec.iscrizioni>)>)CallGareDettagli(race_classifiche_gara.pageType.GARA, this.CAMPIONATO.categoria.classeModello.classeVeicolo.id.Equals(classes.db_ralmetec.classi_veicoli.KART));

            // Drivers are kept only when they are enrolled in this championship. They are sorted
            // by their best (lowest) position in the race details, then by category name and
            // surname. A driver with no details sorts as position 0, so ahead of everyone who
            // placed.
            var visibleRecords =
                (from d in factoryDettagli
                 let cc = this.CAMPIONATO.iscrizioni_campionato.FirstOrDefault(x => x.atleta_categoria.id == d.Id)
                 where cc is not null
                 orderby d.Item2 is not null ? (d.Item2.Count > 0 ? d.Item2.Min(x => x.posizione) : 0) : 0 ascending, cc.atleta_categoria.categoria.nome, cc.atleta_categoria.atleta.cognome
                 select new CyleRel.classes.db_ralmetec.iscrizioni_campionato(this.CAMPIONATO.iscrizioni_campionato.FirstOrDefault(x => x.atleta_categoria.id == cc.atleta_categoria.id), cc.atleta_categoria.categoria.nome))
                .ToList();

            // The resource culture is forced to Italian before the lookups and the PDF text. It
            // stays Italian for the rest of the process, not just for this export.
            resource.Culture = new System.Globalization.CultureInfo("it-IT");
            var dettagliGarePerRecord = (Dictionary<int, List<CyleRel.classes.db_ralmetec.iscrizioni>>)CallGareDettagli(race_classifiche_gara.pageType.CATEGORIA, this.CAMPIONATO.categoria.classeModello.classeVeicolo.id.Equals(classes.db_ralmetec.classi_veicoli.KART));

            // Nothing is exported when there are no visible drivers or no per-category details.
            // The user only gets an information message, and no file dialog is shown.
            if (visibleRecords.Count == 0 || dettagliGarePerRecord.Count == 0)
            {
                MessageBox.Show(
                    CyleRel.Properties.resource.campionato_messaggio_esporta_senza_gare,
                    CyleRel.Properties.resource.attenzione,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );

                return;
            }

            var sfd = new SaveFileDialog();
            sfd.Filter = CyleRel.Properties.resource.allegati_dg_file_type + " (*.pdf)|*.pdf";

            // For a specific race, the file name uses the date span of the selected races;
            // otherwise it uses the span of the whole championship. Min and Max throw if the list
            // they read is empty.
            var dateRange = id_gara > -1 ? Utils.FormatDateRange(gareList.Min(g => g.data_gara), gareList.Max(g => g.data_gara)) : Utils.FormatDateRange(gareCampionato.Min(g => g.gare.data_gara), gareCampionato.Max(g => g.gare.data_gara));
            string pdfTitle = campionato.categoria.nome.Replace(" ", "_");

            sfd.FileName = $"{CyleRel.Properties.resource.campionato_pdf_title}_{campionato.classe_modello.nome}_{pdfTitle}_{dateRange}.pdf";
            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            string outputPath = sfd.FileName;
            resource.Culture = new System.Globalization.CultureInfo("it-IT");
            QuestPDF.Settings.License = LicenseType.Community;

            QuestPDF.Fluent.Document.Create(document =>
            {
                document.Page(page =>
                {
                    page.Size(QuestPDF.Helpers.PageSizes.A4.Landscape());
                    page.Margin(1, Unit.Centimetre);
                    page.Header().Column(col =>
                    {
                        col.Item().Row(row =>
                        {
                            row.AutoItem().DefaultTextStyle(x => x.Bold()).Text(CAMPIONATO.nome);
                            row.RelativeItem().AlignRight().DefaultTextStyle(x => x.Bold()).Text(CyleRel.Properties.resource.race_list_dg_data_gara + ": " + CAMPIONATO.data_inizio.ToString("dd/MM/yyyy"));
                        });
                        col.Item().AlignCenter().DefaultTextStyle(x => x.Bold().FontSize(16)).Text(titolo);

                        // Spacing is set after the items are added, but it still applies to the
                        // gaps between all the column's items.
                        col.Spacing(20); // Spazio sopra la tabella
                    });

                    page.Content().Table(table =>
                    {
                        table.ColumnsDefinition(columns =>
                        {
                            columns.ConstantColumn(30); // Posizione
                            columns.RelativeColumn(2.5f); // Pilota
                            columns.RelativeColumn(1.5f); // Team
                            columns.ConstantColumn(40); // Categoria
                            // Each race in gareList adds three columns (time, penalty, gap). Every
                            // header row and data row below must also emit exactly three cells per
                            // race, or the table cells shift out of line.
                            foreach (var gara in gareList)
                            {
                                columns.ConstantColumn(80); // Tempo reale                             
                                columns.ConstantColumn(80); // Penalizzazione
                                columns.ConstantColumn(50); // Distacco Gara                            
                            }
                            columns.ConstantColumn(80); // Distacco Precedente
                            columns.ConstantColumn(50); // Media
                        });

                        // Intestazione
                        table.Header(header =>
                        {
                            header.Cell().Element(c => CreateTableCell(c, "#", true));
                            header.Cell().Element(c => CreateTableCell(c, CyleRel.Properties.resource.atleta, true));
                            header.Cell().Element(c => CreateTableCell(c, CyleRel.Properties.resource.tes_anagrafica_nome_team, true));
                            header.Cell().Element(c => CreateTableCell(c, CyleRel.Properties.resource.report_categoria, true));

                            // Per ogni gara aggiungiamo 3 colonne
                            foreach (var gara in gareList)
                            {
                                header.Cell().Element(c => CreateTableCell(c, useRealTime ? "Real Time" : CyleRel.Properties.resource.parziale, true));
                                header.Cell().Element(c => CreateTableCell(c, CyleRel.Properties.resource.penalty, true));
                                header.Cell().Element(c => CreateTableCell(c, "Gap", true));
                            }

                            header.Cell().Element(c => CreateTableCell(c, "Gap", true));
                            header.Cell().Element(c => CreateTableCell(c, CyleRel.Properties.resource.media, true));
                        });

                        foreach (var record in visibleRecords)
                        {
                            table.Cell().Element(c => CreateTableCell(c, $"{record.POS}", false));

                            table.Cell().Element(c => CreateTableCell(c, $"{record.atleta_categoria.atleta}", false));

                            table.Cell().Element(c => CreateTableCell(c, record.tesseramento.nome_team, false));

                            table.Cell().Element(c => CreateTableCell(c, record.atleta_categoria.categoria.nome, false));

                            // Per ogni gara cerchiamo i dettagli specifici            
                            foreach (var gara in gareList)
                            {
                                // Only the entry with progressivo 1 is used for each driver. A
                                // driver with no such entry gets three empty cells, which keeps
                                // the column count aligned.
                                var dett = gara.iscrizioni_gara.FirstOrDefault(x => x.id_iscrizione.Equals(record.atleta_categoria.id) && x.progressivo.Equals(1));
                                if (dett != null)
                                {
                                    // Tempo reale
                                    table.Cell().Element(c => CreateTableCell(c, useRealTime ? dett.tot_tempo.ToString(@"hh\:mm\:ss\.ff") : dett.tempo.ToString(@"hh\:mm\:ss\.ff"), false));

                                    // Penalizzazione
                                    table.Cell().Element(c => CreateTableCell(c, dett.penalizzazione.ToString(@"hh\:mm\:ss\.ff"), false));

                                    // Distacco tempo
                                    string distacco = string.Join(" ", (dett.distacco_leader_text ?? "").Split(new[] { ' ' }, StringSplitOptions.TrimEntries)
                                          .Select(t =>
                                                  {
                                                      // A token starting with '+' is rebuilt from the
                                                      // first three and last three characters after the
                                                      // plus, joined by ':'. For example, "+1234567"
                                                      // becomes "+123:567". Any characters between those
                                                      // two groups are dropped. A token with fewer than
                                                      // three characters after the plus throws, and other
                                                      // tokens pass through unchanged.
                                                      if (t.StartsWith('+'))
                                                      {
                                                          var val = t[1..];
                                                          string[] grouped = { val[..3], val[^3..] };
                                                          return "+" + string.Join(":", grouped);
                                                      }
                                                      return t;
                                                  }
                                          ));
                                    table.Cell().Element(c => CreateTableCell(c, distacco, false));
                                }
                                else
                                {
                                    // Se non trovato, celle vuote
                                    table.Cell().Element(c => CreateTableCell(c, string.Empty, false));
                                    table.Cell().Element(c => CreateTableCell(c, string.Empty, false));
                                    table.Cell().Element(c => CreateTableCell(c, string.Empty, false));
                                }
                            }

                            // Distacco precedente
                            var distacco_pre = string.Join(" ", (record.atleta_categoria.distacco_precedente_text ?? "").Split(new[] { ' ' }, StringSplitOptions.TrimEntries)
                                  .Select(t =>
                                          {
                                              // Same gap formatting as the per-race cell:
                                              // "+1234567" becomes "+123:567". Tokens without a
                                              // leading '+' are kept as they are.
                                              if (t.StartsWith('+'))
                                              {
                                                  var val = t[1..];
                                                  string[] grouped = { val[..3], val[^3..] };
                                                  return "+" + string.Join(":", grouped);
                                              }
                                              return t;
                                          }
                                  ));
                            table.Cell().Element(c => CreateTableCell(c, distacco_pre, false));

                            // Media
                            table.Cell().Element(c => CreateTableCell(c, record.atleta_categoria.media.ToString("0.000"), false));
                        }
                    });

                    page.Footer().Row(row =>
                    {
                        row.RelativeItem()
                            .AlignLeft()
                            .DefaultTextStyle(x => x.FontSize(8).FontColor(QuestPDF.Helpers.Colors.Grey.Medium))
                            .Text("VelmeTra - Delivering Time " +
                                  Environment.NewLine +
                                  " www.velmetra.it");

                        row.RelativeItem()
                           .AlignRight()
                           .DefaultTextStyle(x => x.FontSize(8))
                           .Text(text =>
                           {
                               text.Span($"{CyleRel.Properties.resource.generato_il}: {DateTime.Now:dd/MM/yyyy HH:mm} - {CyleRel.Properties.resource.pagina} ");
                               text.CurrentPageNumber();
                               text.Span(" / ");
                               text.TotalPages();
                           });
                    });
                });
            }).GeneratePdf(outputPath);

            MessageBox.Show($"File PDF creato con successo in:\n{outputPath}",
         "Esportazione completata",
         MessageBoxButtons.OK,
         MessageBoxIcon.Information);
        }

        private void EsportaCampionatoFiltratoPerCategoria(ralmetec_campionati campionato, int tipoReport = -1)
        {            
            var sfd = new SaveFileDialog();
            sfd.Filter = CyleRel.Properties.resource.allegati_dg_file_type + " (*.pdf)|*.pdf";
            // This reads the gareCampionato field as last loaded, not a fresh query. Min and Max
            // throw if it is empty.
            var dateRange = Utils.FormatDateRange(gareCampionato.Min(g => g.gare.data_gara), gareCampionato.Max(g => g.gare.data_gara));
            string pdfTitle = campionato.categoria.nome.Replace(" ", "_");
            sfd.FileName = $"{CyleRel.Properties.resource.campionato_pdf_title}_{campionato.classe_modello.nome}_{pdfTitle}_{dateRange}.pdf";            
            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            string outputPath = sfd.FileName;

            // The rows come from the race grid, not the standings grid. The file dialog is shown
            // before this emptiness check, so a user can pick a path and still get the "no races"
            // message.
            var recordsCampionato = (IEnumerable<iscrizioni_campionato>)dgGare.DataSource;            
            if (recordsCampionato == null || !recordsCampionato.Any())
            {
                MessageBox.Show(
            CyleRel.Properties.resource.campionato_messaggio_esporta_senza_gare,
            CyleRel.Properties.resource.attenzione,
            MessageBoxButtons.OK,
            MessageBoxIcon.Information
                );

                return;
            }
            string titolo = $"{CyleRel.Properties.resource.tit_classifica_generale} - {CAMPIONATO.categoria.nome}";            
            
            QuestPDF.Settings.License = LicenseType.Community;            
            // When no rules are returned, a default Rules instance is used, so the two flags read
            // below come from its defaults.
            Rules rules = Utils.getRules(CAMPIONATO) ?? new Rules();
            // The kart check and the race columns are both taken from the first record. Every row
            // is assumed to have the same number of race entries as that record, or the table
            // cells misalign.
            bool isKart = IsKart(recordsCampionato.First().gare_campionati);
            bool keepBestOnly = rules.principal.keep_best_events;            
            bool hideLowerScoring = rules.principal.hide_lower_scoring;

            QuestPDF.Fluent.Document.Create(document =>
            {
                document.Page(page =>
                {
                    page.Size(QuestPDF.Helpers.PageSizes.A4.Landscape());
                    page.Margin(1, Unit.Centimetre);
                    page.PageColor(QuestPDF.Helpers.Colors.White);

                    page.Header()
                        .Column(col =>
                        {
                            col.Item().Row(row =>
                            {
                                row.AutoItem()
                                    .AlignCenter()
                                    .Text(titolo)
                                    .FontSize(Consts.pdf_font_report_size_header)
                                    .Bold();

                                row.AutoItem().AlignCenter().Text(recordsCampionato.First().gare_campionati.categorie.classeModello.nome).FontSize(18).Bold();

                                row.RelativeItem()
                                    .AlignRight()
                                    .Text(Utils.FormatDateRange(gareCampionato.First().gare.data_gara, gareCampionato.Last().gare.data_gara))
                                    .FontSize(Consts.pdf_font_report_size_title);


                            });
                        });

                    page.Content()
                        .Table(table =>
                        {
                            table.ColumnsDefinition(columns =>
                            {
                                columns.ConstantColumn(30);  // #
                                columns.RelativeColumn(3);   // Atleta
                                columns.RelativeColumn(2);   // Team
                                columns.ConstantColumn(30);  // Nazione
                                // One 40-point column per race entry of the first record. The
                                // header loop and the row loop below must produce the same count.
                                foreach(var colonnaGara in recordsCampionato.First().gareIscrizioni.AsEnumerable())
                                {
                                    columns.ConstantColumn(40); // media gara
                                }
                                columns.ConstantColumn(40);  // Media
                                columns.ConstantColumn(40);  // %
                                columns.ConstantColumn(40);  // Pos Ass
                            });

                            table.Header(header =>
                            {
                                header.Cell().Element(CreateTableCell).Text("#");
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.atleta).Bold().FontSize(Consts.pdf_font_report_size_small);
                                header.Cell().Element(CreateTableCell).Text("Team").Bold().FontSize(Consts.pdf_font_report_size_small);
                                header.Cell().Element(CreateTableCell).Text(CyleRel.Properties.resource.nat).Bold().FontSize(Consts.pdf_font_report_size_small);
                                foreach(var intestazioneGara in recordsCampionato.First().gareIscrizioni.AsEnumerable())
                                {
                                    header.Cell().Element(CreateTableCell).Text(intestazioneGara.gara.data_gara.ToString("dd/MM")).Bold().FontSize(Consts.pdf_font_report_size_small);
                                }
                                header.Cell().Element(CreateTableCell).Text("Media").Bold().FontSize(Consts.pdf_font_report_size_small);
                                header.Cell().Element(CreateTableCell).Text("%").Bold().FontSize(Consts.pdf_font_report_size_small);
                                header.Cell().Element(CreateTableCell).Text("Pos ASS").Bold().FontSize(Consts.pdf_font_report_size_small);
                            });

                            int pos = 1;
                            foreach (var iscritto in recordsCampionato.OrderBy(x => x.posizione))
                            {
                                if (hideLowerScoring && pos == 1)
                                {
                                    pos ++;
                                    continue;
                                }
                                table.Cell().Element(CreateTableCell).Text(pos.ToString());
                                table.Cell().Element(CreateTableCell).AlignLeft().Text(iscritto.atleta_categoria.atleta + " (" + iscritto.atleta_categoria.atleta.numero + ")").FontSize(Consts.pdf_font_report_size_small);
                                table.Cell().Element(CreateTableCell).AlignLeft().Text(iscritto.tesseramento.nome_team).FontSize(Consts.pdf_font_report_size_small);
                                table.Cell().Element(CreateTableCell).Text(iscritto.atleta_categoria.atleta.nazione).FontSize(Consts.pdf_font_report_size_small);

                                // Celle per ogni gara
                                foreach (var colonnaGara in iscritto.gareIscrizioni.AsEnumerable())
                                {
                                    // When keep_best_events is on, races flagged until_event are
                                    // marked with a trailing '*'. For example, 12 points shows as
                                    // "12*".
                                    string puntiMinString = keepBestOnly && colonnaGara.until_event
                                        ? $"{colonnaGara.punti}*"
                                        : $"{colonnaGara.punti}";

                                    table.Cell().Element(CreateTableCell).Text(colonnaGara.Equals(iscritto.gareIscrizioni.Where(x => x.until_event).Min()) ? resource.elim : puntiMinString).FontSize(Consts.pdf_font_report_size_small);
                                }


                                table.Cell().Element(CreateTableCell).Text(iscritto.media.ToString("F3")).FontSize(Consts.pdf_font_report_size_small);
                                // The percentage is taken against the highest average among all
                                // championship entries. The kart formula is used only when the
                                // first record's class is kart.
                                table.Cell().Element(CreateTableCell).Text(isKart ? Utils.calculateKartPercentage(iscritto.media, CAMPIONATO.iscrizioni_campionato.Select(x => x.media).Max()).ToString("F2") : Utils.calculateRefPercentage(iscritto.media, CAMPIONATO.iscrizioni_campionato.Select(x => x.media).Max()).ToString("F2")).FontSize(Consts.pdf_font_report_size_small);
                                table.Cell().Element(CreateTableCell).Text(iscritto.atleta_categoria.media_campionato.ToString("F2")).FontSize(Consts.pdf_font_report_size_small);
                                pos++;
                            }
                        });

                    page.Footer()
                        .Row(row =>
                        {
                            row.RelativeItem()
                                .AlignLeft()
                                .DefaultTextStyle(x => x.FontSize(8).FontColor(QuestPDF.Helpers.Colors.Grey.Medium))
                                .Text("VelmeTra - Delivering Time " +
                                      Environment.NewLine +
                                      " www.velmetra.it");

                            row.RelativeItem()
                               .AlignRight()
                               .DefaultTextStyle(x => x.FontSize(8))
                               .Text(text =>
                               {
                                   text.Span($"{CyleRel.Properties.resource.generato_il}: {DateTime.Now:dd/MM/yyyy HH:mm} - {CyleRel.Properties.resource.pagina} ");
                                   text.CurrentPageNumber();
                                   text.Span(" / ");
                                   text.TotalPages();
                               });
                        });
                });
            }).GeneratePdf(outputPath);

            MessageBox.Show(
                $"File PDF creato con successo in:\n{outputPath}",
                "Esportazione completata",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information
            );
        }
#endif
        #endregion
    }
}
