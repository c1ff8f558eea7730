/*
 * Handles events on the race-run form. It opens the detections and device windows, starts and
 * stops courses (percorsi) and waves (ondate), edits their gun-start times, updates the results
 * and detections grids when their selection or filters change, and tears everything down on close.
 * Each start time is written through UpdateRecordAsync or UpdateRecordsMultiWhereAsync to the
 * percorsi, ondate and iscrizioni tables, then copied onto the in-memory lists bIscrizioni and
 * bOndate so the grids agree without a reload. race_running, dic_status_percorsi (course id to
 * started flag) and spunta_running are shared by all handlers. A selected course id of 0 makes
 * start/stop act on every course and disables start-time editing.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using System.Diagnostics;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using Syncfusion.WinForms.Controls;
using SuperSimpleTcp;
using System.ComponentModel;
using FontAwesome.Sharp;
using System.Data;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.PdfViewer;
using QuestPDF.Fluent;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing.Printing;
using CyleRel.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyleRel.forms
{
    partial class race_run
    {
        /// <summary>
        /// A new detections window is created on every click, unlike the device window in
        /// bBox_Click. It receives the race and the shared in-memory lists.
        /// </summary>
        private void bOpenIntermedi_Click(object sender, EventArgs e)
        {
          
            race_detections_list frm_detections = new(GARA, bIscrizioni, bIntermedi, bRilevazioni, bRilevazioniIntermedi, bPercorsi);
            frm_detections.FormClosing += Frm_detections_FormClosing;
            // Passing this as owner keeps the window above the race form and closes it together
            // with the race form.
            frm_detections.Show(this);
        }

        /// <summary>
        /// bDeselectAll_Click clears filters as well as the selection, so any filter change makes
        /// the button useful even when no row is selected.
        /// </summary>
        private void dgRisultati_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            bDeselectAll.Visible = true;
        }

        private void dgRisultati_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With three rows selected, txtNSelected shows "3". Once the selection is empty, the
            // button is hidden even if a filter is still active.
            if (dgRisultati.SelectedItems.Count != 0)
            {
                bDeselectAll.Visible = true;
                lblSelezionati.Visible = true;
                txtNSelected.Text = dgRisultati.SelectedItems.Count.ToString();
                txtNSelected.Visible = true;

            }
               
            else
            {
                bDeselectAll.Visible = false;
                lblSelezionati.Visible = false;
                txtNSelected.Visible = false;
            }
              

            
        }

        /// <summary>
        /// The counter widgets are reset here directly, so the form does not depend on
        /// ClearSelection raising SelectionChanged.
        /// </summary>
        private void bDeselectAll_Click(object sender, EventArgs e)
        {
            dgRisultati.ClearSelection();
            dgRisultati.ClearFilters();

            lblSelezionati.Visible = false;
            txtNSelected.Text = "0";
            txtNSelected.Visible = false;
            bDeselectAll.Visible = false;
        }

        /// <summary>
        /// The detections grid has no selection counter, so only its button needs hiding.
        /// </summary>
        private void bDeselectAllRilevazioni_Click(object sender, EventArgs e)
        {
            dgDetections.ClearSelection();
            dgDetections.ClearFilters();

            bDeselectAllRilevazioni.Visible = false;
        }
        /// <summary>
        /// At most one device window exists at a time; it shares _impinjManager with this form.
        /// </summary>
        private void bBox_Click(object sender, EventArgs e)
        {
            // A modeless form that has been closed is disposed, so the IsDisposed check lets a
            // later click build a fresh window instead of reusing a dead one.
            if (childFormDev == null || childFormDev.IsDisposed)
            {
                childFormDev = new(GARA, _impinjManager);
                childFormDev.FormClosing += Device_race_FormClosing;

                childFormDev.Show(this);
                BoxFormIsOpen = true;
            }
            else
            {
                childFormDev.WindowState = FormWindowState.Normal;
                childFormDev.BringToFront();
            }
        }
        /// <summary>
        /// childFormDev is not nulled here; bBox_Click detects the closed window through
        /// IsDisposed.
        /// </summary>
        private void Device_race_FormClosing(object sender, FormClosingEventArgs e)
        {
            globals.flag_update_device_status = true;
            BoxFormIsOpen = false;
        }

        /// <summary>
        /// Only a close started by the user asks for confirmation and runs the teardown. The
        /// teardown steps run in order: clear race_running, stop RF devices, detach and close
        /// websockets, cancel both token sources, disconnect TCP clients, then release the Impinj
        /// manager. Because the handler is async void, the close goes ahead once it reaches its
        /// first await, so the later steps run while the form is already closing.
        /// </summary>
        private async void race_run_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show(Properties.resource.frm_main_close_msg,
                                                                           Properties.resource.frm_main_close_int,
                                                                           MessageBoxButtons.YesNo,
                                                                           MessageBoxIcon.Question);

                // e.Cancel is set before any await, so declining still keeps the form open.
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    // This is cleared first so that handlers gated on race_running, such as
                    // toggleConnect and the course start-time picker, stop acting during teardown.
                    race_running = false;
                    try
                    {
                        // Exceptions are ignored so the remaining teardown steps still run.
                        StartStopRfDevices(false);
                    }
                    catch { }

                    // Every enabled websocket device is unsubscribed before its socket is closed,
                    // so no more data events reach this form.
                    foreach (var ws in CyleRel.classes.globals.ws_enabled_dev_list)
                    {
                        try
                        {
                            ws.Value.dataReceivedEvent -= Ws_dataReceivedEvent;

                            Debug.WriteLine("close ws");
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex.ToString());
                        }
                        try
                        {
                            // Each close is wrapped on its own, so a failing socket does not stop
                            // the others from closing.
                            await ws.Value.websocket.CloseAsync(System.Net.WebSockets.WebSocketCloseStatus.NormalClosure, "none", CancellationToken.None);
                        }
                        catch (Exception ex)
                        {

                        }

                    }
                    // Both token sources are checked for null because either may not exist when
                    // the form closes.
                    if (cancellationTokenSource != null)
                    { 
                        cancellationTokenSource.Cancel();
                    }
                    
                    if (cancellationTokenLive != null)
                    {
                        cancellationTokenLive.Cancel();
                    }
                    

                    try
                    {
                        await simple_tcp_client_local.DisconnectAllClients();
                    }
                    catch (Exception exTcp)
                    {
                        globals.log.Error("close tcp form_close race: " + exTcp.ToString());
                    }

                    try
                    {
                        // The steps run in this order. An exception in any of them skips the later
                        // ones and is only logged.
                        _impinjManager.StopConnectionMonitoring();
                        _impinjManager.DisposeConnectionMonitoring();
                        _impinjManager.DisconnectAll();
                        _impinjManager = null;
                    }
                    catch (Exception ex)
                    {
                        globals.log.Error("Error disconnecting Impinj readers race close: " + ex.Message);
                    }
                }
            }
        }




        /// <summary>
        /// Turning spunta on needs confirmation, but turning it off does not. The icon and
        /// picSpuntaAttiva always mirror spunta_running.
        /// </summary>
        private void bStartStopSpunta_Click(object sender, EventArgs e)
        {
            // The style is set before Show so the confirmation dialog uses the Metro look.
            MessageBoxAdv.MessageBoxStyle = MessageBoxAdv.Style.Metro;
            if (spunta_running == false)
            {

                if (MessageBoxAdv.Show(Properties.resource.msg_abilita_spunta, Properties.resource.int_abilita_spunta, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    spunta_running = true;
                    bStartStopSpunta.IconChar = IconChar.SquareCheck;
                    picSpuntaAttiva.Visible = true;
                }
            }
            else
            {
                spunta_running = false;
                bStartStopSpunta.IconChar = IconChar.Square;
                picSpuntaAttiva.Visible = false;

            }
        }


        /// <summary>
        /// An edited course start is saved only when the race is running, a real course (id not 0)
        /// is selected and that course is already started. Any exception is absorbed by the empty
        /// catch.
        /// </summary>
        private async void dateTimeStartPercorso_ValueChanged(object sender, EventArgs e)
        {
            if (race_running)
            {
                try
                {
                    percorsi perc = (percorsi)cmbPercorsi.SelectedItem;
                    if (perc != null)
                    {
                        if (perc.id != 0)
                        {
                            if (dic_status_percorsi[perc.id])
                            {
                                await UpdateRecordAsync("public.percorsi", perc.id, "gun_start", dateTimeStartPercorso.Value, "DateTime");
                                // bPercorsi is reloaded so the in-memory courses carry the new
                                // gun_start.
                                bPercorsi = await SelectDatasetPercorsi(GARA.id);

                                // Entrants take the course time only when the course has no waves.
                                // For a course with waves, gun_start comes from the wave handlers
                                // below.
                                if (bOndate.Any(o => o.id_percorso == perc.id) == false)
                                {
                                    var column_fields_iscrizioni = new Dictionary<string, object>
                                    {
                                        { "gun_start", dateTimeStartPercorso.Value },
                                    };

                                    //partenze solo iscritti
                                    var where_fields_iscrizioni = new Dictionary<string, object>
                                    {
                                        { "id_gara", GARA.id },  // ID GARA
                                        { "id_percorso", perc.id },
                                    };
                                    await UpdateRecordsMultiWhereAsync("public.iscrizioni", where_fields_iscrizioni, column_fields_iscrizioni);

                                    // The local entries are updated to match the database rows
                                    // just written, so the grid needs no reload.
                                    bIscrizioni.Where(iscrizione => iscrizione.id_gara == GARA.id && iscrizione.id_percorso == perc.id).ToList().ForEach(iscrizione => iscrizione.gun_start = dateTimeStartPercorso.Value);

                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// A wave's start time is saved only once that wave has started (partita); edits to a wave
        /// that has not started are not persisted. Unlike the course handler, this one does not
        /// check race_running.
        /// </summary>
        private async void dateTimeStartOndate_ValueChanged(object sender, EventArgs e)
        {
            percorsi perc = (percorsi)cmbPercorsi.SelectedItem;
            ondate ondata = (ondate)cmbOndate.SelectedItem;
            try
            {
                if (ondata != null)
                {
                    // The combo items come from a separate query in PopulateOndateCmb, so the
                    // matching object in bOndate is looked up by id to read and update local
                    // state.
                    ondate onda = bOndate.FirstOrDefault(o => o.id == ondata.id);
                    if (onda != null && perc != null)
                    {
                        if (perc.id != 0)
                        {
                            // Because partita is still false here until bSetStartOndata_Click
                            // marks it, setting the picker from that method does not write twice.
                            if (onda.partita == true)
                            {
                                try
                                {
                                    var column_fields_ondate = new Dictionary<string, object>
                                    {
                                        { "start_time_ondate", dateTimeStartOndate.Value },
                                    };

                                    // RECORD PRINCIPALI
                                    var where_fields_ondate = new Dictionary<string, object>
                                    {
                                        { "id", onda.id}, // id principale ondata
                                    };
                                    await UpdateRecordsMultiWhereAsync("public.ondate", where_fields_ondate, column_fields_ondate);




                                    // AGGIORNA ORE LOCALI START
                                    bOndate.Where(c => c.id == onda.id).ToList().ForEach(d =>
                                    {
                                        d.start_time_ondate = dateTimeStartOndate.Value;
                                    });
                                    var column_fields_iscrizioni = new Dictionary<string, object>
                                    {
                                        { "gun_start", dateTimeStartOndate.Value },
                                    };

                                    //partenze solo iscritti
                                    var where_fields_iscrizioni = new Dictionary<string, object>
                                    {
                                        { "id_gara", GARA.id },  // ID GARA
                                        { "id_percorso", perc.id },
                                        { "n_ondata", onda.num_ondata }
                                    };



                                    // Only entrants of this race, course and wave number are
                                    // changed. For wave 2 of course 5, rows with id_percorso 5 and
                                    // n_ondata 2 get the new gun_start.
                                    await UpdateRecordsMultiWhereAsync("public.iscrizioni", where_fields_iscrizioni, column_fields_iscrizioni);

                                    bIscrizioni.Where(iscrizione => iscrizione.id_gara == GARA.id && iscrizione.id_percorso == perc.id && iscrizione.n_ondata == onda.num_ondata).ToList().ForEach(iscrizione => iscrizione.gun_start = dateTimeStartOndate.Value);
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// The stored course start is shown, or the current time when SelectOrariStartPercorso
        /// returns DateTime.MinValue (none stored). For course id 0 the picker becomes read-only
        /// and the start button colour is left unchanged.
        /// </summary>
        private async void cmbPercorsi_SelectedIndexChanged(object sender, EventArgs e)
        {
            percorsi perc = (percorsi)cmbPercorsi.SelectedItem;
            DateTime orario_start = await SelectOrariStartPercorso(perc.id);
            if (orario_start != DateTime.MinValue)
            {
                dateTimeStartPercorso.Value = orario_start;
            }
            else
            {
                dateTimeStartPercorso.Value = DateTime.Now;
            }

            if (perc.id != 0)
            {
                // The start/stop button colour reflects whether the selected course is already
                // started.
                buttonStartStopColor(dic_status_percorsi[perc.id]);
                dateTimeStartPercorso.ReadOnly = false;
            }
            else dateTimeStartPercorso.ReadOnly = true;

            // PopulateOndateCmb is async void and is not awaited, so the wave controls refresh
            // after this handler returns.
            PopulateOndateCmb(perc.id);
        }

        /// <summary>
        /// The selected wave is re-read from the database instead of using the combo item, so the
        /// picker and button reflect stored values. With no selection, onda.id throws and the catch
        /// leaves the picker unchanged.
        /// </summary>
        private async void cmbOndate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ondate onda = (ondate)cmbOndate.SelectedItem;
                ondate onda_load = await SelectFirstRecordAsync<ondate>("public.ondate", "id", onda.id, false);
                if (onda_load != null)
                {
                    // A null or MinValue start time means the wave has none, so the picker falls
                    // back to the current time.
                    if (onda_load.start_time_ondate != null && onda_load.start_time_ondate != DateTime.MinValue)
                    {

                        dateTimeStartOndate.Value = (DateTime)onda_load.start_time_ondate;
                    }
                    else
                    {
                        dateTimeStartOndate.Value = DateTime.Now;
                    }
                    // The button state follows the stored partita flag, so a wave that has started
                    // cannot be started again.
                    OndateSetButtonColor(onda_load.partita);

                }
                else
                {
                    dateTimeStartOndate.Value = DateTime.Now;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Loads the waves of the current race and given course. When there are any, they are
        /// sorted by num_ondata and the first is selected; otherwise all wave controls are hidden.
        /// Waves loaded as 3, 1, 2 are listed as 1, 2, 3, with wave 1 selected.
        /// </summary>
        private async void PopulateOndateCmb(int id_percorso)
        {


            var filterdev = new List<FilterCondition>
                {
                    new FilterCondition("id_gara", "=", GARA.id),
                    new FilterCondition("id_percorso", "=", id_percorso),

                };

            var result = await SelectRecordsAsyncMultiWhere<ondate>("public.ondate", filterdev);

            if (result.Count > 0)
            {
                // Ordina i risultati in base a num_ondata
                var orderedList = result.OrderBy(r => r.num_ondata).ToList();

                // These are new objects from the query, not the instances held in bOndate.
                cmbOndate.DataSource = orderedList;
                cmbOndate.DisplayMember = "num_ondata";
                cmbPercorsi.ValueMember = "id";
                cmbOndate.SelectedIndex = 0;
             

                // orderedList[0] is the selected wave, so this time belongs to it.
                if (orderedList[0].start_time_ondate != null && orderedList[0].start_time_ondate != DateTime.MinValue)
                {

                    dateTimeStartOndate.Value = (DateTime)orderedList[0].start_time_ondate;
                }
                else
                {
                    dateTimeStartOndate.Value = DateTime.Now;
                }
                // The wave controls appear only when the course has at least one wave.
                ShowHideOndate(true);

            }
            else
            {
                ShowHideOndate(false);
            }
          

        }

        /// <summary>
        /// A started wave gets a Stop icon in the error colour and a disabled button. A wave not
        /// yet started gets a green Play icon, enabled only while the race runs; otherwise Enabled
        /// keeps its previous value.
        /// </summary>
        private void OndateSetButtonColor(bool started)
        {
            if (started == true)
            {
                bSetStartOndata.IconChar = IconChar.Stop;
                bSetStartOndata.IconColor = globals.color_error;
                bSetStartOndata.Enabled = false;
            }
            else
            {

                bSetStartOndata.IconChar = IconChar.Play;
                bSetStartOndata.IconColor = globals.green_start_button;
                if (race_running)
                    bSetStartOndata.Enabled = true;

            }
        }

        /// <summary>
        /// All seven wave controls are shown or hidden together, so labels never appear without
        /// their inputs.
        /// </summary>
        private void ShowHideOndate(bool show)
        {
            if (show)
            {
                cmbOndate.Visible = true;
                lblOndate.Visible = true;
                iconPicOndate.Visible = true;
                dateTimeStartOndate.Visible = true;
                lblStartOndate.Visible = true;
                iconPicStartOndate.Visible = true;
                bSetStartOndata.Visible = true;
            }
            else
            {
                cmbOndate.Visible = false;
                lblOndate.Visible = false;
                iconPicOndate.Visible = false;
                dateTimeStartOndate.Visible = false;
                lblStartOndate.Visible = false;
                iconPicStartOndate.Visible = false;
                bSetStartOndata.Visible = false;
            }
        }


        /// <summary>
        /// RF devices follow the toggle only while the race runs. Otherwise the toggle only records
        /// a choice that bStartStop_Click reads when the race starts.
        /// </summary>
        private void toggleConnect_ToggleStateChanged(object sender, Syncfusion.Windows.Forms.Tools.ToggleStateChangedEventArgs e)
        {
            if (toggleConnect.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active && race_running)
            {
                StartStopRfDevices(true);

            }
            else if (toggleConnect.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive && race_running)
            {
                StartStopRfDevices(false);

            }
        }

        /// <summary>
        /// The button stops when the selection is started: any started course for id 0, or the
        /// selected course's own flag otherwise. Otherwise it starts. A course that already has a
        /// stored gun_start keeps it, and only a course without one gets the new start time.
        /// </summary>
        private async void bStartStop_Click(object sender, EventArgs e)
        {
            percorsi perc = (percorsi)cmbPercorsi.SelectedItem;
            bool percorso_avviato = false;
            if (perc.id == 0)
                percorso_avviato = dic_status_percorsi.Any(kvp => kvp.Value);
            else
            {
                percorso_avviato = dic_status_percorsi[perc.id];
            }
            
            // On stop, every course is marked stopped regardless of the selection, RF devices are
            // stopped and race_running is cleared.
            if (percorso_avviato)
            {
                //STOP
                if (System.Windows.Forms.MessageBox.Show(Properties.resource.termina_gara_msg,
                                                    Properties.resource.termina_gara_int,
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The loop iterates a copy of the keys, so values can be reassigned inside it.
                    foreach(var percorso in dic_status_percorsi.Keys.ToList())
                    {
                        dic_status_percorsi[percorso] = false;
                    }
                   
                    
                    StartStopRfDevices(false);
                    buttonStartStopColor(false);

                    race_running = false;
                }


            }
            else
            {
                // The wave controls are enabled as soon as a start begins.
                bSetStartOndata.Enabled = true;
                dateTimeStartOndate.Enabled = true;
                race_running = true;
                DateTime start_t_picker = DateTime.Now;
                 // The box clock is preferred; DateTime.MinValue means it gave no time, so the
                 // local clock is kept.
                 DateTime stDate =  await GetBoxDateTime();

               

                if (stDate != DateTime.MinValue)
                {
                    start_t_picker = stDate;
                }


                if (perc.id == 0)
                {
                    // start_box keeps the box time because start_t_picker is overwritten by stored
                    // times inside the loop. With course A stored at 09:00, course B unset and box
                    // time 10:15, A keeps 09:00 and B gets 10:15.
                    DateTime start_box = start_t_picker;
                    foreach(var percorso in dic_status_percorsi.Keys.ToList())
                    {
                        dic_status_percorsi[percorso] = true;
                        DateTime orario_start = await SelectOrariStartPercorso(percorso);
                        if (orario_start == DateTime.MinValue)
                        {
                            start_t_picker = start_box;
                            await UpdateRecordAsync("public.percorsi", percorso, "gun_start", start_t_picker, "DateTime");

                            var column_fields_gun = new Dictionary<string, object>
                            {
                            { "gun_start", start_t_picker },
                            };

                            var where_fields_gun = new Dictionary<string, object>
                            {
                                { "id_gara", GARA.id },  // ID GARA
                                { "id_percorso", percorso },

                            };
                            // The entrant update runs on the thread pool and its task is
                            // discarded; the local list below is updated at once.
                            _ = Task.Run(() => UpdateRecordsMultiWhereAsync("public.iscrizioni", where_fields_gun, column_fields_gun));
                            bIscrizioni.Where(iscrizione => iscrizione.id_gara == GARA.id && iscrizione.id_percorso == percorso).ToList().ForEach(iscrizione => iscrizione.gun_start = start_t_picker);
                        }
                        else
                        {
                            // Carries the stored time forward, so the picker shows the last
                            // course's time.
                            start_t_picker = orario_start;
                        }

                    }



                   
                }
                else
                {
                    // Only the selected course is marked started. Other courses keep their state.
                    dic_status_percorsi[perc.id] = true;
                    DateTime orario_start = await SelectOrariStartPercorso(perc.id);
                    if (orario_start == DateTime.MinValue)
                    {
                        await UpdateRecordAsync("public.percorsi", perc.id, "gun_start", start_t_picker, "DateTime");

                        var column_fields_gun = new Dictionary<string, object>
                        {
                            { "gun_start", start_t_picker },
                        };

                        var where_fields_gun = new Dictionary<string, object>
                        {
                        { "id_gara", GARA.id },  // ID GARA
                        { "id_percorso", perc.id },

                        };
                        _ = Task.Run(() => UpdateRecordsMultiWhereAsync("public.iscrizioni", where_fields_gun, column_fields_gun));
                        bIscrizioni.Where(iscrizione => iscrizione.id_gara == GARA.id && iscrizione.id_percorso == perc.id).ToList().ForEach(iscrizione => iscrizione.gun_start = start_t_picker);
                        // The grid is refreshed so it shows the new gun_start copied onto
                        // bIscrizioni.
                        dgRisultati.Refresh();
                    }
                    else
                    {
                        start_t_picker = orario_start;
                    }
                }
                // AGGIORNA DATI PERCORSO
                bPercorsi = await SelectDatasetPercorsi(GARA.id);
                // The picker shows the time of the course just started, or its stored time if it
                // had one.
                dateTimeStartPercorso.Value = start_t_picker;
                // RF devices start only when the connect toggle is already active; otherwise
                // toggling it later starts them.
                if (toggleConnect.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
                {
                    StartStopRfDevices(true);
                }

                // The start/stop button is switched to its started look.
                buttonStartStopColor(true);
                
            }




        }


        /// <summary>
        /// Starts the selected wave at the local clock time, not the box time, and only for a real
        /// course. It writes start_time_ondate and partita to the ondate row and mirrors them into
        /// bOndate. It then sets gun_start for that course's entrants in the wave and locks the
        /// button.
        /// </summary>
        private async void bSetStartOndata_Click(object sender, EventArgs e)
        {
            percorsi perc = (percorsi)cmbPercorsi.SelectedItem;
            ondate onda = (ondate)cmbOndate.SelectedItem;
            if (onda != null && perc != null)
            {
                if (perc.id != 0)
                {
                    var start_t_picker = DateTime.Now;
                    // The picker is set before partita becomes true, so if this raises
                    // dateTimeStartOndate_ValueChanged, that handler skips the wave and does not
                    // write twice.
                    dateTimeStartOndate.Value = start_t_picker;

                    var column_fields_ondate = new Dictionary<string, object>
                    {
                        { "start_time_ondate", start_t_picker },
                        { "partita", true },
                    };

                    // RECORD PRINCIPALI
                    var where_fields_ondate = new Dictionary<string, object>
                    {
                        { "id", onda.id}, // id principale ondata
                    };
                    await UpdateRecordsMultiWhereAsync("public.ondate", where_fields_ondate, column_fields_ondate);




                    // AGGIORNA ORE LOCALI START
                    bOndate.Where(ondata => ondata.id == onda.id).ToList().ForEach(ondata =>
                    {
                        ondata.start_time_ondate = start_t_picker;
                        ondata.partita = true;
                    });
                    var column_fields_iscrizioni = new Dictionary<string, object>
                    {
                        { "gun_start", start_t_picker },
                    };

                    //partenze solo iscritti
                    var where_fields_iscrizioni = new Dictionary<string, object>
                    {
                        { "id_gara", GARA.id },  // ID GARA
                        { "id_percorso", perc.id },
                        { "n_ondata", onda.num_ondata }
                    };



                    await UpdateRecordsMultiWhereAsync("public.iscrizioni", where_fields_iscrizioni, column_fields_iscrizioni);

                    // Local entrants matching race, course and wave number get the same start,
                    // keeping the results grid consistent with the database.
                    bIscrizioni.Where(iscrizione => iscrizione.id_gara == GARA.id && iscrizione.id_percorso == perc.id && iscrizione.n_ondata == onda.num_ondata).ToList().ForEach(iscrizione => iscrizione.gun_start = start_t_picker);


                    // The wave now counts as started, so the button is disabled against a second
                    // start.
                    OndateSetButtonColor(true);
                }
            }
        }
    }
}
