/*
 * Loads everything the race-run screen needs for one race and builds its grids. CreateDatagrid
 * reads routes, intermediate points, waves and the three detection tables for GARA.id into fields
 * that the form's other handlers share, then sets up the route selector, the start-time pickers,
 * the results grid dgRisultati and the detections grid dgDetections, and attaches their event
 * handlers. The race configuration is loaded before the sort-order combobox and the
 * separate-routes icon read it, and the route dictionary is filled before the route column is
 * bound to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace CyleRel.forms {
    partial class race_run {
        /// <summary>
        /// Each query is awaited in turn; bPercorsi has to be loaded first because the gun-start
        /// label, the route dictionary, the route combobox and the status dictionary are all built
        /// from it.
        /// </summary>
        private async System.Threading.Tasks.Task CreateDatagrid()
        {
            bPercorsi = new BindingList<classes.db_ralmetec.percorsi>();
            bPercorsi = await classes.db_ralmetec.SelectDatasetPercorsi(GARA.id);

            bIntermedi = new BindingList<classes.db_ralmetec.punti_rilevazione_intermedi>();
            bIntermedi = await classes.db_ralmetec.SelectDatasetIntermedi(GARA.id);

            bOndate = new BindingList<classes.db_ralmetec.ondate>();
            // Waves of this race, read by id_gara and ordered by num_ondata ascending.
            bOndate = await classes.db_ralmetec.SelectRecordsAsync<classes.db_ralmetec.ondate>(
                   "public.ondate",
                   "id_gara",
                   GARA.id,
                   true,
                   "num_ondata",
                   "ASC"
                   );


            // The icon is only ever made visible here; with no waves it keeps the visibility it
            // already had.
            if (bOndate.Count > 0)
            {
                iconWavePresent.Visible = true;
            }

            bRilevazioni = new BindingList<classes.db_ralmetec.rilevazioni>();
            // Finish-line detections, ordered by detection time; this list later becomes the
            // source of dgDetections.
            bRilevazioni = await classes.db_ralmetec.SelectRecordsAsync<classes.db_ralmetec.rilevazioni>(
                   "public.rilevazioni",
                   "id_gara",
                   GARA.id,
                   true,
                   "orario_rilevazione",
                   "ASC"
                   );

            // Intermediate and control detections are read the same way, by id_gara and ordered by
            // detection time.
            bRilevazioniIntermedi = await classes.db_ralmetec.SelectRecordsAsync<classes.db_ralmetec.rilevazioni_intermedi>(
               "public.rilevazioni_intermedi",
               "id_gara",
               GARA.id,
               true,
               "orario_rilevazione",
               "ASC"
               );

            bRilevazioniControlli = await classes.db_ralmetec.SelectRecordsAsync<classes.db_ralmetec.rilevazioni_controlli>(
               "public.rilevazioni_controlli",
               "id_gara",
               GARA.id,
               true,
               "orario_rilevazione",
               "ASC"
               );



            // Latest gun start among this race's routes, skipping routes with no start (null or
            // DateTime.MinValue). With starts at 09:00, at 09:30 and one unset, the result is
            // 09:30; with no started route FirstOrDefault gives null.
            var gunStartRecente = bPercorsi?.Where(p => p.id_gara == GARA.id && p.gun_start != null && p.gun_start != DateTime.MinValue)
                            .OrderByDescending(p => p.gun_start)
                            .Select(p => p.gun_start)
                            .FirstOrDefault();


            // The label shows the resource text followed by date and time, or stays empty when no
            // route has started.
            if (gunStartRecente != null)
            {
                lblLastStart.Text = gunStartRecente.HasValue ? Properties.resource.ultimo_start_eseguito + gunStartRecente.Value.ToString("dd/MM/yyyy HH:mm:ss") : "";
            }
            else
            {
                lblLastStart.Text = "";
            }



            //load data grid
            //load config
            config = GaraConfig.CaricaConfigurazione(GARA.id.ToString());

            //creo datagrid
            cmbOrdinamentoClassifica.DataSource = new BindingSource(classes.globals.dic_tipo_ordinamento, null);
            // Entries show their Value and store their Key.
            cmbOrdinamentoClassifica.DisplayMember = "Value";
            cmbOrdinamentoClassifica.ValueMember = "Key";
            // The value from config is set before the handler is attached, so this initial
            // selection does not run cmbOrdinamentoClassifica_SelectedIndexChanged.
            cmbOrdinamentoClassifica.SelectedValue = config.TipoDiOrdinamento;
            cmbOrdinamentoClassifica.SelectedIndexChanged += cmbOrdinamentoClassifica_SelectedIndexChanged;



            // Rebuilt as route id to route name; the route column of dgRisultati shows names
            // through it. The indexer overwrites a repeated id instead of throwing.
            DicPercorsiDatagrid.Clear();
            try
            {
                if (bPercorsi.Count > 0)
                {
                    foreach (classes.db_ralmetec.percorsi percorso in bPercorsi)
                    {
                        DicPercorsiDatagrid[percorso.id] = percorso.nome;
                    }

                }
            }
            catch (Exception exp)
            {
                classes.globals.log.Error("load cmbroutes createdatagrid race_run:" + exp.Message);
            }


            // Shows how many routes the race has.
            lblNPercorsi.Text = bPercorsi.Count().ToString();

            // A copy of the routes plus an extra "all" entry with id 0 at the top; it goes into a
            // new list, so bPercorsi itself does not get the extra entry.
            BindingList<classes.db_ralmetec.percorsi> bPercorsiNew = new BindingList<classes.db_ralmetec.percorsi>(bPercorsi.ToList());
            bPercorsiNew.Insert(0, new classes.db_ralmetec.percorsi { id = 0, nome = Properties.resource.race_percorsi_new_tutti });


            cmbPercorsi.DataSource = bPercorsiNew;
            cmbPercorsi.DisplayMember = "nome";
            // Index 0 selects the "all" entry.
            cmbPercorsi.SelectedIndex = 0;


            // Icon mirrors config.PercorsiSeparati: checked square when set, empty square
            // otherwise.
            if (config.PercorsiSeparati)
            {
                bPercorsiSeparati.IconChar = FontAwesome.Sharp.IconChar.SquareCheck;
            }
            else
            {
                bPercorsiSeparati.IconChar = FontAwesome.Sharp.IconChar.Square;
            }



            //Dic status percorso
            foreach (classes.db_ralmetec.percorsi id_percorso in bPercorsi)
            {
                // Each route of the race is set to false; keys for ids not in bPercorsi are left
                // as they are.
                dic_status_percorsi[id_percorso.id] = false;
            }

            //load time if exist
            classes.db_ralmetec.percorsi perc = (classes.db_ralmetec.percorsi)cmbPercorsi.SelectedItem;
            // The "all" entry was just selected, so this synchronous lookup is made with id 0.
            var orario_start = classes.db_ralmetec.SelectOrariStartPercorsoSYNC(perc.id);

            // DateTime.MinValue means no stored start, and the picker then falls back to the
            // current time.
            if (orario_start != DateTime.MinValue)
            {
                dateTimeStartPercorso.Value = orario_start;
            }
            else
            {
                dateTimeStartPercorso.Value = DateTime.Now;
            }

            // The wave start picker always opens at the current time.
            dateTimeStartOndate.Value = DateTime.Now;

            //init cmb columns comboxes

            Syncfusion.WinForms.DataGrid.GridComboBoxColumn comboboxColumn = new Syncfusion.WinForms.DataGrid.GridComboBoxColumn
            {
                MappingName = "id_percorso",
                HeaderText = Properties.resource.race_percorsi_new_percorso,
                DisplayMember = "Value",
                ValueMember = "Key",

                DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList,

                DataSource = DicPercorsiDatagrid,
                Width = 150,
                GroupMode = Syncfusion.Data.DataReflectionMode.Display,
            };


            // Wave column: num_ondata is both the shown text and the stored value, and its list of
            // choices comes from the selector for each row, not from a single fixed source.
            Syncfusion.WinForms.DataGrid.GridComboBoxColumn comboboxOndata = new Syncfusion.WinForms.DataGrid.GridComboBoxColumn
            {
                MappingName = "n_ondata",
                HeaderText = Properties.resource.ondata,
                DisplayMember = "num_ondata",
                ValueMember = "num_ondata",

                DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList,

                IDataSourceSelector = new form_iscrizioni.DataSourceSelector(),
            };


            // Sex column shows traduzione and stores valore from elenco_sesso.
            Syncfusion.WinForms.DataGrid.GridComboBoxColumn comboboxSesso = new Syncfusion.WinForms.DataGrid.GridComboBoxColumn
            {
                MappingName = "sesso",
                HeaderText = Properties.resource.anagrafica_sesso,
                DisplayMember = "traduzione",
                ValueMember = "valore",

                DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList,

                DataSource = classes.db_ralmetec.elenco_sesso,
            };


            // Race status column shows the Value and stores the Key of dic_stato_concorrente.
            Syncfusion.WinForms.DataGrid.GridComboBoxColumn comboboxStatus = new Syncfusion.WinForms.DataGrid.GridComboBoxColumn
            {
                MappingName = "stato_gara",
                HeaderText = Properties.resource.stato_gara,
                DisplayMember = "Value",
                ValueMember = "Key",

                DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList,

                DataSource =   classes.globals.dic_stato_concorrente,
            };

            // Bold text for the status column.
            comboboxStatus.CellStyle.Font.Bold = true;


            var nazioni = classes.globals.CountryList();

            // No DisplayMember or ValueMember is set, so the items of the country list are shown
            // and stored as they are.
            Syncfusion.WinForms.DataGrid.GridComboBoxColumn comboboxNazioni = new Syncfusion.WinForms.DataGrid.GridComboBoxColumn
            {
                MappingName = "nazionalita",
                HeaderText = Properties.resource.tes_anagrafica_nazionalita,
                DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList,

                DataSource = nazioni,
                
            };




            // Columns are cleared and AutoGenerateColumns is off, so the grid shows exactly the
            // columns added below, in the order they are added.
            dgRisultati.Columns.Clear();
            dgRisultati.AllowEditing = true;
            dgRisultati.AllowFiltering = true;
            dgRisultati.AutoGenerateColumns = false;
            dgRisultati.AllowResizingColumns = true;
            // Column widths are computed from the contents of all cells.
            dgRisultati.AutoSizeController.AutoSizeCalculationMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeCalculationMode.SmartFit;
            dgRisultati.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCells;
            dgRisultati.ShowRowHeader = true;            
            // Extended selection lets several rows be selected at once.
            dgRisultati.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Extended;
            dgRisultati.EditMode = Syncfusion.WinForms.DataGrid.Enums.EditMode.SingleClick;
            dgRisultati.ShowBusyIndicator = true;
            dgRisultati.AllowDraggingColumns = true;

            //grid 
            Syncfusion.WinForms.DataGrid.GridNumericColumn pos_column = new Syncfusion.WinForms.DataGrid.GridNumericColumn()
            {
                MappingName = "posizione",
                HeaderText = Properties.resource.posizione,
                Width = 50,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Default,
                NumberFormatInfo = classes.globals.numberInt,
                AllowEditing = false,

            };
            // The position is computed, so it is read-only.
            dgRisultati.Columns.Add(pos_column);

            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn
            {
                MappingName = "id",
                HeaderText = "ID",
                Width = 50,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Default,
                NumberFormatInfo = classes.globals.numberInt,
                AllowEditing = false
            });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "id_iscrizione_live", HeaderText = Properties.resource.iscrizioni_id_live });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "pettorale", HeaderText = Properties.resource.user_add_pettorale, Width = 60 });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "nome", HeaderText = Properties.resource.anagrafica_nome, Width = 100 });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "cognome", HeaderText = Properties.resource.anagrafica_cognome, Width = 100 });
            // Chip code is read-only here; ID, position, team, category and sex positions,
            // intermediates and controls are read-only too.
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "codice_chip", HeaderText = Properties.resource.iscrizioni_chip, AllowEditing = false, Width = 80 });
            // Route column stores id_percorso and shows its name from DicPercorsiDatagrid.
            dgRisultati.Columns.Add(comboboxColumn);
            dgRisultati.Columns.Add(comboboxOndata);
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridDateTimeColumn() { MappingName = "data_nascita", Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.Custom, Format = "dd/MM/yyyy", HeaderText = Properties.resource.anagrafica_data_nascita });
            dgRisultati.Columns.Add(comboboxNazioni);
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn
            {
                MappingName = "posizione_team",
                HeaderText = Properties.resource.posizione_team,
                Width = 50,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Default,
                NumberFormatInfo = classes.globals.numberInt,
                AllowEditing = false
            });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "codice_team", HeaderText = Properties.resource.anagrafica_codice_team });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "nome_team", HeaderText = Properties.resource.anagrafica_nome_team, Width = 150 });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "ente", HeaderText = Properties.resource.tes_anagrafica_ente });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn
            {
                MappingName = "posizione_categoria",
                HeaderText = Properties.resource.posizione_categoria,
                Width = 50,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Default,
                NumberFormatInfo = classes.globals.numberInt,
                AllowEditing = false
            });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "categoria", HeaderText = Properties.resource.anagrafica_categoria });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "categoria_override", HeaderText = Properties.resource.categoria_override });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn
            {
                MappingName = "posizione_sesso",
                HeaderText = Properties.resource.posizione_sesso,
                Width = 50,
                FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Default,
                NumberFormatInfo = classes.globals.numberInt,
                AllowEditing = false
            });
            dgRisultati.Columns.Add(comboboxSesso);
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridCheckBoxColumn { MappingName = "spunta", HeaderText = Properties.resource.spunta });
            // Check time shown as hours:minutes:seconds; AllowNull lets it stay empty when the row
            // has not been checked.
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridDateTimeColumn() { MappingName = "ora_spunta", Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.Custom, Format = "HH:mm:ss", HeaderText = Properties.resource.ora_spunta, AllowNull = true });
            dgRisultati.Columns.Add(comboboxStatus);
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn() { MappingName = "n_giri", HeaderText = Properties.resource.n_giri, Width = 80, FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Default, NumberFormatInfo = classes.globals.numberInt, AllowSorting = true });
            // Real start and gun start show full date and time and may be empty.
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridDateTimeColumn() { MappingName = "real_time_start", Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.Custom, Format = "yyyy-MM-dd HH:mm:ss", HeaderText = Properties.resource.race_real_time_start, AllowNull = true });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridDateTimeColumn() { MappingName = "gun_start", Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.Custom, Format = "yyyy-MM-dd HH:mm:ss", HeaderText = Properties.resource.orario_gun_start, AllowNull = true });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "media", HeaderText = Properties.resource.media });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "distacco", HeaderText = Properties.resource.distacco });
            // The penalty column is headed with the handicap resource text.
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn() { MappingName = "penalita", HeaderText = Properties.resource.handicap, Width = 80, FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Default, NumberFormatInfo = classes.globals.numberInt, AllowSorting = true });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn { Width = 90, MappingName = "tempo_totale", HeaderText = Properties.resource.tempo_totale });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn { Width = 90, MappingName = "tempo_real_time", HeaderText = "Real Time" });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn() { MappingName = "n_intermedi", HeaderText = Properties.resource.punti_intermedi, Width = 90, FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Default, NumberFormatInfo = classes.globals.numberInt, AllowEditing = false, AllowSorting = true });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn() { MappingName = "controlli", HeaderText = Properties.resource.controlli, Width = 90, FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Default, NumberFormatInfo = classes.globals.numberInt, AllowEditing = false, AllowSorting = true });
            dgRisultati.Columns.Add(new Syncfusion.WinForms.DataGrid.GridNumericColumn() { MappingName = "punti", HeaderText = Properties.resource.punteggi, Width = 90, FormatMode = Syncfusion.WinForms.Input.Enums.FormatMode.Default, NumberFormatInfo = classes.globals.numberInt, AllowSorting = true });

            // The two total-time columns are bold on a light blue background.
            dgRisultati.Columns["tempo_totale"].CellStyle.Font.Bold = true;
            dgRisultati.Columns["tempo_totale"].CellStyle.BackColor = Color.AliceBlue;
            dgRisultati.Columns["tempo_real_time"].CellStyle.Font.Bold = true;
            dgRisultati.Columns["tempo_real_time"].CellStyle.BackColor = Color.AliceBlue;


            //numeric sorting on bib and chip columns
            dgRisultati.SortComparers.Add(new Syncfusion.Data.SortComparer { PropertyName = "pettorale", Comparer = new classes.NumericTextComparer() });
            dgRisultati.SortComparers.Add(new Syncfusion.Data.SortComparer { PropertyName = "codice_chip", Comparer = new classes.NumericTextComparer() });

            // The two time text columns are validated while edited;
            // DgRisultati_CurrentCellValidated is attached below.
            dgRisultati.Columns["tempo_totale"].ValidationMode = Syncfusion.WinForms.DataGrid.Enums.GridValidationMode.InView;
            dgRisultati.Columns["tempo_real_time"].ValidationMode = Syncfusion.WinForms.DataGrid.Enums.GridValidationMode.InView;

            // Grouping is off for the grid and switched on only for category, route, team name,
            // body and sex.
            dgRisultati.AllowGrouping = false;
            dgRisultati.Columns["categoria"].AllowGrouping = true;
            dgRisultati.Columns["id_percorso"].AllowGrouping = true;
            dgRisultati.Columns["nome_team"].AllowGrouping = true;
            dgRisultati.Columns["ente"].AllowGrouping = true;
            dgRisultati.Columns["sesso"].AllowGrouping = true;
            // Group captions show the key and the row count, for example "M : 12".
            dgRisultati.GroupCaptionTextFormat = "{Key} : {ItemsCount}";

            dgRisultati.RecordContextMenu = contextmenu_risultati;


            //change color per intermedio or similar
            dgRisultati.DrawCell += DgRisultati_DrawCell;

            // The handlers are attached after every column exists.
            dgRisultati.QueryCellStyle += dgRisultati_QueryCellStyle;
            dgRisultati.SelectionChanged += dgRisultati_SelectionChanged;
            dgRisultati.FilterChanged += dgRisultati_FilterChanged;
            dgRisultati.CurrentCellEndEdit += dgRisultati_CurrentCellEndEdit;
            dgRisultati.CellCheckBoxClick += dgRisultati_CellCheckBoxClick;
            dgRisultati.CurrentCellValidated += DgRisultati_CurrentCellValidated;

            // Selected rows and the current cell use the same blue, with a black border on the
            // current cell.
            dgRisultati.Style.SelectionStyle.BackColor = classes.globals.ralmetec_blue_selection_row;
            dgRisultati.Style.CurrentCellStyle.BackColor = classes.globals.ralmetec_blue_selection_row;
            dgRisultati.Style.CurrentCellStyle.BorderColor = classes.globals.ralmetec_black_color;

            // A CustomComparer is registered for every column of dgRisultati, including the two
            // that already have a numeric text comparer.
            foreach (var column in dgRisultati.Columns)
            {
                dgRisultati.SortComparers.Add(new Syncfusion.Data.SortComparer
                {
                    PropertyName = column.MappingName,
                    Comparer = new CustomComparer(column.MappingName, dgRisultati) // Comparatore personalizzato
                });
            }




            // Detections grid bound to bRilevazioni; its columns are rebuilt below.
            dgDetections.DataSource = bRilevazioni;

            dgDetections.Columns.Clear();

            //grid
            dgDetections.AllowEditing = false;
            // Read-only grid with filtering, resizing and single-row selection.
            dgDetections.AllowFiltering = true;
            dgDetections.AutoGenerateColumns = false;
            dgDetections.AllowResizingColumns = true;
            dgDetections.AutoSizeController.AutoSizeCalculationMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeCalculationMode.SmartFit;
            dgDetections.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.AllCells;
            dgDetections.ShowRowHeader = false;
            dgDetections.SelectionMode = Syncfusion.WinForms.DataGrid.Enums.GridSelectionMode.Single;
            // Sorting needs a double click on the header, so a single click only selects.
            dgDetections.SortClickAction = Syncfusion.WinForms.DataGrid.Enums.SortClickAction.DoubleClick;
            dgDetections.Style.SelectionStyle.BackColor = classes.globals.ralmetec_blue_selection_row;
            dgDetections.Style.CurrentCellStyle.BackColor = classes.globals.ralmetec_blue_selection_row;
            dgDetections.Style.CurrentCellStyle.BorderColor = classes.globals.ralmetec_black_color;

            // Bib column in bold on an azure background.
            dgDetections.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "pettorale", HeaderText = Properties.resource.user_add_pettorale, Width = 50, CellStyle = new Syncfusion.WinForms.DataGrid.Styles.CellStyleInfo { BackColor = Color.Azure, Font = new Syncfusion.WinForms.DataGrid.Styles.GridFontInfo(new Font(dgDetections.Font, FontStyle.Bold)) } });
            dgDetections.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "codice_chip", HeaderText = Properties.resource.iscrizioni_chip, Width = 80 });
            dgDetections.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn() { MappingName = "id_dispositivo", HeaderText = Properties.resource.frm_devices_box_label });
            // Detection time is shown down to milliseconds.
            dgDetections.Columns.Add(new Syncfusion.WinForms.DataGrid.GridDateTimeColumn()
            {
                MappingName = "orario_rilevazione",
                Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.Custom,
                Format = "HH:mm:ss.fff",
                HeaderText = Properties.resource.orario
            });

            //Start sorting by detection time
            dgDetections.SortColumnDescriptions.Add(new Syncfusion.WinForms.DataGrid.SortColumnDescription() { SortDirection = System.ComponentModel.ListSortDirection.Ascending, ColumnName = "orario_rilevazione" });

            //load enable combox in toolstrip
            toolstripCmbIscritti.ComboBox.DataSource = bIscrizioni;
            // Member list of bIscrizioni, shown by NomeCognome.
            toolstripCmbIscritti.ComboBox.DisplayMember = "NomeCognome";
            // Sharing the form's BindingContext makes the combobox use the same current position
            // as the form's other controls bound to bIscrizioni.
            toolstripCmbIscritti.ComboBox.BindingContext = BindingContext;
            toolstripCmbIscritti.ComboBox.AutoComplete = true;
            // SelectionChangeCommitted is raised only when the user picks an entry, not when the
            // selection is changed in code.
            toolstripCmbIscritti.ComboBox.SelectionChangeCommitted += ComboBox_SelectionChangeCommitted;

            dgDetections.RecordContextMenu = contextmenu_detections;

            // Context menu handler for the detections grid.
            dgDetections.ContextMenuOpening += DgDetections_ContextMenuOpening;
            // Any add, removal or item change in bRilevazioni raises BRilevazioni_ListChanged.
            bRilevazioni.ListChanged += BRilevazioni_ListChanged;


            // Runs last, once every column of dgRisultati has been added.
            LoadColumnsCombobox();

        }

    }
}
