/*
 * Drives the championship standings grid. It ranks entries by number of races and then by one of
 * two time fields picked in a combo box, and it writes overall, category and sex positions plus
 * the time gap from the leader back into the records. It also supplies child rows for an expanded
 * entry and keeps column visibility and sort choices per championship through
 * GaraConfig.ModificaSingoloValore under the key "c" plus CAMPIONATO.id. A filter change re-ranks
 * only the visible records through UpdatePositionsAndGaps. A sort change goes through
 * SortBindingListClassifica and then CalculatePositions, which share config, bIscrizioniCampionato
 * and the position dictionary fields. The remaining handlers recolor icon buttons as the mouse
 * presses, hovers, releases and leaves.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text.Json.Nodes;
using static CyleRel.classes.globals;


namespace CyleRel.forms
{
    public partial class race_campionati_dettagli : Form
    {
        /// <summary>
        /// The selected-count label, its textbox and the deselect-all button appear only while at
        /// least one row is selected, and all three are hidden together when the selection empties,
        /// so a count of 0 is never shown.
        /// </summary>
        private void DgRisultati_SelectionChanged(object? sender, SelectionChangedEventArgs e)
        {
            if (dgRisultati.SelectedItems.Count != 0)
            {
                lblSelezionati.Visible = true;
                txtNSelected.Text = dgRisultati.SelectedItems.Count.ToString();
                txtNSelected.Visible = true;
                bDeselectAll.Visible = true;
            }
            else
            {
                lblSelezionati.Visible = false;
                txtNSelected.Visible = false;
                bDeselectAll.Visible = false;
            }
        }

        /// <summary>
        /// Off the UI thread the label is written through BeginInvoke, which queues the update and
        /// returns at once, so the caller may continue before the text changes.
        /// </summary>
        private void AggiornaContatore(int index)
        {
            if (lblCount.InvokeRequired)
            {
                lblCount.BeginInvoke(new MethodInvoker(() =>
                {
                    lblCount.Text = index.ToString();
                }));
            }
            else
            {
                lblCount.Text = index.ToString();
            }
        }

        /// <summary>
        /// Reports how many records survive the filter, then re-ranks those records so positions
        /// and gaps are counted among the visible rows only.
        /// </summary>
        private void DgRisultati_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            var grid = sender as SfDataGrid;
            // View.Records holds the records left after filtering, so its count is the number of
            // visible rows.
            var records = grid.View.Records;

            var index = records.Count;

            AggiornaContatore(index);
            // The deselect-all button is shown on any filter change, whether or not rows are
            // selected.
            bDeselectAll.Visible = true;

            // A filter on the "posizione" column leaves positions untouched, because re-ranking
            // would rewrite the very values that filter is matching.
            bool isUnboundColumn = e.Column != null && e.Column.MappingName == "posizione";
            if (!isUnboundColumn)
            {
                // The ranking is queued on the UI message loop, so it runs after this handler
                // returns and reads the view's records again at that time.
                BeginInvoke(new Action(() =>
                {
                    var recordEntries = dgRisultati.View.Records;


                    if (recordEntries == null) return;

                    // Index 0 ranks by tempo_totale and any other index by tempo_real_time, with
                    // more races first in both cases. A time that TimeSpan.TryParse rejects
                    // becomes TimeSpan.MaxValue and sorts last within its race count. For example,
                    // 5 races at "01:10:00" comes before 5 races at "", and 6 races comes before
                    // both whatever its time.
                    if (cmbOrdinamentoClassifica.SelectedIndex == 0)
                    {
                        // Extract the championship entries from recordEntries and sort them deterministically
                        List<db_ralmetec.iscrizioni_campionato> sortedRecords = recordEntries
                                .Select(record => record.Data as db_ralmetec.iscrizioni_campionato)
                                .OrderByDescending(x => x.n_gare)
                                .ThenBy(x => TimeSpan.TryParse(x.tempo_totale, out var time) ? time : TimeSpan.MaxValue)
                                .ToList();
                        UpdatePositionsAndGaps(sortedRecords);
                    }
                    else
                    {
                        // Extract the championship entries from recordEntries and sort them deterministically
                        List<db_ralmetec.iscrizioni_campionato> sortedRecords = recordEntries
                                .Select(record => record.Data as db_ralmetec.iscrizioni_campionato)
                                .OrderByDescending(x => x.n_gare)
                                .ThenBy(x => TimeSpan.TryParse(x.tempo_real_time, out var time) ? time : TimeSpan.MaxValue)
                                .ToList();
                        UpdatePositionsAndGaps(sortedRecords);
                    }
                }));
            }
        }

        /// <summary>
        /// Numbers records in list order from 1 and counts category and sex positions per key while
        /// walking. For categories A, B, A the category positions are 1, 1, 2. Nothing changes when
        /// the list is empty or the first record's tempo_totale does not parse.
        /// </summary>
        private void UpdatePositionsAndGaps(List<db_ralmetec.iscrizioni_campionato> records)
        {
            if (!records.Any()) return;
            if (!TimeSpan.TryParse(records.First().tempo_totale, out var firstTime)) return;

            Dictionary<string, int> posizioniPerCategoria = new Dictionary<string, int>();
            Dictionary<string, int> posizioniPerSesso = new Dictionary<string, int>();

            int position = 1;
            foreach (var record in records)
            {
                record.posizione = position;
                // A record whose time does not parse keeps whatever distacco it already had.
                if (TimeSpan.TryParse(record.tempo_totale, out var recordTime))
                {
                    // The gap is measured against the first record's tempo_totale, so a leader at
                    // 01:00:00 and a second entry at 01:02:05 give "00:02:05".
                    var distacco = recordTime - firstTime;
                    record.distacco = position == 1 ? "00:00:00" : distacco.ToString(@"hh\:mm\:ss");
                }

                if (!posizioniPerCategoria.ContainsKey(record.categoria))
                {
                    posizioniPerCategoria[record.categoria] = 0;
                }
                record.posizione_categoria = ++posizioniPerCategoria[record.categoria];

                if (!posizioniPerSesso.ContainsKey(record.sesso))
                {
                    posizioniPerSesso[record.sesso] = 0;
                }
                record.posizione_sesso = ++posizioniPerSesso[record.sesso];

                position++;
            }

            // Records are edited in place, so the view must be refreshed for the grid to show the
            // new positions and gaps.
            dgRisultati.View.Refresh(); // Refresh to show updated calculated fields
        }

        /// <summary>
        /// Ranks exactly like UpdatePositionsAndGaps but leaves the grid alone. It returns the list
        /// it was given, edited in place, including on the early returns for an empty list or an
        /// unparsable first time.
        /// </summary>
        private List<db_ralmetec.iscrizioni_campionato> UpdatePositionsAndGapsNOREFRESH(List<db_ralmetec.iscrizioni_campionato> records)
        {
            if (!records.Any()) return records;
            if (!TimeSpan.TryParse(records.First().tempo_totale, out var firstTime)) return records;

            Dictionary<string, int> posizioniPerCategoria = new Dictionary<string, int>();
            Dictionary<string, int> posizioniPerSesso = new Dictionary<string, int>();

            int position = 1;
            foreach (var record in records)
            {
                record.posizione = position;
                if (TimeSpan.TryParse(record.tempo_totale, out var recordTime))
                {
                    var distacco = recordTime - firstTime;
                    record.distacco = position == 1 ? "00:00:00" : distacco.ToString(@"hh\:mm\:ss");
                }

                if (!posizioniPerCategoria.ContainsKey(record.categoria))
                {
                    posizioniPerCategoria[record.categoria] = 0;
                }
                record.posizione_categoria = ++posizioniPerCategoria[record.categoria];

                if (!posizioniPerSesso.ContainsKey(record.sesso))
                {
                    posizioniPerSesso[record.sesso] = 0;
                }
                record.posizione_sesso = ++posizioniPerSesso[record.sesso];

                position++;
            }
            return records;
        }

        /// <summary>
        /// Supplies the child rows for the entry being expanded. If e.Record is not an
        /// iscrizioni_campionato, isc is null and the lookup throws; the catch logs the message and
        /// no details source is set.
        /// </summary>
        private async void DgRisultati_DetailsViewExpanding(object? sender, DetailsViewExpandingEventArgs e)
        {
            try
            {
                db_ralmetec.iscrizioni_campionato isc = e.Record as db_ralmetec.iscrizioni_campionato;
                List<db_ralmetec.iscrizioni> dettagli = GetGareDetails(isc);

                if (dettagli != null)
                {
                    // The single entry is keyed by "id_atleti", the relation name under which the
                    // grid attaches this child list.
                    Dictionary<string, System.Collections.IEnumerable> detailsSource = new Dictionary<string, System.Collections.IEnumerable>() { { "id_atleti", dettagli } };
                    e.DetailsViewDataSource = detailsSource;
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("championship detail, record detail show:" + ex.Message);
            }
        }

        /// <summary>
        /// Keeps the bGroupedIscrizioni rows whose id appears in the entry's id_atleti. The result
        /// follows the order of bGroupedIscrizioni, not that of id_atleti. An empty id list gives
        /// an empty list rather than null.
        /// </summary>
        private List<db_ralmetec.iscrizioni> GetGareDetails(db_ralmetec.iscrizioni_campionato iscrizione)
        {
            List<int> ids = new List<int>();
            ids = iscrizione.id_atleti;

            List<db_ralmetec.iscrizioni> visibleAthletes = bGroupedIscrizioni.Where(item => iscrizione.id_atleti.Contains(item.id)).ToList();
            return visibleAthletes;
        }
        /// <summary>
        /// The setting is stored and copied into config before sorting, because
        /// SortBindingListClassifica reads config.TipoDiOrdinamentoCampionato and
        /// CalculatePositions numbers rows in the resulting list order. If Convert.ToInt32 throws,
        /// the value has already been stored and the error is only logged.
        /// </summary>
        private void CmbOrdinamentoClassifica_SelectedIndexChanged(object? sender, EventArgs e)
        {
            try
            {
                GaraConfig.ModificaSingoloValore("c" + CAMPIONATO.id.ToString(), "TipoDiOrdinamentoCampionato", JsonValue.Create(cmbOrdinamentoClassifica.SelectedValue));
                config.TipoDiOrdinamentoCampionato = Convert.ToInt32(cmbOrdinamentoClassifica.SelectedValue);
                SortBindingListClassifica();
                CalculatePositions();
            }
            catch (Exception ex)
            {
                globals.log.Error("sort ranking championship index changed: " + ex.Message);
            }
        }
        /// <summary>
        /// Stores the chosen time format for this championship and mirrors it into config. Any
        /// exception is ignored without logging.
        /// </summary>
        private void cmbFormatoTempi_SelectedIndexChanged(object? sender, EventArgs e)
        {
            try
            {
                GaraConfig.ModificaSingoloValore("c" + CAMPIONATO.id.ToString(), "formato_tempi", JsonValue.Create(cmbFormatoTempi.SelectedValue));
                config.formato_tempi = cmbFormatoTempi.SelectedValue.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Binds the combo to dic_columns_campionato, with Key as the column or property name and
        /// Value as the shown text. It pre-checks every entry whose same-named GaraConfig property
        /// is true in config, then applies visibility to the grid.
        /// </summary>
        private void LoadColumnsCombobox()
        {
            CyleRel.Properties.CampionatoColumns campionatoColumns = CyleRel.Properties.CampionatoColumns.Default;

            cmbShowColumns.DataSource = globals.dic_columns_campionato;
            cmbShowColumns.DisplayMember = "Value";
            cmbShowColumns.ValueMember = "Key";
            cmbShowColumns.AllowSelectAll = true;
            cmbShowColumns.ShowToolTip = true;

            cmbShowColumns.DropDownClosing += CmbShowColumns_DropDownClosing;

            PropertyInfo[] properties = typeof(GaraConfig).GetProperties();

            foreach (var prop in properties)
            {
                var value = prop.GetValue(config);
                try
                {
                    if (value != null)
                    {
                        if (globals.dic_columns_campionato.ContainsKey(prop.Name))
                        {
                            // The (bool) cast throws for a matching property that is not boolean.
                            // The per-property catch logs it, so the remaining properties still
                            // load.
                            if ((bool)value)
                            {
                                // CheckedItems holds the dictionary pairs themselves, so every
                                // later check looks up the same pair by key in the same way.
                                cmbShowColumns.CheckedItems.Add(globals.dic_columns_campionato.SingleOrDefault(p => p.Key == prop.Name));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    globals.log.Error("race_run_campionati - get visibility columns: " + ex.Message);
                }
            }

            UpdateDataGridColumnsVisibility();
        }

        /// <summary>
        /// A column is shown only when the dictionary pair keyed by its MappingName is checked. A
        /// column with no entry gets the default pair, which never matches a checked item, so it is
        /// hidden.
        /// </summary>
        private void UpdateDataGridColumnsVisibility()
        {
            foreach (var column in dgRisultati.Columns)
            {
                if (cmbShowColumns.CheckedItems.Contains(globals.dic_columns_campionato.SingleOrDefault(p => p.Key == column.MappingName)))
                {
                    column.Visible = true;
                }
                else
                {
                    column.Visible = false;
                }
            }
        }

        /// <summary>
        /// All checkbox choices are saved in one pass when the dropdown closes, not on each click.
        /// </summary>
        private void CmbShowColumns_DropDownClosing(object? sender, Syncfusion.WinForms.ListView.Events.DropDownClosingEventArgs e)
        {
            SaveSettingsColumns();
        }

        /// <summary>
        /// Writes true or false for each GaraConfig property that is listed in
        /// dic_columns_campionato and non-null in config, according to its checked state, then
        /// reapplies visibility. Only the stored values are written here; config's own properties
        /// are not assigned.
        /// </summary>
        private void SaveSettingsColumns()
        {
            try
            {
                var properties = typeof(GaraConfig).GetProperties();

                foreach (var prop in properties)
                {
                    var value = prop.GetValue(config);
                    try
                    {
                        if (value != null) // This ensures that we're only dealing with non-null values.
                        {
                            if (globals.dic_columns_campionato.ContainsKey(prop.Name))
                            {
                                if (cmbShowColumns.CheckedItems.Contains(globals.dic_columns_campionato.SingleOrDefault(p => p.Key == prop.Name)))
                                {
                                    GaraConfig.ModificaSingoloValore("c" + CAMPIONATO.id.ToString(), prop.Name, JsonValue.Create(true));
                                }
                                else
                                {
                                    GaraConfig.ModificaSingoloValore("c" + CAMPIONATO.id.ToString(), prop.Name, JsonValue.Create(false));
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        globals.log.Error("campionato - set visibility columns: " + ex.Message);
                    }
                }

                UpdateDataGridColumnsVisibility();
            }
            catch (Exception ex)
            {
                globals.log.Error("SaveSettingsColumns Campionato: " + ex.Message);
            }

}

        /// <summary>
        /// The row header shows the grid row index as a running number.
        /// </summary>
        private void DgRisultati_DrawCell(object? sender, DrawCellEventArgs e)
        {
            if (dgRisultati.ShowRowHeader && e.RowIndex != 0) // 0 is the header row
            {
                if (e.ColumnIndex == 0)
                {
                    e.DisplayText = e.RowIndex.ToString();
                }
            }
        }

        /// <summary>
        /// Rebuilds positions from scratch over bIscrizioniCampionato in its current sorted order.
        /// It must therefore follow SortBindingListClassifica. The per-percorso dictionaries are
        /// only reset in this method. An exception is logged and leaves later rows with their old
        /// positions.
        /// </summary>
        private void CalculatePositions()
        {
            try
            {
                // Initialize position dictionaries
                posizioniPerCategoria = new Dictionary<string, int>();
                posizioniPerSesso = new Dictionary<string, int>();
                posizioniPerTeam = new Dictionary<string, int>();
                posizioniPerPercorso = new Dictionary<int, int>();
                posizioniPerSessoPerPercorso = new Dictionary<int, Dictionary<string, int>>();
                posizioniPerCategoriaPerPercorso = new Dictionary<int, Dictionary<string, int>>();
                posizioniPerTeamPerPercorso = new Dictionary<int, Dictionary<string, int>>();

                foreach (db_ralmetec.iscrizioni_campionato riga in bIscrizioniCampionato)
                {
                    // IndexOf returns the first equal item, so two entries that compare equal
                    // would both get the first one's position.
                    riga.posizione = bIscrizioniCampionato.IndexOf(riga) + 1; // Assign global position           

                    // Calculate position per sesso globally
                    riga.posizione_sesso = CalcolaPosizioneRelativa(riga.sesso, posizioniPerSesso);

                    // Calculate position per category globally
                    riga.posizione_categoria = CalcolaPosizioneRelativa(riga.categoria, posizioniPerCategoria);

                    // Calculate position per team globally
                    riga.posizione_team = CalcolaPosizioneRelativa(riga.nome_team, posizioniPerTeam);
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("CalculatePositions: " + ex.Message);
            }

        }

        /// <summary>
        /// Works as a running counter per key: the first occurrence yields 1 and each repeat adds
        /// one. For sexes M, F, M the results are 1, 1, 2. A null key makes the dictionary throw;
        /// the catch logs it and returns 0.
        /// </summary>
        private int CalcolaPosizioneRelativa<TKey>(TKey chiave, Dictionary<TKey, int> posizioniDictionary)
        {
            try
            {
                if (!posizioniDictionary.ContainsKey(chiave))
                {
                    posizioniDictionary[chiave] = 1;
                }
                else
                {
                    posizioniDictionary[chiave]++;
                }

                return posizioniDictionary[chiave];
            }
            catch (Exception ex)
            {
                globals.log.Error("CalcolaPosizioneRelativa: " + ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Keeps the same running counter nested under idPercorso, creating the inner dictionary on
        /// first use. For "M" twice on percorso 1 and once on percorso 2 the results are 1, 2, 1. A
        /// null key is logged and yields 0.
        /// </summary>
        private int CalcolaPosizioneRelativaPerPercorso(string chiave, int idPercorso, Dictionary<int, Dictionary<string, int>> posizioniDictionary)
        {
            try
            {
                // Ensure the dictionary for the current percorso is initialized
                if (!posizioniDictionary.ContainsKey(idPercorso))
                {
                    posizioniDictionary[idPercorso] = new Dictionary<string, int>();
                }

                // Check if the key exists within the dictionary for the current percorso
                if (!posizioniDictionary[idPercorso].ContainsKey(chiave))
                {
                    posizioniDictionary[idPercorso][chiave] = 1;
                }
                else
                {
                    posizioniDictionary[idPercorso][chiave]++;
                }

                return posizioniDictionary[idPercorso][chiave];
            }
            catch (Exception ex)
            {
                globals.log.Error("CalcolaPosizioneRelativaPerPercorso: " + ex.Message);
                return 0;
            }
        }

        private void SortBindingListClassifica()
        {
            // The predicate holds only for entries whose tempo_totale and tempo_real_time are both
            // non-null, non-empty and not "00:00:00.000".
            bIscrizioniCampionato.AddCustomSort(i => i.tempo_totale != "00:00:00.000" && i.tempo_real_time != "00:00:00.000" && i.tempo_totale != null && i.tempo_real_time != null && i.tempo_totale != string.Empty && i.tempo_real_time != string.Empty);

            // Both modes sort by n_gare descending first. Mode 0 then sorts by tempo_totale
            // ascending, and any other mode by tempo_real_time ascending, matching the filter
            // handler's choice.
            if (config.TipoDiOrdinamentoCampionato == 0)
            {
                var sortDescriptions = new List<Tuple<PropertyDescriptor, ListSortDirection>>
    {
        Tuple.Create(TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni_campionato))["n_gare"], ListSortDirection.Descending),
        Tuple.Create(TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni_campionato))["tempo_totale"], ListSortDirection.Ascending)
    };
                bIscrizioniCampionato.ApplySort(sortDescriptions);
            }
            else
            {
                var sortDescriptions = new List<Tuple<PropertyDescriptor, ListSortDirection>>
    {
        Tuple.Create(TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni_campionato))["n_gare"], ListSortDirection.Descending),
        Tuple.Create(TypeDescriptor.GetProperties(typeof(db_ralmetec.iscrizioni_campionato))["tempo_real_time"], ListSortDirection.Ascending)
    };
                bIscrizioniCampionato.ApplySort(sortDescriptions);
            }

            // Rebinding and refreshing make the grid display the new order of the list.
            dgRisultati.DataSource = bIscrizioniCampionato;
            dgRisultati.Refresh();
        }
        /// <summary>
        /// Pressed colors. bSetStartOndata turns dark green only while enabled, so a disabled one
        /// keeps its color. bStartStopReduced turns dark red while its icon is Stop and dark green
        /// otherwise. Every other button turns orange.
        /// </summary>
        private void bBottom_MouseDown(object? sender, MouseEventArgs e)
        {
            IconButton ib = sender as IconButton;

            if (ib != null)
            {
                if (ib.Name == "bSetStartOndata")
                {
                    if (ib.Enabled)
                    {
                        ib.IconColor = green_start_button_mouse_down;
                    }
                }
                else if (ib.Name == "bStartStopReduced")
                {
                    if (ib.IconChar == IconChar.Stop)
                    {
                        ib.IconColor = color_error_mouse_down;
                    }
                    else
                    {
                        ib.IconColor = green_start_button_mouse_down;
                    }
                }
                else
                {
                    ib.IconColor = ralmetec_highlight_orange_color;
                }
            }
        }

        /// <summary>
        /// Restores the resting colors used by MouseLeave, with black for any button that is
        /// neither of the two named ones.
        /// </summary>
        private void bBottom_MouseUp(object? sender, MouseEventArgs e)
        {
            IconButton ib = sender as IconButton;

            if (ib != null)
            {
                if (ib.Name == "bSetStartOndata")
                {
                    if (ib.Enabled)
                    {
                        ib.IconColor = green_start_button;
                    }
                }
                else if (ib.Name == "bStartStopReduced")
                {
                    if (ib.IconChar == IconChar.Stop)
                    {
                        ib.IconColor = color_error;
                    }
                    else
                    {
                        ib.IconColor = green_start_button;
                    }
                }
                else
                {
                    ib.IconColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Hover colors are the lighter variants of the same three cases, again leaving a disabled
        /// bSetStartOndata unchanged.
        /// </summary>
        private void bBottom_MouseHover(object? sender, EventArgs e)
        {
            IconButton ib = sender as IconButton;

            if (ib != null)
            {
                if (ib.Name == "bSetStartOndata")
                {
                    if (ib.Enabled)
                    {
                        ib.IconColor = green_start_button_mouse_over;
                    }
                }
                else if (ib.Name == "bStartStopReduced")
                {
                    if (ib.IconChar == IconChar.Stop)
                    {
                        ib.IconColor = color_error_highlight;
                    }
                    else
                    {
                        ib.IconColor = green_start_button_mouse_over;
                    }
                }
                else
                {
                    ib.IconColor = ralmetec_orange_light_color;
                }
            }
        }

        /// <summary>
        /// Same colors as MouseUp, so a button returns to rest whether the mouse is released over
        /// it or moves away.
        /// </summary>
        private void bBottom_MouseLeave(object? sender, EventArgs e)
        {
            IconButton ib = sender as IconButton;

            if (ib != null)
            {
                if (ib.Name == "bSetStartOndata")
                {
                    if (ib.Enabled)
                    {
                        ib.IconColor = green_start_button;
                    }
                }
                else if (ib.Name == "bStartStopReduced")
                {
                    if (ib.IconChar == IconChar.Stop)
                    {
                        ib.IconColor = color_error;
                    }
                    else
                    {
                        ib.IconColor = green_start_button;
                    }
                }
                else
                {
                    ib.IconColor = Color.Black;
                }
            }
        }
    }
}
