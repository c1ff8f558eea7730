/*
 * Loads the data of the current race (by GARA.id), builds the registrations grid dgIscrizioni from
 * it, and then fills the toolbar combo boxes. The awaited queries run one after another and fill
 * the update log, the routes, the registrations, the subscription fees and the waves. The routes
 * and fees are then copied into DicPercorsi and DicQuote, which back both grid combo columns and
 * toolbar drop-downs, so they must be filled before the columns and toolbars are built. The grid
 * is reset, given a nested detail grid for secondary categories, bound to bIscrizioni and given
 * explicit columns, sort rules and event handlers. Toolbar change handlers are attached only after
 * their initial selection is set, and the record counter is refreshed last.
 */
#region library
using System.ComponentModel;
using static CyleRel.classes.db_ralmetec;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using System.Collections;
using Color = System.Drawing.Color;
using Syncfusion.WinForms.ListView;
using Syncfusion.WinForms.DataGrid.Styles;
using CyleRel.forms;
using Syncfusion.WinForms.Input.Enums;
using Syncfusion.XlsIO;
using CyleRel.classes;
using CyleRel.Properties;


#endregion

namespace CyleRel.forms
{
    public partial class form_iscrizioni : Form
    {
        private async Task CreateDatagrid()
        {
        


            // Loads the list of records that have update-log entries for this race, so other code
            // of the form can use it once the grid is drawn.
            ListIdRecordLiveUpdate = await CyleRel.classes.db_ralmetec.GetUpdateRecordsLog(GARA.id);

            //Seleziono i dataset dal database
            bPercorsi= await CyleRel.classes.db_ralmetec.SelectDatasetPercorsi(GARA.id);
            bIscrizioni = new BindingList<classes.db_ralmetec.iscrizioni>();
            // Reads all rows of public.iscrizioni whose id_gara equals the current race id, in
            // ascending order; this list becomes the grid's DataSource further down.
            bIscrizioni =await CyleRel.classes.db_ralmetec.SelectRecordsAsync<iscrizioni>("public.iscrizioni", "id_gara", GARA.id, false,"","ASC");

            // Fee rows for the race feed three places: DicQuote, the quota column's drop-down and,
            // through DicQuote, the toolbar fee combo.
            bQuoteLive= await CyleRel.classes.db_ralmetec.SelectRecordsAsync<quote_iscrizione>("public.quote_iscrizione", "id_gara", GARA.id, false, "", "ASC");


            // Waves are loaded into bOndate here; the wave column below takes its list from a
            // selector object rather than from this field directly.
            bOndate = await CyleRel.classes.db_ralmetec.SelectRecordsAsync<ondate>("public.ondate", "id_gara", GARA.id, false, "", "ASC");


            // Cleared before refilling so a reload does not keep routes that no longer exist; the
            // same dictionary instance stays bound to the route column.
            DicPercorsi.Clear();
            try
            {
                if (bPercorsi.Count > 0)
                {
                    foreach (var percorso in bPercorsi)
                    {
                        // The indexer overwrites instead of throwing, so if two routes share an id
                        // the later name wins.
                        DicPercorsi[percorso.id] = percorso.nome;
                    }
                }
                else
                {
                    // With no routes, a single empty entry under key 0 still gives the toolbar
                    // route combo one item, so setting SelectedIndex to 0 further down stays
                    // within range.
                    DicPercorsi[0] = "";
                }

            }
            catch
            {

            }


            DicQuote.Clear();
            try
            {
                if (bQuoteLive.Count > 0)
                {
                    // The fee button is only made visible here when fees exist; the empty branch
                    // leaves its visibility unchanged.
                    bMostraQuote.Visible = true;
                    foreach (var quota in bQuoteLive)
                    {
                        // Keyed by fee id, so duplicate ids keep the last description, as with the
                        // routes above.
                        DicQuote[quota.id_race_subscription_tax] = quota.race_subscription_tax_description;
                    }
                }
                else
                {
                    // Same placeholder as for routes: one empty item so toolStripCmbQuota can take
                    // index 0 when the race has no fees.
                    DicQuote[0] = "";
                }

            }
            catch
            {

            }

            // Colours used by the grid's button cells, including the DetailFields button column
            // added below.
            dgIscrizioni.Style.ButtonStyle.BackColor = globals.ralmetec_blue;
            dgIscrizioni.Style.ButtonStyle.TextColor = Color.White;
            dgIscrizioni.Style.ButtonStyle.HoverTextColor = Color.White;
            dgIscrizioni.Style.ButtonStyle.HoverBackColor = Color.FromArgb(88, 114, 135);
            dgIscrizioni.Style.ButtonStyle.PressedTextColor = Color.White;
            dgIscrizioni.Style.ButtonStyle.PressedBackColor = Color.FromArgb(58, 94, 115);


            // The cell stores the route id (the dictionary Key) in id_percorso and shows the route
            // name (Value), e.g. a record with id_percorso 7 shows the name stored under key 7.
            GridComboBoxColumn gridComboBoxColumn = new GridComboBoxColumn();
            gridComboBoxColumn.MappingName = "id_percorso";
            gridComboBoxColumn.HeaderText = resource.race_percorsi_new_percorso;
            gridComboBoxColumn.DisplayMember = "Value";
            gridComboBoxColumn.ValueMember = "Key";
            gridComboBoxColumn.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            gridComboBoxColumn.DataSource = DicPercorsi;
            gridComboBoxColumn.Width = 150;
            gridComboBoxColumn.AutoCompleteMode=AutoCompleteMode.Suggest;
            // The toolbar combo gets only the names, in the dictionary's enumeration order, not
            // the ids.
            toolStripCmbPercorso.Items.AddRange(DicPercorsi.Values.ToArray());
            toolStripCmbPercorso.SelectedIndex = 0;

            GridComboBoxColumn gridComboBoxSesso = new GridComboBoxColumn();
            gridComboBoxSesso.MappingName = "sesso";
            gridComboBoxSesso.HeaderText = resource.anagrafica_sesso;
            gridComboBoxSesso.DisplayMember = "traduzione";
            gridComboBoxSesso.ValueMember = "valore";
            gridComboBoxSesso.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            gridComboBoxSesso.DataSource = db_ralmetec.elenco_sesso;


            GridComboBoxColumn gridComboBoxMetodoPagamento = new GridComboBoxColumn();
            gridComboBoxMetodoPagamento.MappingName = "tipo_pagamento";
            gridComboBoxMetodoPagamento.HeaderText = resource.iscrizione_dg_tipo_pagamento;
            gridComboBoxMetodoPagamento.DisplayMember = "Value";
            gridComboBoxMetodoPagamento.ValueMember = "Key";
            gridComboBoxMetodoPagamento.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            gridComboBoxMetodoPagamento.DataSource = globals.dic_tipi_pagamento;

            // Without DisplayMember or ValueMember, each country string is both the stored value
            // of nazionalita and the text shown.
            IEnumerable<string> nazioni = globals.CountryList();

            GridComboBoxColumn gridComboBoxNazione = new GridComboBoxColumn();
            gridComboBoxNazione.MappingName = "nazionalita";
            gridComboBoxNazione.HeaderText = resource.tes_anagrafica_nazionalita;
            gridComboBoxNazione.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            gridComboBoxNazione.DataSource = nazioni;

            GridComboBoxColumn gridComboBoxStatoCertificato = new GridComboBoxColumn();
            gridComboBoxStatoCertificato.MappingName = "stato_certificato";
            gridComboBoxStatoCertificato.HeaderText = resource.iscrizione_dg_stato_certificato;
            gridComboBoxStatoCertificato.DisplayMember = "Value";
            gridComboBoxStatoCertificato.ValueMember = "Key";
            gridComboBoxStatoCertificato.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            gridComboBoxStatoCertificato.DataSource = globals.dic_status_certificato;

            GridComboBoxColumn gridComboBoxStatoTessera = new GridComboBoxColumn();
            gridComboBoxStatoTessera.MappingName = "stato_tessera";
            gridComboBoxStatoTessera.HeaderText = resource.iscrizione_dg_stato_tessera;
            gridComboBoxStatoTessera.DisplayMember = "Value";
            gridComboBoxStatoTessera.ValueMember = "Key";
            gridComboBoxStatoTessera.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            gridComboBoxStatoTessera.DataSource = globals.dic_status_tessera;


            // Bound to the fee list itself rather than DicQuote: quota_iscrizione stores
            // id_race_subscription_tax and the cell shows combobox_display_value.
            GridComboBoxColumn gridComboBoxQuotaIscrizione = new GridComboBoxColumn();
            gridComboBoxQuotaIscrizione.MappingName = "quota_iscrizione";
            gridComboBoxQuotaIscrizione.HeaderText = resource.quota_iscrizione;
            gridComboBoxQuotaIscrizione.DisplayMember = "combobox_display_value";
            gridComboBoxQuotaIscrizione.ValueMember = "id_race_subscription_tax";
            gridComboBoxQuotaIscrizione.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            gridComboBoxQuotaIscrizione.DataSource = bQuoteLive;


            GridComboBoxColumn gridComboBoxOndata = new GridComboBoxColumn();
            gridComboBoxOndata.MappingName = "n_ondata";
            gridComboBoxOndata.HeaderText = resource.ondata;
            gridComboBoxOndata.DisplayMember = "num_ondata";
            gridComboBoxOndata.ValueMember= "num_ondata";
            gridComboBoxOndata.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            // The wave list is supplied per record by the selector instead of a fixed DataSource;
            // both the stored and shown value are num_ondata.
            gridComboBoxOndata.IDataSourceSelector = new DataSourceSelector();


            toolStripCmbQuota.Items.AddRange(DicQuote.Values.ToArray());

            toolStripCmbQuota.SelectedIndex = 0;

            toolStripMetodoPagamento.Items.AddRange(globals.dic_tipi_pagamento.Values.ToArray());
            toolStripMetodoPagamento.SelectedIndex = 0;



            // Because AutoGenerateColumns is turned off just below, only the columns added
            // explicitly in this method appear; clearing first stops a repeated call from adding a
            // second set.
            dgIscrizioni.Columns.Clear();

            dgIscrizioni.AllowEditing = true;
            dgIscrizioni.AllowFiltering = true;
            dgIscrizioni.AutoGenerateColumns = false;
            dgIscrizioni.AllowResizingColumns = true;
            dgIscrizioni.AutoSizeController.AutoSizeCalculationMode = AutoSizeCalculationMode.SmartAll;
            dgIscrizioni.AutoSizeColumnsMode = AutoSizeColumnsMode.Default;
            dgIscrizioni.ShowRowHeader = false;
            dgIscrizioni.ShowBusyIndicator = true;
            // Extended mode lets the user select several rows with Ctrl or Shift, which the
            // selector column and context menus act on.
            dgIscrizioni.SelectionMode = GridSelectionMode.Extended;
            dgIscrizioni.EditMode = EditMode.SingleClick;
            dgIscrizioni.SortClickAction = SortClickAction.SingleClick;
            // Copy and paste move cell values only, and pasting goes through the editable columns.
            dgIscrizioni.CopyOption = CopyOptions.CopyData;
            dgIscrizioni.PasteOption = PasteOptions.PasteData;
            // Records whose secondary-category collection is empty show no expander for the detail
            // view.
            dgIscrizioni.HideEmptyGridViewDefinition = true;


            // Relations are defined by hand: the CategorieSecondarie property of each registration
            // feeds the nested grid below.
            dgIscrizioni.AutoGenerateRelations = false;

            GridViewDefinition gridViewDefinition = new GridViewDefinition();
            gridViewDefinition.RelationalColumn = "CategorieSecondarie";

            SfDataGrid categorieSecLevel = new SfDataGrid();
            categorieSecLevel.Name = "CategorieSecondarie";
            // Edits made in the nested grid are committed through this handler; the nested grid
            // also gets its own context menu.
            categorieSecLevel.CurrentCellEndEdit += CategorieSecLevel_CurrentCellEndEdit;
            //assegno menu laterale per categorie
            categorieSecLevel.RecordContextMenu = menuStripPrimoLivello;

            categorieSecLevel.Style.HeaderStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#CAECCF");
            categorieSecLevel.Style.HeaderStyle.HoverBackColor = System.Drawing.ColorTranslator.FromHtml("#CAECCF");

            categorieSecLevel.AutoGenerateColumns = false;

          

            // The category itself is read-only; only the override column below can be edited in
            // the nested grid.
            categorieSecLevel.Columns.Add(new GridTextColumn()
            {
                MappingName = "categoria",
                HeaderText = resource.categorie,
                AllowEditing = false
            });

            categorieSecLevel.Columns.Add(new GridTextColumn()
            {
                MappingName = "categoria_override",
                HeaderText = resource.categoria_override
            });

            gridViewDefinition.DataGrid = categorieSecLevel;
            dgIscrizioni.DetailsViewDefinitions.Add(gridViewDefinition);


            // The data source is set before the columns are added; each column binds to a property
            // of iscrizioni by its MappingName.
            dgIscrizioni.DataSource = bIscrizioni;

            // Check-box column tied to row selection; the header check box selects or clears every
            // row.
            dgIscrizioni.Columns.Add(new GridCheckBoxSelectorColumn()
            {
                MappingName = "SelectorColumn",
                HeaderText = string.Empty,
                AllowCheckBoxOnHeader = true,
                Width = 34,
                CheckBoxSize = new Size(14, 14)
            });


            dgIscrizioni.Columns.Add(new GridNumericColumn() { MappingName = "id", HeaderText = "ID", Width = 50, FormatMode = FormatMode.Numeric, NumberFormatInfo = globals.numberInt});
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "id_iscrizione_live", HeaderText = resource.iscrizioni_id_live, Width = 50,AllowEditing=false});
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "id_circuit_subscription", HeaderText = "ID CIRC", Width = 50, AllowEditing = false });
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "circuit_subscription_tax_description", HeaderText = resource.circuito_quota, Width = 80, AllowEditing = false });

            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "pettorale", HeaderText = resource.user_add_pettorale, Width = 60 });
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "nome", HeaderText = resource.anagrafica_nome, Width = 100 });
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "cognome", HeaderText = resource.anagrafica_cognome, Width = 100 });
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "email", HeaderText = "Email", Width = 100 });
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "codice_chip", HeaderText = resource.iscrizioni_chip });

            dgIscrizioni.Columns.Add(gridComboBoxColumn);
            dgIscrizioni.Columns.Add(gridComboBoxOndata);


            // Birth dates are shown and edited with a fixed day/month/year format.
            dgIscrizioni.Columns.Add(new GridDateTimeColumn() { MappingName = "data_nascita", Pattern = DateTimePattern.ShortDate, Format = "dd/MM/yyyy", HeaderText = resource.anagrafica_data_nascita });
            dgIscrizioni.Columns.Add(gridComboBoxNazione);
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "codice_team", HeaderText = resource.anagrafica_codice_team });
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "nome_team", HeaderText = resource.anagrafica_nome_team, Width = 180 });
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "categoria", HeaderText = resource.anagrafica_categoria, Width = 90 });
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "categoria_override", HeaderText = resource.categoria_override, Width = 90 });
         

            dgIscrizioni.Columns.Add(gridComboBoxSesso);
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "ente", HeaderText = resource.tes_anagrafica_ente });
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "codice_tessera", HeaderText = resource.anagrafica_n_tessera });
            dgIscrizioni.Columns.Add(new GridTextColumn() { MappingName = "codice_fiscale", HeaderText = resource.anagrafica_cf });
            dgIscrizioni.Columns.Add(gridComboBoxMetodoPagamento);
            dgIscrizioni.Columns.Add(gridComboBoxQuotaIscrizione);
            dgIscrizioni.Columns.Add(new GridCheckBoxColumn() { MappingName = "pagato", HeaderText = resource.iscrizione_dg_pagato });
            dgIscrizioni.Columns.Add(new GridNumericColumn() { MappingName = "numero_ordine", HeaderText = resource.numero_ordine, Width = 50, FormatMode = FormatMode.Numeric, NumberFormatInfo = globals.numberInt});
            dgIscrizioni.Columns.Add(new GridCheckBoxColumn() { MappingName = "is_inserimento_manuale", HeaderText = resource.iscrizioni_inserimento_manuale });
            dgIscrizioni.Columns.Add(gridComboBoxStatoCertificato);
            dgIscrizioni.Columns.Add(gridComboBoxStatoTessera);


            
            // Button column with no bound value; DefaultButtonText with AllowDefaultButtonText
            // draws a blank caption next to the icon, clicks go to DgIscrizioni_CellButtonClick
            // and per-cell looks come from DgIscrizioni_QueryButtonCellStyle.
            dgIscrizioni.Columns.Add(new GridButtonColumn()
            {
                MappingName = "DetailFields",
                Image = Properties.Resources.comment_dots_solid,
                ImageSize = new System.Drawing.Size(15, 15),
                TextImageRelation = TextImageRelation.TextBeforeImage,
                HeaderText = string.Empty,
                DefaultButtonText="  ",
               AllowDefaultButtonText=true,
                AllowFiltering = false,
                Width=30
            });


            // Replaces every AllowEditing set earlier: only the four id and circuit columns end up
            // read-only, including id, which had no such setting above, and every other column is
            // made editable.
            foreach (GridColumn column in dgIscrizioni.Columns)
            {
                if (column.MappingName == "id" || column.MappingName == "id_iscrizione_live" || column.MappingName == "id_circuit_subscription" ||
                    column.MappingName == "circuit_subscription_tax_description")
                {

                    column.AllowEditing = false;
                }
                else
                {
                    column.AllowEditing = true;
                }
            }




            // Rows start sorted by id ascending; clicking a header replaces this sort.
            dgIscrizioni.SortColumnDescriptions.Add(new SortColumnDescription() { SortDirection = ListSortDirection.Ascending, ColumnName = "id" });

            // Bib numbers are text, so sorting by pettorale uses this comparer instead of the
            // default string order.
            dgIscrizioni.SortComparers.Add(new Syncfusion.Data.SortComparer()
            {
                Comparer = new classes.NumericTextComparer(),
                PropertyName = "pettorale"
            });
            // Group headers show the key and the number of items, e.g. grouping by route gives a
            // caption like "Route A : 12".
            dgIscrizioni.GroupCaptionTextFormat = "{Key} : {ItemsCount}";
            //menu di destra
            dgIscrizioni.RecordContextMenu = menuStripChangePercorso;
            //inserisco eventi per la primacell
            dgIscrizioni.CellCheckBoxClick += DgIscrizioni_CellCheckBoxClick;
            // Each call attaches these handlers again, so a second call makes each event run its
            // handler twice.
            dgIscrizioni.ContextMenuOpening += DgIscrizioni_ContextMenuOpening;
            dgIscrizioni.DrawCell += DgIscrizioni_DrawCell;
            dgIscrizioni.CellButtonClick += DgIscrizioni_CellButtonClick;
            dgIscrizioni.QueryButtonCellStyle += DgIscrizioni_QueryButtonCellStyle;
            dgIscrizioni.CurrentCellValidated += DgIscrizioni_CurrentCellValidated;


            // The current cell uses the same background as selected rows and is set apart only by
            // its border colour.
            dgIscrizioni.Style.SelectionStyle.BackColor = globals.ralmetec_blue_selection_row;
            dgIscrizioni.Style.CurrentCellStyle.BackColor = globals.ralmetec_blue_selection_row;
            dgIscrizioni.Style.CurrentCellStyle.BorderColor = globals.ralmetec_black_color;



            // Attached after SelectedIndex was set to 0 above, so filling the combos does not fire
            // these handlers; toolStripModificaOndata is filled elsewhere.
            toolStripCmbPercorso.SelectedIndexChanged += ToolStripCmbPercorso_SelectedIndexChanged;
            toolStripCmbQuota.SelectedIndexChanged += ToolStripCmbQuota_SelectedIndexChanged;
            toolStripModificaOndata.SelectedIndexChanged += ToolStripModificaOndata_SelectedIndexChanged;
            toolStripMetodoPagamento.SelectedIndexChanged += ToolStripMetodoPagamento_SelectedIndexChanged;

            // Runs after all columns exist, since it works from the grid's final column set.
            LoadColumnsCombobox();


            // The counter shows the number of loaded registrations, not the number of rows left
            // after filtering.
            AggiornaContatore(bIscrizioni.Count);
        }
    }
}
