/*
 * Keeps the race's results grid in step with the database and with the user. FillDataset is the
 * hub. It can re-query the race's entries on a worker thread and rebind the grid, and it always
 * refreshes the counters and pushes the standings to the leaderboard web server; after a re-query
 * it also re-sorts, re-ranks, recomputes gaps and may export JSON. Cell edits and checkbox clicks
 * are first written to the iscrizioni table and then copied into the bound list bIscrizioni, which
 * most handlers share with the detection lists, config and GARA. Column visibility is saved per
 * race from a checklist. The bottom-bar mouse handlers recolour icons by button name and current
 * icon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static System.Windows.Forms.DataFormats;
using System.IO.Ports;
using System.Drawing;
using Syncfusion.WinForms.DataGrid.Interactivity;
using Syncfusion.WinForms.DataGrid;
using CyleRel.classes;
using Syncfusion.WinForms.DataGrid.Enums;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.WinForms.ListView;
using Syncfusion.Data;
using dbc = CyleRel.classes.db_ralmetec;
using gbl = CyleRel.classes.globals;
using System.Reflection;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.Windows.Forms;
using System.Net.Http;
using CyleRel.report;
using System.Net.Http.Json;
using Npgsql;
using System.Drawing.Printing;
using FontAwesome.Sharp;
using System.Data;
using System.Security.Policy;

namespace CyleRel.forms
{
    public partial class race_run : Form
    {
        /// <summary>
        /// Reflection walks GaraConfig's public properties. For each one with a non-null value on
        /// config and a key in dic_columns_gara_db, it stores true or false for GARA.id according
        /// to whether that entry is checked in cmbShowColumns. Properties without a dictionary key
        /// are never written. The grid's column visibility is then re-applied from the same
        /// checklist.
        /// </summary>
        private void SaveSettingsColumns()
        {
            try
            {
                PropertyInfo[] props = typeof(GaraConfig).GetProperties();
                foreach (var prop in props)
                {
                    var v = prop.GetValue(config);
                    // The try sits inside the loop, so a failing property is logged and the
                    // remaining properties are still saved.
                    try
                    {
                        if (v != null)
                        {
                            if (globals.dic_columns_gara_db.ContainsKey(prop.Name))
                            {
                                // The checked items are compared with the dictionary entry for the
                                // property name, not with the bare name. The entry has to be
                                // rebuilt from the key before it can be found in CheckedItems.
                                if (cmbShowColumns.CheckedItems.Contains(globals.dic_columns_gara_db.SingleOrDefault(p => p.Key == prop.Name)))
                                {
                                    GaraConfig.ModificaSingoloValore(GARA.id.ToString(), prop.Name, System.Text.Json.Nodes.JsonValue.Create(true));
                                }
                                else
                                {
                                    GaraConfig.ModificaSingoloValore(GARA.id.ToString(), prop.Name, System.Text.Json.Nodes.JsonValue.Create(false));
                                }
                            }

                        }

                    }
                    catch (Exception ee) { globals.log.Error($"race_run - set visibility columns: {ee.Message}"); };
                }
                // Runs after all settings are written, so the grid reflects the checklist even
                // when some individual saves failed.
                UpdateDataGridColumnsVisibility();
            }
            catch (Exception ex)
            {
                globals.log.Error($"SaveSettingsColumns: {ex.Message}");
            }
        }
        
        /// <summary>
        /// Sets a column visible only if the dictionary entry keyed by its MappingName is checked,
        /// and hides it otherwise. A column whose MappingName has no key is compared against a
        /// default entry instead of a real one. The result depends only on the checklist, not on
        /// the stored settings.
        /// </summary>
        private void UpdateDataGridColumnsVisibility()
        {
           
            foreach (GridColumn column in this.dgRisultati.Columns)
            {
                if (cmbShowColumns.CheckedItems.Contains(globals.dic_columns_gara_db.SingleOrDefault(p => p.Key == column.MappingName)))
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
        /// Writes row numbers into the row-header column. The number shown is the grid's own row
        /// index, so it counts from the grid's top rows rather than from the first record.
        /// </summary>
        private async void DgRisultati_DrawCell(object sender, Syncfusion.WinForms.DataGrid.Events.DrawCellEventArgs e)
        {
            // Verifica se siamo nella Row Header e saltiamo la riga 0 (del filtro)
            if (this.dgRisultati.ShowRowHeader && e.RowIndex != 0)
            {
                // When ShowRowHeader is on, column index 0 is the row-header column, so only that
                // cell's text is replaced.
                if (e.ColumnIndex == 0)
                {
                    e.DisplayText = e.RowIndex.ToString(); // Mostra l'indice
                }
            }
        }
        /// <summary>
        /// Styles cells as they are queried for painting, choosing the behaviour by the column's
        /// MappingName. Row 0 and column 0 are skipped. Any exception is logged instead of thrown,
        /// so one bad cell does not stop the grid from drawing.
        /// </summary>
        private async void dgRisultati_QueryCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryCellStyleEventArgs e)
        {
            if (e.RowIndex > 0 && e.ColumnIndex > 0)
            {
                try
                {
                    string columnName = e.Column.MappingName;
                    string cellValue = e.DisplayText;
                    // The check column is tested on its display text. Only the text "True" turns
                    // it green; any other text leaves the default style.
                    if (columnName == "spunta")
                    {
                        if (cellValue == "True")
                        {
                            e.Style.BackColor = globals.green_datagrid;
                        }
                    }
                    else if (columnName == "codice_chip")
                    {
                        if (e.RowIndex > 0 && e.RowIndex < dgRisultati.RowCount)
                        {
                            // Only the last 7 characters of a chip code are shown. For example, a
                            // 10-character value "ABCDEFGHIJ" starts at index 3 and displays
                            // "DEFGHIJ". Values of 7 characters or fewer are shown whole. The
                            // bound value itself is not changed.
                            string valoreCompleto = e.DisplayText;
                            int lunghezzaSottostringa = 7;
                            string sottostringa = valoreCompleto.Length > lunghezzaSottostringa ? valoreCompleto.Substring(valoreCompleto.Length - lunghezzaSottostringa, lunghezzaSottostringa) : valoreCompleto;
                            e.DisplayText = sottostringa;
                        }
                    }
                    else if (columnName == "stato_gara")
                    {
                        if (e.DataRow != null && e.DataRow.RowData != null)
                        {
                            // The state code is read from the bound record rather than from the
                            // display text. Codes "1", "2" and "3" each get their own colour. Any
                            // other value, including null or empty, gets the row-header colour.
                            string sg = (e.DataRow.RowData as dbc.iscrizioni).stato_gara;
                            switch (sg)
                            {
                                case "1":
                                    e.Style.BackColor = globals.green_datagrid;
                                    break;
                                case "2":
                                    e.Style.BackColor = globals.ralmetec_red_selection_row;
                                    break;
                                case "3":
                                    e.Style.BackColor = globals.color_yellow_datagrid;
                                    break;
                                default:
                                    e.Style.BackColor = globals.color_rowheader_datagrid;
                                    break;
                            }
                        }
                    }
                    else if (columnName == "posizione" || columnName == "posizione_sesso" || columnName == "posizione_categoria")
                    {
                        if (e.DataRow != null && e.DataRow.RowData != null)
                        {
                            // The else branch covers posizione_sesso, so each of the three columns
                            // reads its own ranking field from the same record.
                            var iscr = (e.DataRow.RowData as dbc.iscrizioni);
                            int pos = 0;
                            if (columnName == "posizione")
                            {
                                pos = iscr.posizione;
                            }
                            else if (columnName == "posizione_categoria")
                            {
                                pos = iscr.posizione_categoria;
                            }
                            else
                            {
                                pos = iscr.posizione_sesso;
                            }
                            // Ranks 1, 2 and 3 get gold, silver and bronze backgrounds. Other
                            // ranks keep the default background but still get the bold font below.
                            if (pos == 1)
                            {
                                e.Style.BackColor = globals.color_gold_position;
                            }
                            else if (pos == 2)
                            {
                                e.Style.BackColor = globals.color_silver_position;
                            }
                            else if (pos == 3)
                            {
                                e.Style.BackColor = globals.color_bronze_position;
                            }
                            // Every position cell is drawn in bold Roboto 9, whatever its rank. A
                            // new Font is built on each style query.
                            e.Style.Font = new GridFontInfo(new Font("Roboto", 9, FontStyle.Bold));
                        }
                    }
                    else if (columnName == "n_intermedi")
                    {
                        if (e.DataRow != null && e.DataRow.RowData != null)
                        {
                            // Replaces the cell text with the number of intermediate detections
                            // whose id_atleta matches the entry's id. For example, three such rows
                            // for entry 42 display "3". While the list is empty, the cell keeps
                            // its bound text instead of showing 0.
                            if (this.bRilevazioniIntermedi.Count > 0)
                            {
                                dbc.iscrizioni isc = e.DataRow.RowData as dbc.iscrizioni;
                                int co = this.bRilevazioniIntermedi.Count(i => i.id_atleta == isc.id);
                                e.DisplayText = co.ToString();
                            }
                        }
                    }
                    else if (columnName == "controlli")
                    {
                        if (e.DataRow != null && e.DataRow.RowData != null)
                        {
                            // Works like the intermediate count, but over the control detections
                            // list.
                            if (this.bRilevazioniControlli.Count > 0)
                            {
                                dbc.iscrizioni isc = e.DataRow.RowData as dbc.iscrizioni;
                                int co = this.bRilevazioniControlli.Count(i => i.id_atleta == isc.id);
                                e.DisplayText = co.ToString();
                            }
                        }
                    }
                    else if (columnName == "real_time_start")
                    {

                        // Colours the start cell green only when its display text matches this
                        // exact pattern and is not DateTime.MinValue. Text in any other shape,
                        // such as one without seconds, fails the exact parse and stays uncoloured.
                        string formato = "yyyy-MM-dd HH:mm:ss";
                        if (DateTime.TryParseExact(cellValue, formato, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime dataRisultato))
                        {
                            if (dataRisultato != DateTime.MinValue)
                            {
                                e.Style.BackColor = globals.green_datagrid;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    globals.log.Error($"race_run dgRisultati_QueryCellStyle: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Counts the records under a group. When the group has subgroups, each subgroup
        /// contributes its direct Records plus the recursive counts of its own subgroups. A group
        /// without subgroups returns its own Records count, and 0 when that is null. Example: two
        /// subgroups holding 4 and 5 records with no deeper nesting give 9.
        /// </summary>
        private int GetTotalRecordsCount(Group group)
        {
            int totalCount = 0;

            if (group.Groups != null)
            {
                foreach (var subGroup in group.Groups)
                {
                    if (subGroup.Groups != null)
                    {
                        foreach (var g in subGroup.Groups)
                            totalCount += GetTotalRecordsCount(g);
                    }

                    if (subGroup.Records != null)
                        totalCount += subGroup.Records.Count;
                }
            }
            else if (group.Records != null)
                totalCount = group.Records.Count;

            return totalCount;
        }
        /// <summary>
        /// Persists a single edited cell. It reads the committed value from the grid record by
        /// reflection and writes it to public.iscrizioni by id, using the column's CellType. It
        /// then copies the value into the bIscrizioni entry with the same id and calls FillDataset
        /// without a re-query, which refreshes the counters and the web leaderboard. Errors are
        /// shown in a message box.
        /// </summary>
        private async void dgRisultati_CurrentCellEndEdit(object sender, Syncfusion.WinForms.DataGrid.Events.CurrentCellEndEditEventArgs e)
        {
            try
            {
                var record = SelectionHelper.GetRecordAtRowIndex(this.dgRisultati, e.DataRow.RowIndex);


                if (record != null)
                {
                    // The record must expose an int property named id; a missing or differently
                    // typed property throws and ends in the message box.
                    int recordId = (int)record.GetType().GetProperty("id").GetValue(record, null);

                    // The column is taken from the current cell, so the row-header column and the
                    // indent columns of a grouped grid do not shift it.
                    string columnName = this.dgRisultati.CurrentCell.Column.HeaderText;
                    // The MappingName serves as both the record's property name and the database
                    // column name, so the two must match for the reflection and the update to
                    // work.
                    string field_db = this.dgRisultati.CurrentCell.Column.MappingName;
                    CurrentCellManager curCell = this.dgRisultati.CurrentCell;
                    string type = curCell.Column.CellType;

                    // The value is read after the edit is committed to the record, so it is the
                    // new value that gets written.
                    object currValue = record.GetType().GetProperty(field_db).GetValue(record, null);

                    await dbc.UpdateRecordAsync("public.iscrizioni", recordId, field_db, currValue, type);

                    // Looking the entry up by id updates the list item even if it is a different
                    // object from the record the grid handed out.
                    dbc.iscrizioni bindingListRecord = bIscrizioni.FirstOrDefault(x => x.id == recordId);
                    if (bindingListRecord != null)
                    {
                        PropertyInfo propertyToUpdate = bindingListRecord.GetType().GetProperty(field_db);
                        if (propertyToUpdate != null)
                        {
                            // Controlla se la proprietà è di tipo Nullable e supporta DateTime
                            if (Nullable.GetUnderlyingType(propertyToUpdate.PropertyType) != null &&
                                propertyToUpdate.PropertyType == typeof(DateTime?))
                            {
                                // Gestione del valore CurVAlue
                                if (currValue == null || string.IsNullOrWhiteSpace(currValue.ToString()))
                                {
                                    propertyToUpdate.SetValue(bindingListRecord, null); // Imposta su null
                                }
                                else
                                {
                                    // Prova il parsing del valore come DateTime
                                    if (DateTime.TryParse(currValue.ToString(), out DateTime dateValue))
                                    {
                                        propertyToUpdate.SetValue(bindingListRecord, dateValue);
                                    }
                                    else
                                    {
                                        // Non è stato possibile convertire il valore in una data valida
                                    }
                                }
                            }
                            else
                            {
                                // Per tutti gli altri tipi
                                if (field_db != "n_ondata")
                                {
                                    propertyToUpdate.SetValue(bindingListRecord, Convert.ChangeType(currValue, propertyToUpdate.PropertyType), null);
                                }
                            }
                        }
                    }

                    FillDataset(false);

                }
            }
            catch (Exception ex)
            {
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(ex.Message, "Error update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        private async void dgRisultati_CellCheckBoxClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellCheckBoxClickEventArgs e)
        {
            try
            {
                // Handles only the spunta column. Only the Checked state becomes true; Unchecked
                // and Indeterminate are both stored as false.
                if (e.RowIndex >= 0 && e.Column.MappingName == "spunta")
                {
                    CheckState isChecked = e.NewValue;
                    bool check_pagato = false;
                    if (isChecked == CheckState.Checked)
                        check_pagato = true;

                    var rowData = (dbc.iscrizioni)SelectionHelper.GetRecordAtRowIndex(this.dgRisultati, e.RowIndex);
                    await dbc.UpdateRecordAsync("public.iscrizioni", rowData.id, "spunta", check_pagato, "CheckBox");

                    // ToList copies references to the same iscrizioni objects, so setting spunta
                    // here changes the entry the grid is bound to. If no entry has that id, Find
                    // returns null and the resulting exception is logged.
                    dbc.iscrizioni iscritto = bIscrizioni.ToList().Find(x => x.id == rowData.id);
                    iscritto.spunta = check_pagato;
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("results checkboxclick:" + ex.Message);
            }
        }

        /// <summary>
        /// With reload_db false, it only refreshes the counters from the current list and pushes
        /// the leaderboard. With true, it first queries the race's entries, rebinds the grid, and
        /// then sorts, ranks, computes gaps, optionally exports JSON and repaints, before the
        /// counters and leaderboard run.
        /// </summary>
        private async Task FillDataset(bool reload_db)
        {
            if (reload_db)
            {
                // The query runs off the UI thread; the new list replaces the grid's DataSource back
                // on the thread that called.
                await Task.Run(async () =>
                {
                    List<dbc.iscrizioni> bindIscrizioni = await dbc.SelectRecordsAsyncList<dbc.iscrizioni>("public.iscrizioni", "id_gara", GARA.id, false, "","ASC");
                    bIscrizioni = new SortableBindingList<dbc.iscrizioni>(bindIscrizioni);   
                });
                // The query builds a new list instance, so the DataSource has to be reassigned or
                // the grid would keep showing the old list.
                this.dgRisultati.DataSource = bIscrizioni;
            }
            await AggiornaContatoreIscritti(this.bIscrizioni.Count);
            await AggiornaContatoreCompletati();
            await AggiornaContatoreSpunta(false);
            if (reload_db)
            {
                // The order matters. Positions are computed on the freshly sorted list, and gaps
                // are computed after positions using the selected ordering index and config.
                SortBindingListClassifica();
                CalculatePositions();
                globals.CalcolaTuttiDistacchi(this.bIscrizioni, this.cmbOrdinamentoClassifica.SelectedIndex, this.config);
                // The JSON file is written only when the race config enables automatic saving, to
                // the configured path.
                if (config.json_auto_save_file) ExportJsonInBackground(true, config.json_file_path);
                this.dgRisultati.Refresh();
            }
            UpdateWebLeaderboard();
        }

        /// <summary>
        /// One web server manager lives for the life of this form. Every call to
        /// UpdateWebLeaderboard replaces its data with a new list built from bIscrizioni.
        /// </summary>
        private readonly WinFormsWebServer.WebServerManager webServer = new();

        /// <summary>Hands the leaderboard web server a copy of the standings, in the grid's order.</summary>
        private void UpdateWebLeaderboard() => webServer.UpdateLeaderboard(new BindingList<WinFormsWebServer.LeaderboardEntry>(bIscrizioni.Select(i => new WinFormsWebServer.LeaderboardEntry { Position = i.posizione, Name = i.nome + " " + i.cognome, Team = i.nome_team, Time = i.tempo_totale, Points = i.punti }).ToList()), new WinFormsWebServer.LeaderboardOptions(), GARA.nome_gara, GARA.nome_gara, "");

        /// <summary>
        /// Refreshes the detection and intermediate counters from the lists already in memory; it
        /// does not query the database.
        /// </summary>
        private async Task FillDatasetRilevazioni()
        {
            await AggiornaContatoreRilevazioni(this.bRilevazioni.Count);
            await AggiornaContatoreIntermedi(this.bRilevazioniIntermedi.Count);
            
        }
        /// <summary>
        /// In demo mode printing is refused with a warning. Otherwise only one print settings
        /// window is kept. Before it is created, the list is re-sorted, re-ranked and its gaps
        /// recomputed, so the window receives current standings. An existing window is restored and
        /// brought to the front instead.
        /// </summary>
        private void bStampa_Click(object sender, EventArgs e)
        {
           
            if (globals.is_demo)
            {
                MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
                MessageBoxAdv.Show(Properties.resource.msg_vietato_demo, Properties.resource.int_vietato_demo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (form_print_set == null || form_print_set.IsDisposed)
                {
                    SortBindingListClassifica();
                    CalculatePositions();
                    globals.CalcolaTuttiDistacchi(this.bIscrizioni, this.cmbOrdinamentoClassifica.SelectedIndex, this.config);
                    form_print_set = new race_print_settings(GARA, bIscrizioni, bPercorsi);
                    form_print_set.FormClosing += Form_print_set_FormClosing;
                    form_print_set.Show(this);
                    ReportFormIsOpen = true;
                }
                else
                {
                    form_print_set.WindowState = FormWindowState.Normal;
                    form_print_set.BringToFront();
                }
            }
        }

        /// <summary>
        /// Acts only when the settings window closes with isPrint set. It loads the race's
        /// detections and intermediate detections fresh from the database, in ascending detection
        /// time, then opens the print preview.
        /// </summary>
        private async void Form_print_set_FormClosing(object sender, FormClosingEventArgs e)
        {
            race_print_settings frm = sender as race_print_settings;
            if (frm != null)
            {
                if (frm.isPrint)
                {
                    // These locals shadow the form's fields with the same names, so the report
                    // gets fresh rows while the form's own lists are left as they are.
                    BindingList<dbc.rilevazioni> bRilevazioni = await dbc.SelectRecordsAsync<dbc.rilevazioni>("public.rilevazioni", "id_gara", GARA.id, true, "orario_rilevazione", "ASC");
                    BindingList<dbc.rilevazioni_intermedi> bRilevazioniIntermedi = await dbc.SelectRecordsAsync<dbc.rilevazioni_intermedi>("public.rilevazioni_intermedi", "id_gara", GARA.id, true, "orario_rilevazione", "ASC");

                    // The ids come from the grid's view, so they follow its current filters and
                    // sort order. Records whose data is not an iscrizioni are skipped.
                    List<int> listIdVisualizzati = dgRisultati.View.Records
                        .Select(record => (record.Data as dbc.iscrizioni)?.id)
                        .Where(id => id.HasValue)
                        .Select(id => id.Value)
                        .ToList();
                    // Each entry is deep-cloned, so the report can work on its own copies without
                    // changing the list the grid is bound to.
                    List<dbc.iscrizioni> copiaSlegata = bIscrizioni
                        .Select(i => globals.DeepCloneIscrizioni(i))
                        .ToList();
                    print_preview rep = new print_preview(GARA, copiaSlegata, listIdVisualizzati, frm.ReportSelezionato, frm.ClassificaTeamTipo, frm.ClassificaTeamPosizione, frm.PercorsoSelected, bPercorsi, frm.FiltroCategoria, frm.FiltroSesso, bRilevazioni, bRilevazioniIntermedi, bIntermedi, frm.FiltraOrari, frm.DataDa, frm.DataA, (int)frm.NumRighe);
                    rep.Show(this);
                }
            }


        }
        /// <summary>
        /// Toggles the details panel. A width above 35 counts as open and collapses the panel to 0,
        /// showing the reduced start/stop button. Any narrower width, such as 20, expands it to 350
        /// and hides that button again.
        /// </summary>
        private void bShowHideDetails_Click(object sender, EventArgs e)
        {
            if (this.pnlDettagli.Size.Width > 35)
            {
                this.bShowHideDetails.IconChar = IconChar.AnglesLeft;
                this.pnlDettagli.Size = new Size(0, pnlDettagli.Size.Height);
                this.bStartStopReduced.Visible = true;
            }
            else
            {
                this.bShowHideDetails.IconChar = IconChar.AnglesRight;
                this.pnlDettagli.Size = new Size(350, pnlDettagli.Size.Height);
                this.bStartStopReduced.Visible = false;
            }
        }
        /// <summary>
        /// All four bottom-bar mouse handlers share this branching: pressed is darker, hover is
        /// lighter, and release or leave restore the resting colour. bSetStartOndata changes only
        /// while it is enabled, so a disabled button keeps its colour. bStartStopReduced uses error
        /// colours while it shows Stop and green otherwise. Senders that are not IconButtons are
        /// ignored.
        /// </summary>
        private void bBottom_MouseDown(object sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                if (b.Name == "bSetStartOndata")
                {
                    if (b.Enabled)
                    {
                        b.IconColor = globals.green_start_button_mouse_down;
                    }
                }
                else if (b.Name == "bStartStopReduced")
                {
                    if (b.IconChar == IconChar.Stop)
                    {
                        b.IconColor = globals.color_error_mouse_down;
                    }
                    else
                    {
                        b.IconColor = globals.green_start_button_mouse_down;
                    }
                }
                else if (b.Name == "bPausePlayRefresh")
                {
                    // The CirclePlay icon gets the green family of colours; any other icon on this
                    // button uses orange while pressed.
                    if (b.IconChar == IconChar.CirclePlay)
                    {
                        b.IconColor = globals.green_start_button_mouse_down;
                    }
                    else
                    {
                        b.IconColor = globals.ralmetec_highlight_orange_color;
                    }
                }
                else if (b.Name == "bBestLap")
                {
                    b.IconColor = globals.green_start_button_mouse_down;
                }
                else
                {
                    // Any other icon button falls back to the orange highlight while pressed.
                    b.IconColor = globals.ralmetec_highlight_orange_color;
                }
            }
        }
        /// <summary>
        /// Restores the resting colours, using the same mapping as MouseLeave, so releasing the
        /// mouse undoes the pressed colour.
        /// </summary>
        private void bBottom_MouseUp(object sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                if (b.Name == "bSetStartOndata")
                {
                    if (b.Enabled)
                    {
                        b.IconColor = globals.green_start_button;
                    }
                }
                else if (b.Name == "bStartStopReduced")
                {
                    if (b.IconChar == IconChar.Stop)
                    {
                        b.IconColor = globals.color_error;
                    }
                    else
                    {
                        b.IconColor = globals.green_start_button;
                    }
                }
                else if (b.Name == "bPausePlayRefresh")
                {
                    if (b.IconChar == IconChar.CirclePlay)
                    {
                        b.IconColor = globals.green_start_button;
                    }
                    else
                    {
                        b.IconColor = Color.WhiteSmoke;
                    }
                }
                else if (b.Name == "bBestLap")
                {
                    b.IconColor = globals.green_start_button;
                }
                else
                {
                    b.IconColor = Color.WhiteSmoke;
                }                
            }
        }
        /// <summary>
        /// Applies the lighter hover shades, using the same name and icon tests as the press
        /// handler.
        /// </summary>
        private void bBottom_MouseHover(object sender, EventArgs e)
        {
            FontAwesome.Sharp.IconButton b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                if (b.Name == "bSetStartOndata")
                {
                    if (b.Enabled)
                    {
                        b.IconColor = globals.green_start_button_mouse_over;
                    }
                }
                else if (b.Name == "bStartStopReduced")
                {
                    if (b.IconChar == IconChar.Stop)
                    {
                        b.IconColor = globals.color_error_highlight;
                    }
                    else
                    {
                        b.IconColor = globals.green_start_button_mouse_over;
                    }
                }
                else if (b.Name == "bPausePlayRefresh")
                {
                    if (b.IconChar == IconChar.CirclePlay)
                    {
                        b.IconColor = globals.green_start_button_mouse_over;
                    }
                    else
                    {
                        b.IconColor = globals.ralmetec_orange_light_color;
                    }
                }
                else if (b.Name == "bBestLap")
                {
                    b.IconColor = globals.green_start_button_mouse_over;
                }
                else
                {
                    b.IconColor = globals.ralmetec_orange_light_color;
                }                
            }
        }
        /// <summary>
        /// Restores the resting colours once the pointer leaves, including WhiteSmoke for buttons
        /// with no special case.
        /// </summary>
        private void bBottom_MouseLeave(object sender, EventArgs e)
        {
            FontAwesome.Sharp.IconButton b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                if (b.Name == "bSetStartOndata")
                {
                    if (b.Enabled)
                    {
                        b.IconColor = globals.green_start_button;
                    }
                }
                else if (b.Name == "bStartStopReduced")
                {
                    if (b.IconChar == IconChar.Stop)
                    {
                        b.IconColor = globals.color_error;
                    }
                    else
                    {
                        b.IconColor = globals.green_start_button;
                    }
                }
                else if (b.Name == "bPausePlayRefresh")
                {
                    if (b.IconChar == IconChar.CirclePlay)
                    {
                        b.IconColor = globals.green_start_button;
                    }
                    else
                    {
                        b.IconColor = Color.WhiteSmoke;
                    }
                }
                else if (b.Name == "bBestLap")
                {
                    b.IconColor = globals.green_start_button;
                }
                else
                {
                    b.IconColor = Color.WhiteSmoke;
                }                
            }
        }
        /// <summary>
        /// Keeps a single entries window. A new one is created only when none exists or the old one
        /// was disposed, and its closing triggers a reload of the grid.
        /// </summary>
        private void bOpenIscritti_Click(object sender, EventArgs e)
        {
            if (childForm == null || childForm.IsDisposed)
            {
                childForm = new form_iscrizioni(GARA);
                childForm.FormClosing += Isc_FormClosing;
                childForm.Show(this);
            }
            else
            {
                childForm.BringToFront();
            }
        }
        /// <summary>
        /// Reloads the entries from the database so changes made in the entries window appear in
        /// the grid. Invoke starts the reload on the grid's UI thread.
        /// </summary>
        private async void Isc_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.dgRisultati.Invoke(new Action(() =>
            {
                FillDataset(true);
            }));            
        }
        private void bOpenRilevazioni_Click(object sender, EventArgs e)
        {
            // A new detections window is created on every click. It receives the race and the
            // form's current entry, intermediate, detection and route lists.
            race_detections_list frm_detections = new race_detections_list(GARA, bIscrizioni, bIntermedi, bRilevazioni, bRilevazioniIntermedi, bPercorsi, 0, 0);

            // Closing the detections window runs Frm_detections_FormClosing on this form.
            frm_detections.FormClosing += Frm_detections_FormClosing;
            frm_detections.Show(this);

        }
    }
}
