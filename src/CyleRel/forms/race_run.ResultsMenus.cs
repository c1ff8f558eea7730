/*
 * Handles the race form's results and detections grids, their context menus and the ranking
 * toolbar. Edits to course and wave cells reload the wave combo's choices and store a wave reset.
 * Status, gun start and recalculation actions change the matching entrants in bIscrizioni and in
 * the iscrizioni table, then call FillDataset to redraw the grid. The detail windows receive the
 * form's binding lists; when one closes with UpdateList set, the detection lists are reloaded from
 * the database and the detections grid is rebound. Toolbar buttons sort and rank the standings,
 * compute gaps and points, and switch flag_is_realtime_refresh on and off.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.Properties;
using Npgsql;
using RestSharp;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.DataGrid.Interactivity;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.GridCommon.ScrollAxis;
using Syncfusion.WinForms.Input;
using Syncfusion.WinForms.ListView;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Text.Json;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Tab;
using static CyleRel.classes.db_ralmetec;


namespace CyleRel.forms
{
    public partial class race_run : Form
    {
        /// <summary>
        /// Runs after a results cell is committed. The grid's row index is first mapped to a record
        /// index, because View.Records is read by record position. A negative index or a missing
        /// record ends the handler with nothing changed.
        /// </summary>
        private async void DgRisultati_CurrentCellValidated(object sender, Syncfusion.WinForms.DataGrid.Events.CurrentCellValidatedEventArgs e)
        {
            int recordIndex = DataGridIndexResolver.ResolveToRecordIndex(dgRisultati.TableControl, dgRisultati.CurrentCell.RowIndex);
            if (recordIndex < 0)
                return;


            var recordEntry = dgRisultati.View.Records.GetItemAt(recordIndex);
            if (recordEntry == null) return;


           if (e.Column.MappingName == "id_percorso")
            {
                // The committed course id serves as the filter value for the course's waves and is
                // compared with e.OldValue to decide whether the wave is reset.
                object selectedValue = e.NewValue;
                                
                
                List<FilterCondition> filterdev = new List<FilterCondition>
                    {
                        new FilterCondition("id_gara", "=", GARA.id),
                        new FilterCondition("id_percorso", "=", selectedValue)
                    };
                // The course's waves go to the combo only; bOndate keeps every wave of the race,
                // which the detections and the wave start read.
                var ondatePercorso = await SelectRecordsAsyncMultiWhere<ondate>("public.ondate", filterdev);

                // The DataSource is set on the whole wave column, so the dropdown lists only the
                // waves of the course just chosen.
                var comboBoxColumn = dgRisultati.Columns["n_ondata"] as Syncfusion.WinForms.DataGrid.GridComboBoxColumn;
                
                
                // The combo shows waves sorted by wave number.
                var ordinata = new BindingList<ondate>(ondatePercorso.OrderBy(o => o.num_ondata).ToList());
                comboBoxColumn.DataSource = ordinata;

                // The row's own prior course comes from the edit arguments. A course that differs
                // from it resets the wave.
                if (!object.Equals(selectedValue, e.OldValue))
                {
                    // The wave is set to 0 in memory and in the database, with "Numeric" as the
                    // value type, before FillDataset(false) redraws. For example, moving an
                    // entrant from course 3 to course 5 clears its wave. Re-committing course 3 on
                    // a row that already had course 3 leaves the wave as it was.
                    var myRecord = recordEntry as iscrizioni;
                    if (myRecord != null)
                    {
                        myRecord.n_ondata = 0;
                        await UpdateRecordAsync("public.iscrizioni", myRecord.id, "n_ondata", 0, "Numeric");
                        FillDataset(false);
                    }                        
                }                     

                // Stored after the reset check as the last course seen by this handler.
                previousValue = selectedValue;
            }

           // The wave combo is reloaded only when the committed wave value is null. It then gets
           // the waves of the row's current course, taken from e.RowData. The list is not sorted
           // here, unlike in the course branch.
           if (e.Column.MappingName == "n_ondata")
            {
                iscrizioni isc = e.RowData as iscrizioni;
                object selectedValue = e.NewValue;
                if (selectedValue == null)
                {
                    List<FilterCondition> filterdev = new List<FilterCondition>
                    {
                        new FilterCondition("id_gara", "=", GARA.id),
                        new FilterCondition("id_percorso", "=", isc.id_percorso)
                    };
                    var comboBoxColumn = dgRisultati.Columns["n_ondata"] as Syncfusion.WinForms.DataGrid.GridComboBoxColumn;
                    comboBoxColumn.DataSource = await SelectRecordsAsyncMultiWhere<ondate>("public.ondate", filterdev);
                }
            }
          

        }

        /// <summary>
        /// Subscribed to bRilevazioni.ListChanged. Only added items cause any action; deletions and
        /// item changes are ignored. The grid calls run through SafeInvoke.
        /// </summary>
        private void BRilevazioni_ListChanged(object sender, ListChangedEventArgs e)
        {            
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                int lastIndex = e.NewIndex;

                SafeInvoke(() =>
                {
                    dgDetections.TableControl.ScrollRows.ScrollInView(e.NewIndex);
                    // The grid row is the list index plus one, which skips the header row. For
                    // example, a read added at NewIndex 2 becomes the current cell at grid row 3,
                    // and that row is scrolled into view.
                    dgDetections.MoveToCurrentCell(new RowColumnIndex(lastIndex + 1, 0));
                    dgDetections.TableControl.ScrollRows.ScrollInView(lastIndex + 1);
                });
            }
        }

        /// <summary>
        /// Cancels the detections context menu when the clicked read already has an athlete
        /// (id_atleta is not 0). As a result, the add-participant entry is offered only for
        /// unassigned reads. If the lookup fails, the error is logged and the menu opens.
        /// </summary>
        private void DgDetections_ContextMenuOpening(object sender, Syncfusion.WinForms.DataGrid.Events.ContextMenuOpeningEventArgs e)
        {
            try
            {
                var selectedRecord = SelectionHelper.GetRecordAtRowIndex(dgDetections, e.RowIndex) as rilevazioni;
                if (selectedRecord.id_atleta != 0)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception err)
            {
                globals.log.Error("open context menu add user: " + err.Message);
            }           
        }

        /// <summary>
        /// Opens user_add as a modal dialog for the selected read. A codice_chip shorter than 20
        /// characters is passed as the card id, and a longer one as the chip id. For example, a
        /// 12-character code fills card_id and leaves chip_id empty. Add_FormClosing picks up the
        /// result when the dialog closes.
        /// </summary>
        private void OnAddPartecipantiClick(object sender, EventArgs e)
        {
            if (dgDetections.SelectedItems.Count > 0)
            {
                try
                {
                    rilevazioni ril = dgDetections.SelectedItem as rilevazioni;
                    string card_id = "";
                    string chip_id = "";
                    if (ril.codice_chip.Length < 20)
                    {
                        card_id = ril.codice_chip;
                    }
                    else
                    {
                        chip_id = ril.codice_chip;
                    }

                    user_add frm_user_add = new user_add(true, GARA, chip_id, card_id);
                    frm_user_add.FormClosing += Add_FormClosing;
                    frm_user_add.ShowDialog();
                }
                catch (Exception err)
                {
                    globals.log.Error("race OnAddPartecipanteClick: " + err.Message);
                }
            }
        }

        /// <summary>
        /// When the add dialog closes with update_on_close set, each new entrant gets the gun_start
        /// of its course from bPercorsi, if that course is found. The entrant is then added to
        /// bIscrizioni. After the loop, RicalcolaRilevazioniAdd reprocesses the reads with the new
        /// entrants. A failed course lookup is swallowed, and the entrant is still added.
        /// </summary>
        private async void Add_FormClosing(object sender, FormClosingEventArgs e)
        {
            user_add? ricalcola = (user_add?)sender;
            
            if (ricalcola != null)
            {
                if (ricalcola.update_on_close == true)
                {
                    foreach (var item in ricalcola.nuovi_iscritti)
                    {
                        try
                        {
                            var p = bPercorsi.FirstOrDefault(o => o.id == item.id_percorso);
                            if (p != null)
                            {
                                item.gun_start = p.gun_start;
                            }
                        }
                        catch { }
                        
                        bIscrizioni.Add(item);                        
                    }
                    await RicalcolaRilevazioniAdd(ricalcola.nuovi_iscritti);
                }
            }
        }

        /// <summary>
        /// Asks whether to assign the chip of the selected read to the entrant chosen in the
        /// toolbar combo. The message is filled with the read's chip code and the entrant's
        /// NomeCognome. Any error, including having no selection, is written to the console.
        /// </summary>
        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                iscrizioni? scelto = (iscrizioni)toolstripCmbIscritti.ComboBox.SelectedItem;
                rilevazioni? ril = (rilevazioni)dgDetections.SelectedItem;
                Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                var msg = Syncfusion.Windows.Forms.MessageBoxAdv.Show(
                    string.Format(resource.msg_assegna_chip, ril.codice_chip, scelto.NomeCognome),
                    resource.int_assegna_chip, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msg == DialogResult.Yes)
                {
                    System.Diagnostics.Debug.WriteLine(scelto); 
                }
            }
            catch (Exception err)
            { Console.WriteLine(err.Message); }
        }

        /// <summary>
        /// Shows or hides the status items according to the single selected entrant's stato_gara.
        /// States "0" and "1" show all three items. State "2" hides dsq, "3" hides dnf and "4"
        /// hides dns, so the status the entrant already has is not offered again. Any other value
        /// keeps the previous visibility. With several entrants selected, all three status items
        /// are shown and both detail items are hidden, because those need one entrant.
        /// </summary>
        private void contextmenu_rilevazioni_Opening(object sender, CancelEventArgs e)
        {
            if (dgRisultati.SelectedItems.Count > 0)
            {
                try
                {
                    if (dgRisultati.SelectedItems.Count() == 1)
                    {
                        iscrizioni i = dgRisultati.SelectedItem as iscrizioni;
                        if (i.stato_gara == "0" || i.stato_gara == "1")
                        {
                            dsq.Visible = true;
                            dnf.Visible = true;
                            dns.Visible = true;
                        }
                        else if (i.stato_gara == "2")
                        {
                            dsq.Visible = false;
                            dnf.Visible = true;
                            dns.Visible = true;
                        }
                        else if (i.stato_gara == "3")
                        {
                            dsq.Visible = true;
                            dnf.Visible = false;
                            dns.Visible = true;
                        }
                        else if (i.stato_gara == "4")
                        {
                            dsq.Visible = true;
                            dnf.Visible = true;
                            dns.Visible = false;
                        }
                        dettaglio_intermedi.Visible = true;
                        dettagli_giri.Visible = true;
                    }
                    else
                    {
                        dsq.Visible = true;
                        dnf.Visible = true;
                        dns.Visible = true;
                        dettaglio_intermedi.Visible = false;
                        dettagli_giri.Visible = false;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens race_detections_list without blocking the form, for the selected entrant. It
        /// passes the form's shared lists and 0 as the view selector; dettaglio_intermedi_Click
        /// passes 1 and dettaglioPuntiDiControlloToolStripMenuItem_Click passes 2.
        /// Frm_detections_FormClosing refreshes the data afterwards.
        /// </summary>
        private void dettagli_giri_Click(object sender, EventArgs e)
        {
            if (dgRisultati.SelectedItems.Count > 0)
            {
                try
                {
                    iscrizioni i = dgRisultati.SelectedItem as iscrizioni;
                    race_detections_list frm_detections = new race_detections_list(
                        GARA,
                        bIscrizioni,
                        bIntermedi,
                        bRilevazioni,
                        bRilevazioniIntermedi,
                        bPercorsi,
                        0,
                        i.id);
                    frm_detections.FormClosing += Frm_detections_FormClosing;
                    frm_detections.Show();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs only when the closing window reports UpdateList. The three detection lists are
        /// reloaded for the race, ordered by orario_rilevazione ascending, and each replaces the
        /// field that held the previous list. The redraw and the rebinding are marshalled onto
        /// dgRisultati's thread with Invoke. Errors are logged.
        /// </summary>
        private async void Frm_detections_FormClosing(object sender, FormClosingEventArgs e)
        {            
            try
            {
                race_detections_list? update = (race_detections_list?)sender;

                if (update != null)
                {
                    if (update.UpdateList == true)
                    {
                        bRilevazioni = await SelectRecordsAsync<rilevazioni>("public.rilevazioni", "id_gara", GARA.id, true, "orario_rilevazione", "ASC");
                        bRilevazioniIntermedi = await SelectRecordsAsync<rilevazioni_intermedi>("public.rilevazioni_intermedi", "id_gara", GARA.id, true, "orario_rilevazione", "ASC");
                        bRilevazioniControlli = await SelectRecordsAsync<rilevazioni_controlli>("public.rilevazioni_controlli", "id_gara", GARA.id, true, "orario_rilevazione", "ASC");
                        
                        dgRisultati.Invoke(new Action(() =>
                        {
                            FillDataset(false);
                        }));

                        dgRisultati.Invoke(new Action(() =>
                        {
                            // The panel shows the reloaded list, where new reads are added from now on.
                            dgDetections.DataSource = bRilevazioni;
                            // The handler must be attached to the new list object. Reads added to
                            // the replaced list no longer scroll the grid.
                            bRilevazioni.ListChanged += BRilevazioni_ListChanged;
                            FillDatasetRilevazioni();
                        }));
                    }
                }
            }
            catch(Exception ex) 
            {
                globals.log.Error("detection window close: " + ex.Message);
            }
        }

        /// <summary>
        /// Same as dettagli_giri_Click, but passes 1 as the view selector.
        /// </summary>
        private void dettaglio_intermedi_Click(object sender, EventArgs e)
        {
            if (dgRisultati.SelectedItems.Count > 0)
            {
                try
                {
                    iscrizioni i = dgRisultati.SelectedItem as iscrizioni;
                    race_detections_list frm_detections = new race_detections_list(
                        GARA,
                        bIscrizioni,
                        bIntermedi,
                        bRilevazioni,
                        bRilevazioniIntermedi,
                        bPercorsi,
                        1,
                        i.id);
                    frm_detections.FormClosing += Frm_detections_FormClosing;
                    frm_detections.Show();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same as dettagli_giri_Click, but passes 2 as the view selector.
        /// </summary>
        private void dettaglioPuntiDiControlloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgRisultati.SelectedItems.Count > 0)
            {
                try
                {
                    iscrizioni i = dgRisultati.SelectedItem as iscrizioni;
                    race_detections_list frm_detections = new race_detections_list(
                        GARA,
                        bIscrizioni,
                        bIntermedi,
                        bRilevazioni,
                        bRilevazioniIntermedi,
                        bPercorsi,
                        2,
                        i.id);
                    frm_detections.FormClosing += Frm_detections_FormClosing;
                    frm_detections.Show();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets stato_gara to "2" for each selected entrant. The change goes to the entrant with
        /// the same id in bIscrizioni and to the database. Updates are awaited one after another; a
        /// failure stops the loop silently and keeps the rows already written.
        /// </summary>
        private async void dsq_Click(object sender, EventArgs e)
        {
            if (dgRisultati.SelectedItems.Count > 0)
            {
                try
                {
                    foreach(var item in  dgRisultati.SelectedItems)
                    {
                        iscrizioni isc = item as iscrizioni;
                        var i = bIscrizioni.FirstOrDefault(i => i.id == isc.id);
                        if (i != null)
                        {
                            i.stato_gara = "2";
                        }
                        await UpdateRecordAsync("public.iscrizioni", isc.id, "stato_gara", "2", "TextBox");
                        
                    }
                    dgRisultati.Invoke(new Action(() => {
                        FillDataset(false);
                    }));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same flow as dsq_Click, with stato_gara "3".
        /// </summary>
        private async void dnf_Click(object sender, EventArgs e)
        {
            if (dgRisultati.SelectedItems.Count > 0)
            {
                try
                {
                    foreach (var item in dgRisultati.SelectedItems)
                    {
                        iscrizioni isc = item as iscrizioni;
                        var i = bIscrizioni.FirstOrDefault(i => i.id == isc.id);
                        if (i != null)
                        {
                            i.stato_gara = "3";
                        }
                        await UpdateRecordAsync("public.iscrizioni", isc.id, "stato_gara", "3", "TextBox");
                        
                    }
                    dgRisultati.Invoke(new Action(() => {
                        FillDataset(false);
                    }));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same flow as dsq_Click, with stato_gara "4".
        /// </summary>
        private async void dns_Click(object sender, EventArgs e)
        {
            if (dgRisultati.SelectedItems.Count > 0)
            {
                try
                {
                    foreach (var item in dgRisultati.SelectedItems)
                    {
                        iscrizioni isc = item as iscrizioni;
                        var i = bIscrizioni.FirstOrDefault(i => i.id == isc.id);
                        if (i != null)
                        {
                            i.stato_gara = "4";
                        }
                        await UpdateRecordAsync("public.iscrizioni", isc.id, "stato_gara", "4", "TextBox");
                    }
                    
                    dgRisultati.Invoke(new Action(() => {
                        FillDataset(false); }));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Collects the ids of the selected entrants and recalculates times only for the matching
        /// objects in bIscrizioni. Those objects keep bIscrizioni's order, not the order of
        /// selection. Failures are logged.
        /// </summary>
        private async void ricalcolo_tot_Click(object sender, EventArgs e)
        {
            if (dgRisultati.SelectedItems.Count > 0)
            {
                try
                {      
                    
                    var id_selezionati = new List<int> { };

                    // Itera sugli item selezionati
                    foreach (var item in dgRisultati.SelectedItems)
                    {
                        if (item is iscrizioni oggetto)
                        {
                            id_selezionati.Add(oggetto.id);
                        }
                    }

                    var lst_update= bIscrizioni
                        .Where(o => id_selezionati
                        .Contains(o.id)).ToList();

                    await ricalcolo_tempi_medie(lst_update);   

                    dgRisultati.Invoke(new Action(() => { 
                        FillDataset(false);
                        }));



                }
                catch (Exception ex)
                {
                    globals.log.Error("ricalcolo_tot_Click: " + ex.Message);
                }
                
            }
        }

        /// <summary>
        /// After a Yes in the confirmation dialog, recalculates times for every entrant, using a
        /// copy of bIscrizioni as a list. It then redraws with FillDataset(true), unlike the
        /// per-selection actions, which pass false.
        /// </summary>
        private async void bRicalcolaTempi_Click(object sender, EventArgs e)
        {
            try
            {
                var msg = MessageBox.Show(resource.msg_ricalcolo_classifica,
                resource.int_ricalcolo_classifica, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msg == DialogResult.Yes)
                {
                    await ricalcolo_tempi_medie(bIscrizioni.ToList());
                    dgRisultati.Invoke(new Action(() => { 
                        FillDataset(true);
                        }));
                }
                
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Sorts first, so that positions are computed on the sorted order. Gaps are then computed
        /// with the selected ordering index. When config.json_auto_save_file is set, the JSON is
        /// exported in the background to config.json_file_path.
        /// </summary>
        private void bSortCalcolaClassifica_Click(object sender, EventArgs e)
        {
            SortBindingListClassifica();

            CalculatePositions();
            
            globals.CalcolaTuttiDistacchi(bIscrizioni, cmbOrdinamentoClassifica.SelectedIndex, config);

            if (config.json_auto_save_file) ExportJsonInBackground(true, config.json_file_path);
        }

        private async void bCalcolaPunteggi_Click(object sender, EventArgs e)
        {
            await globals.CalcolaPunteggi(bIscrizioni, config);
        }

        /// <summary>
        /// Each click flips flag_is_realtime_refresh. While refresh is paused, the button shows a
        /// play icon, the tooltip describes resuming and warningNoRefresh is visible. Resuming
        /// restores the pause icon and hides the warning.
        /// </summary>
        private void bPausePlayRefresh_Click(object sender, EventArgs e)
        {
            if(flag_is_realtime_refresh == true)
            {
                bPausePlayRefresh.IconChar = IconChar.CirclePlay;
                bPausePlayRefresh.IconColor = globals.color_ok_highlight;
                flag_is_realtime_refresh = false;
                toolTip1.SetToolTip(bPausePlayRefresh, resource.play_aggiornamento_automatico);
                warningNoRefresh.Visible = true;
            }
            else
            {
                bPausePlayRefresh.IconChar = IconChar.CirclePause;
                bPausePlayRefresh.IconColor = Color.WhiteSmoke;
                flag_is_realtime_refresh = true;                
                toolTip1.SetToolTip(bPausePlayRefresh, resource.pausa_aggiornamento_automatico);
                warningNoRefresh.Visible = false;
            }
        }

        /// <summary>
        /// Copies each selected entrant's gun_start into real_time_start and stores it in the
        /// database one entrant at a time. Times are then recalculated for those entrants only, and
        /// the grid is redrawn.
        /// </summary>
        private async void assegnaGunStartARealTime_Click(object sender, EventArgs e)
        {
            if (dgRisultati.SelectedItems.Count > 0)
            {
                try
                {
                    var id_selezionati = new List<int> { };

                    // Itera sugli item selezionati
                    foreach (var item in dgRisultati.SelectedItems)
                    {
                        if (item is iscrizioni oggetto)
                        {
                            id_selezionati.Add(oggetto.id);
                            
                            var i = bIscrizioni
                            .FirstOrDefault(o => o.id == oggetto.id);
                            
                            //calcola real_time_start
                            if (i != null)
                            {
                                i.real_time_start = i.gun_start;
                                await UpdateRecordAsync("public.iscrizioni",
                                                            i.id,
                                                            "real_time_start",
                                                            i.real_time_start,
                                                            "DateTime");
                            }
                        }
                    }

                    var lst_update = bIscrizioni
                        .Where(o => id_selezionati
                        .Contains(o.id)).ToList();

                    await ricalcolo_tempi_medie(lst_update);

                    dgRisultati.Invoke(new Action(() => {
                        FillDataset(false);
                    }));

                }
                catch (Exception ex)
                {
                    globals.log.Error("assegna_rt_gun_start: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets gun_start for each selected entrant. The course's gun start is used unless a wave
        /// matches. For example, an entrant on course 5, wave 2 takes start_time_ondate from the
        /// wave with id_percorso 5 and num_ondata 2, in place of course 5's time. A null start
        /// leaves that entrant unchanged. Afterwards, times are recalculated for the selection and
        /// the grid is redrawn.
        /// </summary>
        private async void assegnaOrarioGunstartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgRisultati.SelectedItems.Count > 0)
            {
                try
                {

                    var id_selezionati = new List<int> { };

                    // Itera sugli item selezionati
                    foreach (var item in dgRisultati.SelectedItems)
                    {
                        if (item is iscrizioni oggetto)
                        {
                            id_selezionati.Add(oggetto.id);

                            var i = bIscrizioni.FirstOrDefault(o => o.id == oggetto.id);
                            var p = bPercorsi.FirstOrDefault(o => o.id == i.id_percorso);
                            DateTime? gunstart = DateTime.MinValue;
                            if (p != null)
                            {
                                gunstart = p.gun_start;
                            }

                            // bOndate holds every wave of the race, so the wave is matched on the
                            // entrant's own course as well as on its number.
                            if (bOndate.Count > 0)
                            {
                                var ond = bOndate.FirstOrDefault(on => on.id_percorso == i.id_percorso && on.num_ondata == i.n_ondata);
                                if (ond != null)
                                {
                                    gunstart = ond.start_time_ondate;
                                }
                            }

                            // The database update is skipped when no entrant matched or when the
                            // start chosen is null, for example a course with no gun_start and no
                            // matching wave.
                            if (i != null && gunstart.HasValue )
                            {
                                i.gun_start = gunstart;
                                await UpdateRecordAsync("public.iscrizioni",
                                                            i.id,
                                                            "gun_start",
                                                            gunstart,
                                                            "DateTime");
                                
                            }
                        }
                    }
                    
                    var lst_update = bIscrizioni
                        .Where(o => id_selezionati
                        .Contains(o.id)).ToList();

                    await ricalcolo_tempi_medie(lst_update);

                    dgRisultati.Invoke(new Action(() => {
                        FillDataset(false);
                    }));

                }
                catch (Exception ex)
                {
                    globals.log.Error("assegna_gun_start: " + ex.Message);
                }
            }
        }
    }
}
