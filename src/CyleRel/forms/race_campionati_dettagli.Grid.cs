/*
 * Builds the championship standings grid by loading the championship's settings, fetching the
 * registrations of every race linked to it, keeping finishers on the linked routes, and merging
 * each athlete's entries into one row keyed on the fields the championship enables. Merged rows
 * fill a sortable binding list that SortBindingListClassifica, CalculatePositions and
 * globals.CalcolaTuttiDistacchiCAMPIONATO process in that order, and the list is then bound to an
 * SfDataGrid whose detail level lists the per-race entries. The method writes form fields that
 * other members read, including config, groupSettings, gare_list, percorsi_list and
 * bIscrizioniCampionato. FormatSommaTempi renders the summed tick counts as text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using CyleRel.classes;
using CyleRel.Properties;
using QuestPDF.Fluent;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;
using Syncfusion.Windows.Forms;
using static CyleRel.classes.db_ralmetec;

namespace CyleRel.forms;

public partial class race_campionati_dettagli : Form
{
    #region "FUNZIONI"
    
    /// <summary>
    /// Being async void, the caller gets control back at the first await and cannot observe
    /// exceptions, so the grid fills in later while the form is already showing.
    /// </summary>
    private async void CreateDatagrid()
    {
        // Caricamento configurazione
        config = GaraConfig.CaricaConfigurazione("c" + CAMPIONATO.id.ToString());

        // DataSource and ValueMember must be set before SelectedValue, or the saved ordering
        // cannot be matched to a dictionary key; SelectedIndex of this combo is later passed to
        // the gap calculation.
        cmbOrdinamentoClassifica.DataSource = new BindingSource(globals.dic_tipo_ordinamento, null);
        cmbOrdinamentoClassifica.DisplayMember = "Value";
        cmbOrdinamentoClassifica.ValueMember = "Key";
        cmbOrdinamentoClassifica.SelectedValue = config.TipoDiOrdinamentoCampionato;

        // Same pattern for the time format: the list is bound first, then the configured format is
        // selected.
        cmbFormatoTempi.DataSource = globals.formato_tempi_items;
        cmbFormatoTempi.SelectedValue = config.formato_tempi;
        
        // Each flag decides whether that field is part of the athlete identity used to merge
        // entries across races; the same flags pick key or first-entry values when the merged row
        // is built.
        groupSettings = new Dictionary<string, bool>
        {
            { "nome", CAMPIONATO.associa_nome },
            { "cognome", CAMPIONATO.associa_cognome },
            { "pettorale", CAMPIONATO.associa_pettorale },
            { "codice_chip", CAMPIONATO.associa_chip },
            { "codice_tessera", CAMPIONATO.associa_cf },
        };

        // Starts as an empty list, so the field is not null if the method returns early because no
        // race is linked.
        bGroupedIscrizioni = new BindingList<iscrizioni>();
        
        // Raccolta dati dalle tabelle
        BindingList<gare_campionati> gare_campionato = await SelectRecordsAsync<gare_campionati>("public.gare_campionati", "id_campionato", CAMPIONATO.id);
        // Ids are boxed to object because the query helper takes a list of object values.
        List<object> lst_gare = gare_campionato.Select(item => (object)item.id_gara).ToList();
        // A route id of 0 is left out, so registrations whose route is not linked to the
        // championship are dropped by the filter below.
        List<object> lst_gare_percorsi = gare_campionato.Where(item => item.id_percorso_gara != 0).Select(item => (object)item.id_percorso_gara).ToList();
        // With no linked race, a warning is shown and DialogResult is set to Cancel; for a modal
        // form this closes it, and no grid is built.
        if (lst_gare.Count > 0)
        {
            // Loads the registrations of all linked races in one query, matched on the race id
            // list.
            bGroupedIscrizioni = await SelectRecordsAsyncListValuesOr<iscrizioni>("public.iscrizioni", "id_gara", lst_gare);
        }
        else
        {
            // MessageBoxStyle is a static setting, so the flat style stays in effect for later
            // MessageBoxAdv calls too.
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Flat;
            MessageBoxAdv.Show(Properties.resource.campionato_associa_gara, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DialogResult = DialogResult.Cancel;
            return;
        }
        
        // Seleziona tutti i risultati della gara con stato a 1 (arrivato) e per tutti i percorsi scelti
        var filteredIscrizioni = bGroupedIscrizioni.Where(x => x.stato_gara == "1" && lst_gare_percorsi.Contains(x.id_percorso));
        
        // Fields whose flag is off are set to null in the key, so they never split a group. For
        // example, with only nome and cognome enabled, two finishes of the same name with bibs 12
        // and 40 land in one group, matched through IscrizioniKey's equality. The query is
        // deferred and runs only when ToList is called when bIscrizioniCampionato is built.
        var grouped = filteredIscrizioni
            .GroupBy(x => new IscrizioniKey()
            {
                Nome = groupSettings["nome"] ? x.nome : null,
                Cognome = groupSettings["cognome"] ? x.cognome : null,
                Pettorale = groupSettings["pettorale"] ? x.pettorale : null, 
                CodiceChip = groupSettings["codice_chip"] ? x.codice_chip : null,
                CodiceTessera = groupSettings["codice_tessera"] ? x.codice_tessera : null
            })
            .Select(g =>
            {
                // The first entry of each group supplies every field that is not merged, such as
                // id, category, team and the per-race positions; GroupBy keeps source order, so
                // this is the earliest entry returned by the query.
                iscrizioni first = g.First();
                
                // Empty or null averages are skipped; if none remain the merged media becomes "0".
                List<string> lst_media = g.Select(x => x.media).Where(x => !string.IsNullOrEmpty(x)).ToList();
                // The format is detected from the first average alone: one containing a colon,
                // such as 3:45, makes all of them go to CalcolaMediaDelleVelocita as colon-format
                // values.
                bool IsMinuteMedie = lst_media.Any() && lst_media[0].Contains(":");
                
                // Summed fields: tempo_totale and tempo_real_time add ticks, and any string that
                // fails TimeSpan.TryParse counts as zero. For example 00:41:10.500 plus
                // 00:39:05.250 gives 01:20:15.750. A sum of a day or more keeps counting hours,
                // so 25 hours prints as 25:00:00.000. punti is summed directly,
                // while n_gare counts the merged entries.
                return new iscrizioni_campionato()
                {
                    id = first.id,
                    id_gara = first.id_gara,
                    id_percorso = first.id_percorso,
                    id_iscrizione_live = first.id_iscrizione_live,
                    id_user_live = first.id_user_live,

                    pettorale = groupSettings["pettorale"] ? g.Key.Pettorale : first.pettorale,
                    codice_chip = groupSettings["codice_chip"] ? g.Key.CodiceChip : first.codice_chip,
                    nome = groupSettings["nome"] ? g.Key.Nome : first.nome,
                    cognome = groupSettings["cognome"] ? g.Key.Cognome : first.cognome,
                    data_nascita = first.data_nascita,
                    codice_team = first.codice_team,
                    nome_team = first.nome_team,
                    categoria = first.categoria,
                    sesso = first.sesso,
                    codice_tessera = groupSettings["codice_tessera"] ? g.Key.CodiceTessera : first.codice_tessera,
                    codice_fiscale = first.codice_fiscale,
                    tipo_pagamento = first.tipo_pagamento,
                    pagato = first.pagato,
                    stato_certificato = first.stato_certificato,
                    stato_tessera = first.stato_tessera,
                    real_time_start = first.real_time_start,
                    stato_gara = first.stato_gara,
                    ente = first.ente,
                    nazionalita = first.nazionalita,
                    spunta = first.spunta,
                    ora_spunta = first.ora_spunta,
                    posizione = first.posizione,
                    posizione_categoria = first.posizione_categoria,
                    posizione_sesso = first.posizione_sesso,
                    tempo_totale = FormatSommaTempi(g.Sum(x => TimeSpan.TryParse(x.tempo_totale, out var ts) ? ts.Ticks : 0)),
                    media = lst_media.Count > 0 ? globals.CalcolaMediaDelleVelocita(lst_media, IsMinuteMedie) : "0",
                    n_giri = first.n_giri,
                    tempo_real_time = FormatSommaTempi(g.Sum(x => TimeSpan.TryParse(x.tempo_real_time, out var ts) ? ts.Ticks : 0)),
                    distacco = first.distacco,
                    email = first.email,
                    numero_ordine = first.numero_ordine,
                    is_inserimento_manuale = first.is_inserimento_manuale,
                    quota_iscrizione = first.quota_iscrizione,
                    punti = g.Sum(x => x.punti),
                    categoria_override = first.categoria_override,
                    penalita = first.penalita,
                    posizione_team = first.posizione_team,
                    id_atleti = g.Select(x => x.id).ToList(),
                    n_gare = g.Select(x => x.id).ToList().Count(),
                    id_gare = g.Select(x => x.id_gara).ToList(),
                    id_percorsi = g.Select(x => x.id_percorso).ToList(),
                };
            });
        
        // Race and route records are loaded only to show their names in the detail grid.
        gare_list = await SelectRecordsAsyncListValuesOr<gare>("public.gare", "id", lst_gare);
        percorsi_list = await SelectRecordsAsyncListValuesOr<percorsi>("public.percorsi", "id", lst_gare_percorsi);

        // Maps race id to race name; ToDictionary throws if the same id appears twice, so each id
        // must be unique in the loaded list.
        var garaNames = gare_list.ToDictionary(g => g.id, g => g.nome_gara);
        // Maps route id to route name for the detail grid's route column.
        var percorsiName = percorsi_list.ToDictionary(g => g.id, g => g.nome);
        
        // Caricamento Binding
        bIscrizioniCampionato = new SortableBindingList<iscrizioni_campionato>(grouped.ToList());
        // Athletes and clubs the PDF reports look up in db_ralmetec.gai.
        CaricaGai(bIscrizioniCampionato);

        // Order matters: the list is sorted first, positions are assigned on that order, and gaps
        // are then computed with the combo's SelectedIndex and config.
        SortBindingListClassifica();
        CalculatePositions();
        globals.CalcolaTuttiDistacchiCAMPIONATO(bIscrizioniCampionato, cmbOrdinamentoClassifica.SelectedIndex, config);
        
        // Gestione della combo del Sesso
        Syncfusion.WinForms.DataGrid.GridComboBoxColumn gridComboBoxSesso = new Syncfusion.WinForms.DataGrid.GridComboBoxColumn();
        // Cells show the translated text from traduzione while the bound property stores valore.
        gridComboBoxSesso.MappingName = "sesso";
        gridComboBoxSesso.HeaderText = resource.anagrafica_sesso;
        gridComboBoxSesso.DisplayMember = "traduzione";
        gridComboBoxSesso.ValueMember = "valore";
        gridComboBoxSesso.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
        gridComboBoxSesso.DataSource = elenco_sesso;
        
        // Gestione della combo della Nazione
        IEnumerable<string> nazioni = globals.CountryList();
        
        // The country list holds plain strings, so no display or value member is needed.
        Syncfusion.WinForms.DataGrid.GridComboBoxColumn gridComboBoxNazione = new Syncfusion.WinForms.DataGrid.GridComboBoxColumn();
        gridComboBoxNazione.MappingName = "nazionalita";
        gridComboBoxNazione.HeaderText = resource.tes_anagrafica_nazionalita;
        gridComboBoxNazione.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
        gridComboBoxNazione.DataSource = nazioni;
        
        // Sorgente Dati
        dgRisultati.DataSource = bIscrizioniCampionato;

        // Any columns generated when the data source was assigned are removed here, so only the
        // columns added explicitly below are shown.
        dgRisultati.Columns.Clear();

        // Settings
        dgRisultati.AllowEditing = true;
        dgRisultati.AllowFiltering = true;
        dgRisultati.AutoGenerateColumns = false;
        dgRisultati.AllowResizingColumns = true;
        dgRisultati.AutoSizeController.AutoSizeCalculationMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeCalculationMode.SmartCells;
        // Fill mode stretches columns to the grid width, and SmartCells measures cell contents
        // when sizing.
        dgRisultati.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.Fill;
        dgRisultati.ShowRowHeader = true;
        dgRisultati.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Extended;
        dgRisultati.EditMode = Syncfusion.WinForms.DataGrid.Enums.EditMode.SingleClick;
        // Header sorting is off at grid level, so rows keep the computed ranking order; some
        // columns below set AllowSorting themselves.
        dgRisultati.AllowSorting = false;
        dgRisultati.ShowBusyIndicator = true;
        dgRisultati.AllowDraggingColumns = true;
        
        dgRisultati.Style.CurrentCellStyle.BorderThickness = Syncfusion.WinForms.DataGrid.Styles.GridBorderWeight.Thin;
        dgRisultati.Style.SelectionStyle.BackColor = globals.ralmetec_blue_selection_row;
        dgRisultati.Style.CurrentCellStyle.BackColor = globals.ralmetec_blue_selection_row;
        dgRisultati.Style.CurrentCellStyle.BorderColor = globals.ralmetec_black_color;

        // Rows whose relation has no items get no expander.
        dgRisultati.HideEmptyGridViewDefinition = true;

        Syncfusion.WinForms.DataGrid.GridViewDefinition gridViewDefinition = new Syncfusion.WinForms.DataGrid.GridViewDefinition();
        // The detail level relates through id_atleti, the list of ids of the entries merged into a
        // row.
        gridViewDefinition.RelationalColumn = "id_atleti";

        Syncfusion.WinForms.DataGrid.SfDataGrid risultatiSecLevel = new Syncfusion.WinForms.DataGrid.SfDataGrid();
        // The detail grid's Name matches the relational column it is attached to.
        risultatiSecLevel.Name = "id_atleti";
        // The green header sets the detail level apart from the main grid.
        risultatiSecLevel.Style.HeaderStyle.BackColor = ColorTranslator.FromHtml("#CAECCF");
        risultatiSecLevel.Style.HeaderStyle.HoverBackColor = ColorTranslator.FromHtml("#CAECCF");
        risultatiSecLevel.Style.SelectionStyle.BackColor = globals.ralmetec_blue_selection_row;
        risultatiSecLevel.Style.CurrentCellStyle.BackColor = globals.ralmetec_blue_selection_row;
        risultatiSecLevel.Style.CurrentCellStyle.BorderColor = globals.ralmetec_black_color;
        risultatiSecLevel.AutoGenerateColumns = false;
        // The detail level is read-only and uses only the ten columns added below.
        risultatiSecLevel.AllowEditing = false;

        #region "Aggiunta campi colonne per secondo livello"
        
        // Race and route id columns show names instead of numbers through the QueryCellStyle
        // handler added later.
        risultatiSecLevel.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "id_gara", HeaderText = resource.iscrizioni_dg_gara, AllowResizing = true});
        risultatiSecLevel.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "id_percorso", HeaderText = resource.iscrizioni_id_percorso, AllowResizing = true});
        risultatiSecLevel.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "codice_chip", HeaderText = resource.iscrizioni_chip, AllowResizing = true, Width = 90});
        risultatiSecLevel.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "pettorale", HeaderText = resource.user_add_pettorale,  AllowResizing = true, Width = 90});
        risultatiSecLevel.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "nome", HeaderText = resource.anagrafica_nome, AllowResizing = true, Width = 110});
        risultatiSecLevel.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "cognome", HeaderText = resource.anagrafica_cognome, AllowResizing = true, Width = 110});
        risultatiSecLevel.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { Width = 90, MappingName = "media", HeaderText = resource.media, AllowResizing = true});
        risultatiSecLevel.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { Width = 90, MappingName = "tempo_totale", HeaderText = resource.tempo_totale, AllowResizing = true });
        risultatiSecLevel.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { Width = 90, MappingName = "tempo_real_time", HeaderText = "Real Time", AllowResizing = true });
        risultatiSecLevel.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { Width = 90, MappingName = "punti", HeaderText = resource.punti, AllowResizing = true });

        #endregion

        gridViewDefinition.DataGrid = risultatiSecLevel;
        dgRisultati.DetailsViewDefinitions.Add(gridViewDefinition);
        // DgRisultati_DetailsViewExpanding runs whenever a row's detail view is opened.
        dgRisultati.DetailsViewExpanding += DgRisultati_DetailsViewExpanding;

        #region "Aggiunta campi colonne per primo livello e vincoli sulle colonne"
        
        // Position columns are numeric, read-only and use the shared integer format, since
        // positions come from the ranking calculation.
        Syncfusion.WinForms.DataGrid.GridNumericColumn pos_column =
            new Syncfusion.WinForms.DataGrid.GridNumericColumn
            {
                MappingName = "posizione", HeaderText = resource.posizione, Width = 50,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
                NumberFormatInfo = globals.numberInt, AllowEditing = false
            };
        
        dgRisultati.Columns.Add(pos_column);
        
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
        {
            MappingName = "pettorale", HeaderText = resource.user_add_pettorale, Width = 100
        });
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
        {
            MappingName = "nome", HeaderText = resource.anagrafica_nome, Width = 110
        });
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
        {
            MappingName = "cognome", HeaderText = resource.anagrafica_cognome, Width = 110
        });
        // The chip code cannot be edited, because it can be part of the merge key.
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
        {
            MappingName = "codice_chip", HeaderText = resource.iscrizioni_chip, AllowEditing = false, Width = 190
        });
        
        // Birth dates are shown as day/month/year, for example 07/03/1985.
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridDateTimeColumn()
        {
            MappingName = "data_nascita", Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.ShortDate, 
            Format = "dd/MM/yyyy", HeaderText = resource.anagrafica_data_nascita,
        });
        
        dgRisultati.Columns.Add(gridComboBoxNazione);
        
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn()
        {
            MappingName = "posizione_team", HeaderText = resource.posizione_team, Width = 50,
            FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
            NumberFormatInfo = globals.numberInt, AllowEditing = false
        });
        
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
        {
            MappingName = "nome_team", HeaderText = resource.anagrafica_nome_team, Width = 150
        });
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
        {
            MappingName = "ente", HeaderText = resource.tes_anagrafica_ente, Width = 100
        });
        
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn()
        {
            MappingName = "posizione_categoria", HeaderText = resource.posizione_categoria, Width = 50,
            FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
            NumberFormatInfo = globals.numberInt, AllowEditing = false
        });
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
        {
            MappingName = "categoria", HeaderText = resource.anagrafica_categoria, Width = 100
        });
        
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn()
        {
            MappingName = "posizione_sesso", HeaderText = resource.posizione_sesso, Width = 50,
            FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric, 
            NumberFormatInfo = globals.numberInt, AllowEditing = false
        });
        
        // This column has MappingName sesso, the name the grouping settings refer to below.
        dgRisultati.Columns.Add(gridComboBoxSesso);
        
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { Width = 90, MappingName = "media", HeaderText = resource.media, AllowResizing = true});
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { Width = 90, MappingName = "distacco", HeaderText = resource.distacco, AllowResizing = true});
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
        {
            Width = 90, MappingName = "tempo_totale", HeaderText = resource.tempo_totale, AllowSorting = true
        });
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn()
        {
            Width = 90, MappingName = "tempo_real_time", HeaderText = "Real Time", AllowSorting = true
        });
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn()
        {
            MappingName = "punti", HeaderText = resource.punti, Width = 90, 
            FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
            NumberFormatInfo = globals.numberInt, AllowSorting = true
        });
        // n_gare shows how many entries were merged into the row, one per finish counted.
        dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn()
        {
            MappingName = "n_gare", HeaderText = resource.b_race, Width = 90, 
            FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Numeric,
            NumberFormatInfo = globals.numberInt, AllowSorting = true, AllowFiltering = true, AllowGrouping = true
        });
        
        #endregion
        
        // Columns are reached by mapping name, so these lines need the time columns added above
        // with exactly these names.
        dgRisultati.Columns["tempo_totale"].CellStyle.Font.Bold = true;
        dgRisultati.Columns["tempo_totale"].CellStyle.BackColor = Color.AliceBlue;
        dgRisultati.Columns["tempo_real_time"].CellStyle.Font.Bold = true;
        dgRisultati.Columns["tempo_real_time"].CellStyle.BackColor = Color.AliceBlue;
        
        // Settings
        dgRisultati.AllowEditing = false;
        // Validation of the time cells runs when a cell loses focus rather than on each keystroke.
        dgRisultati.Columns["tempo_totale"].ValidationMode = Syncfusion.WinForms.DataGrid.Enums.GridValidationMode.LostFocus;
        dgRisultati.Columns["tempo_real_time"].ValidationMode = Syncfusion.WinForms.DataGrid.Enums.GridValidationMode.LostFocus;
        // Grouping is off for the grid and turned back on only for category, team, body and sex,
        // plus n_gare, which enables it in its own definition.
        dgRisultati.AllowGrouping = false;
        dgRisultati.Columns["categoria"].AllowGrouping = true;
        dgRisultati.Columns["nome_team"].AllowGrouping = true;
        dgRisultati.Columns["ente"].AllowGrouping = true;
        dgRisultati.Columns["sesso"].AllowGrouping = true;
        
        // The caption shows column, group key and item count, e.g. "categoria: M35 | " followed by
        // the resource label and 12.
        dgRisultati.GroupCaptionTextFormat = "{ColumnName}: {Key} | " + resource.numero_di_elementi + " {ItemsCount}";

        dgRisultati.DrawCell += DgRisultati_DrawCell;
        dgRisultati.FilterChanged += DgRisultati_FilterChanged;
        dgRisultati.SelectionChanged += DgRisultati_SelectionChanged;
        
        // The handler captures garaNames and percorsiName, so the names used are the ones loaded
        // during this call.
        risultatiSecLevel.QueryCellStyle += (sender, e) =>
        {
            // Only rows of type iscrizioni are rewritten; any other row keeps its default text.
            if (e.DataRow.RowData is iscrizioni row)
            {
                if (e.Column.MappingName == "id_gara")
                {
                    // Replaces the race id with its name through GaraNameConverter.
                    e.DisplayText = new GaraNameConverter(garaNames).Convert(row.id_gara);
                }

                if (e.Column.MappingName == "id_percorso")
                {
                    // The route column reuses the same converter with the route name map.
                    e.DisplayText = new GaraNameConverter(percorsiName).Convert(row.id_percorso);
                }
            }
        };
        
        LoadColumnsCombobox();

        // The count is of merged athletes, not of the individual registrations.
        lblCount.Text = (bIscrizioniCampionato.Count()).ToString();
    }

    /// <summary>
    /// Turns a summed tick count back into hours, minutes, seconds and milliseconds.
    /// </summary>
    private static string FormatSommaTempi(long ticks)
    {
        TimeSpan t = new TimeSpan(ticks);
        // TotalHours is truncated to an int and padded to at least two digits, so 37,234,560,000
        // ticks (3723.456 s) prints as 01:02:03.456.
        return $"{(int)t.TotalHours:D2}:{t.Minutes:D2}:{t.Seconds:D2}.{t.Milliseconds:D3}";
    }

    #endregion
}
