/*
 * Drives the race form's RFID hardware by loading configured devices from the database and keeping
 * connections in step with it. It opens or drops websocket listeners for cloud devices, opens or
 * drops TCP clients for local boxes, and connects Impinj readers through _impinjManager. One
 * dev_race_status tile per device on pnlDev shows whether the device is online and whether its
 * reader is running. InitDevices creates the tiles and stores the local box status that
 * ConnectDevices uses to drop offline boxes; UpdateControls repaints and prunes the same tiles.
 * StartStopRfDevices sends START or STOP to the boxes and all Impinj readers, and GetBoxDateTime
 * reads a box clock.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.controls;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static CyleRel.classes.ImpinjReaderManager;
using static CyleRel.classes.websocket_listener;

namespace CyleRel.forms
{
    public partial class race_run : Form
    {

        /// <summary>
        /// True paints the running state: the main button offers STOP in error colours and the
        /// reduced button shows a stop icon. False restores the START offer in green with a play
        /// icon, and both buttons always change together so the full and reduced layouts agree.
        /// </summary>
        private void buttonStartStopColor(Boolean SetToStart)
        {
            if (SetToStart)
            {
                this.bStartStop.Text = "STOP";
                this.bStartStop.BackColor = classes.globals.color_error;

                this.bStartStop.IconChar = IconChar.Stop;
                // Hover and press colours are set along with the back colour, because
                // FlatAppearance keeps its own colours and would otherwise show the previous
                // state's colour under the mouse.
                this.bStartStop.FlatAppearance.MouseOverBackColor = classes.globals.color_error_highlight;
                this.bStartStop.FlatAppearance.MouseDownBackColor = classes.globals.color_error_highlight;

                this.bStartStopReduced.IconChar = IconChar.Stop;
                this.bStartStopReduced.IconColor = classes.globals.color_error_highlight;
            }
            else
            {
                this.bStartStop.Text = "START";
                this.bStartStop.BackColor = classes.globals.green_ralmetec;

                this.bStartStop.IconChar = IconChar.Play;
                this.bStartStop.FlatAppearance.MouseOverBackColor = classes.globals.color_ok_highlight;
                this.bStartStop.FlatAppearance.MouseDownBackColor = classes.globals.color_ok_highlight;

                this.bStartStopReduced.IconChar = IconChar.Play;
                this.bStartStopReduced.IconColor = classes.globals.color_ok_highlight;
            }
        }

        /// <summary>
        /// Being async void, callers cannot await it, so control returns before the devices answer.
        /// Each of the two blocks below catches and logs its own exceptions, so a TCP failure does
        /// not stop the Impinj step.
        /// </summary>
        private async void StartStopRfDevices(Boolean setStart)
        {
            // The same word goes to every box; Impinj readers are driven by setStart directly.
            string Command = "STOP";
            if (setStart)
            {
                Command = "START";
            }

            //USO TCP CLIENT
            try
            {
                // Each entry's key carries the box id and ip used to address it.
                foreach (var cli in classes.simple_tcp_client_local.list_clients)
                {
                    // When the command and receive ports differ, each command is sent as a
                    // separate request to the command port with a 2000 timeout and its reply is
                    // awaited. When they are equal, the command is written onto the already open
                    // receive connection and no reply is read.
                    if (Properties.Settings.Default.tcp_client_cmd != Properties.Settings.Default.tcp_client_rx)
                    {
                        string? res = await tcp_send_local.send_local(cli.Key.Ip, Properties.Settings.Default.tcp_client_cmd, Command, 2000);
                        // Only a reply containing OK changes the running indicator; a box that
                        // refuses leaves it as it was, and every accepting box sets the same
                        // value.
                        if (res.Contains("OK"))
                        {
                            if (Command == "START")
                            {
                                this.picRfRunning.Visible = true;
                            }
                            else
                            {
                                this.picRfRunning.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Rebuilds the lookup key from the key's id and ip with the command port.
                        // On this path that port equals the receive port ConnectDevices gives each
                        // client, so the key is built from the same field values the client was
                        // connected with.
                        var clie = new classes.ClientInfo();
                        clie.Id = cli.Key.Id.ToString();
                        clie.Ip = cli.Key.Ip.ToString();
                        clie.Port = Properties.Settings.Default.tcp_client_cmd.ToString();
                        // Box commands are terminated with CR LF.
                        classes.simple_tcp_client_local.list_clients[clie].Send(Command + "\r\n");
                        clie = default(classes.ClientInfo);
                    }
                }

            }
            catch (Exception exTCP)
            {
                // An exception on one box ends the loop, so later boxes receive no command for
                // this call.
                classes.globals.log.Error("start rf race tcp: " + exTCP.Message);
            }

            try
            {
                // When no Impinj manager exists, only TCP boxes are driven.
                if (_impinjManager != null)
                {
                    if (setStart)
                    {
                        // Starting passes the standard reader filter stored in settings.
                        await _impinjManager.StartReadingAllAsync(Properties.Settings.Default.filtro_lettori_standard);
                    }
                    else
                    {
                        await _impinjManager.StopReadingAllAsync();
                    }
                }
            }
            catch (Exception exImp)
            {
                classes.globals.log.Error("start rf race tcp: " + exImp.Message);
            }
        }

        /// <summary>
        /// Asks the boxes in turn for their clock and stops at the first usable reply. Returns
        /// DateTime.MinValue when no box gives a parsable answer, so callers must check for that
        /// value.
        /// </summary>
        private async Task<DateTime> GetBoxDateTime()
        {
            string Command1 = "GET TIME";
            string Command2 = "GET DATE";
            // A failed TryParseExact also writes MinValue into its out variable, so a failed first
            // parse leaves the result at MinValue.
            DateTime resultDateTime = DateTime.MinValue;

            try
            {
                foreach (var cli in classes.simple_tcp_client_local.list_clients)
                {
                    if (Properties.Settings.Default.tcp_client_cmd != Properties.Settings.Default.tcp_client_rx)
                    {
                        string timeResponse = await tcp_send_local.send_local(cli.Key.Ip, Properties.Settings.Default.tcp_client_cmd, Command1, 2000);

                        // A null or empty time reply moves on to the next box.
                        if (!string.IsNullOrEmpty(timeResponse))
                        {
                            // Tentiamo di parserare direttamente come DateTime completo
                            if (DateTime.TryParseExact(timeResponse.Trim(), "yyyyMMdd HH:mm:ss.fff",
                                CultureInfo.InvariantCulture, DateTimeStyles.None, out resultDateTime))
                            {
                                // A reply already in the full "yyyyMMdd HH:mm:ss.fff" form is
                                // returned as is.
                                break;
                            }
                            else
                            {
                                // Prova con solo ora
                                DateTime tempTime;
                                // Fallback for a time-only reply; for example "09:15:30.250"
                                // yields a TimeOfDay of 9 h 15 min 30.250 s.
                                bool isTimeValid = DateTime.TryParseExact(timeResponse.Trim(), "HH:mm:ss.fff",
                                    CultureInfo.InvariantCulture, DateTimeStyles.None, out tempTime);

                                if (isTimeValid)
                                {
                                    TimeSpan timeValue = tempTime.TimeOfDay;

                                    // A second GET DATE request goes to the same box only when the
                                    // reply held just a time.
                                    string dateResponse = await tcp_send_local.send_local(cli.Key.Ip, Properties.Settings.Default.tcp_client_cmd, Command2, 2000);

                                    if (!string.IsNullOrEmpty(dateResponse))
                                    {
                                        DateTime dateValue;
                                        bool isDateValid = DateTime.TryParseExact(dateResponse.Trim(), "yyyyMMdd",
                                            CultureInfo.InvariantCulture, DateTimeStyles.None, out dateValue);

                                        if (isDateValid)
                                        {
                                            // The date part of the reply plus the earlier time of
                                            // day gives the result; with 09:15:30.250 it is the
                                            // box's date at 09:15:30.250. A non-empty date reply
                                            // that fails to parse has no break, so the next box is
                                            // tried.
                                            resultDateTime = dateValue.Date + timeValue;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // With an empty date reply, the PC's local date is
                                        // combined with the box time.
                                        resultDateTime = DateTime.Now.Date + timeValue;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // On the shared-port path GET TIME is only written to the open connection
                        // and no reply is read, so this path never sets the result.
                        var clie = new classes.ClientInfo();
                        clie.Id = cli.Key.Id.ToString();
                        clie.Ip = cli.Key.Ip.ToString();
                        clie.Port = Properties.Settings.Default.tcp_client_cmd.ToString();
                        classes.simple_tcp_client_local.list_clients[clie].Send(Command1 + "\r\n");
                        clie = default(classes.ClientInfo);
                    }
                }
            }
            catch (Exception exTCP)
            {
                // An exception ends the search and returns whatever was set so far, normally
                // MinValue.
                classes.globals.log.Error("GET date/time start tcp: " + exTCP.Message);
            }

            return resultDateTime;
        }

        /// <summary>
        /// Reconciles live connections with the database in two phases. It first drops connections
        /// whose device was deleted or whose box is reported offline, then opens the ones that are
        /// missing. It always returns true, because failures are logged rather than returned. It
        /// also replaces the lst_dev field, so other members that read it see the fresh list.
        /// </summary>
        private async Task<bool> ConnectDevices()
        {
            this.lst_dev = await classes.db_ralmetec.GetDbDevices();
            // dic is the global dictionary itself, not a copy, so the removals below change the
            // shared listener set.
            Dictionary<String, websocket_listener> dic = classes.globals.ws_enabled_dev_list;
            try
            {
                // The keys are copied to a list so that entries can be removed while looping.
                foreach (string id_dev_cloud in dic.Keys.ToList())
                {
                    // A websocket listener is dropped only when no cloud-typed device in the
                    // freshly loaded list has its id; the handler is detached and the socket closed
                    // before removal so the discarded listener no longer runs.
                    if (lst_dev.Where(a => a.tipologia == "cloud").Where(a => a.id_dispositivo == id_dev_cloud).ToList().Count( ) == 0)
                    {
                        classes.globals.ws_enabled_dev_list[id_dev_cloud].dataReceivedEvent -= Ws_dataReceivedEvent;
                        try
                        {
                            await classes.globals.ws_enabled_dev_list[id_dev_cloud].websocket.CloseAsync(System.Net.WebSockets.WebSocketCloseStatus.NormalClosure, "none", System.Threading.CancellationToken.None);
                        }
                        catch { }
                        classes.globals.ws_enabled_dev_list.Remove(id_dev_cloud);
                    }
                }
            }
            catch (Exception eWs)
            {
                // An exception stops the cleanup of the remaining listeners, but the TCP cleanup
                // and the connect pass still run.
                classes.globals.log.Error("disconnect ws dev race: " + eWs.Message);
            }

            var lst_appoggio_tcp = classes.simple_tcp_client_local.list_clients;
            try
            {
                // The keys are copied first so the loop does not depend on the dictionary staying
                // unchanged while DisconnectClient runs.
                foreach (var c in lst_appoggio_tcp.Keys.ToList())
                {
                    // A client survives only if its id matches a device of either box type.
                    if (lst_dev.Where(a => a.tipologia == "ralmetec_box" || a.tipologia == "ralmetec_box_old").Where(a => a.id_dispositivo == c.Id).ToList().Count == 0)
                    {
                        await classes.simple_tcp_client_local.DisconnectClient(c);
                    }
                    else
                    {
                        // A client with no entry in dic_status_local is skipped. If InitDevices has
                        // not yet filled the dictionary, NullReferenceException ends the loop
                        // through the catch below, leaving the remaining clients unchecked.
                        if (dic_status_local.ContainsKey(c.Id))
                        {
                            // A box reported offline is disconnected so that the connect pass
                            // below can reopen it once its ip answers again.
                            if (!dic_status_local[c.Id].is_online)
                            {
                                await classes.simple_tcp_client_local.DisconnectClient(c);
                            }
                        }
                    }

                }
            }
            catch (Exception eTcp)
            {
                classes.globals.log.Error("disconnect tcp dev race: " + eTcp.Message);
            }


            //Connessione ai dispositivi
            foreach (var d in lst_dev)
            {
                // Cloud devices are reached through websocket listeners keyed by device id; an id
                // already present keeps its existing listener.
                if (d.tipologia == "cloud")
                {
                    if (!classes.globals.ws_enabled_dev_list.ContainsKey(d.id_dispositivo))
                    {
                        var ws = new classes.websocket_listener();
                        // The handler is attached and the listener is stored before it starts. A
                        // later pass then finds the id and opens no second listener, and the
                        // removal step can detach this same handler.
                        ws.dataReceivedEvent += Ws_dataReceivedEvent;
                        classes.globals.ws_enabled_dev_list[d.id_dispositivo] = ws;
                        // Unlike InitDevices, this method does not drop cloud devices when the
                        // global token is empty.
                        await Task.Run(async () => ws.RunWebSocketClient(classes.globals.cloud_token, d.id_dispositivo));
                    }
                }
                else if (d.tipologia == "ralmetec_box" || d.tipologia == "ralmetec_box_old")
                {
                    // A box is connected only if its ip passes IsIpOnline; an unreachable box is
                    // skipped now and retried on the next call.
                    bool connected = await classes.globals.IsIpOnline(d.indirizzo_ip);
                    if (connected)
                    {
                        var c = new classes.ClientInfo();
                        c.Ip = d.indirizzo_ip;
                        c.Id = d.id_dispositivo;
                        // Clients connect on the receive port, which the shared-port paths of
                        // StartStopRfDevices and GetBoxDateTime rely on.
                        c.Port = Properties.Settings.Default.tcp_client_rx.ToString();
                        try
                        {
                            // Not awaited; an exception thrown here is logged and the loop moves
                            // on to the next device.
                            classes.simple_tcp_client_local.ConnectClient(c);
                        }
                        catch (Exception ex)
                        {
                            classes.globals.log.Error("Error connect tcp dev race: " + ex.Message);
                        }
                        c = default(classes.ClientInfo);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds status tiles for database devices that do not have one yet, painting each from
        /// the cloud REST status, the local box status or the Impinj manager. Tiles already on the
        /// panel are left alone, so repeated calls only add new devices. Any exception ends the
        /// pass silently and keeps the tiles added so far.
        /// </summary>
        private async Task InitDevices()
        {
            try
            {
                List<classes.db_ralmetec.dispositivi> lst_dev = await classes.db_ralmetec.GetDbDevices();

                // Without a cloud token, cloud devices are ignored entirely and get no tile.
                if (classes.globals.cloud_token == "")
                {
                    lst_dev.RemoveAll(i => i.tipologia == "cloud");
                }

                List<string> lst_cloud_dev = lst_dev.Where(a => a.tipologia == "cloud").Select(a => a.id_dispositivo).ToList();
                // Contains matches both ralmetec_box and ralmetec_box_old.
                List<classes.db_ralmetec.dispositivi> lst_local_dev = lst_dev.Where(a => a.tipologia.Contains("ralmetec_box")).ToList();

                //Connessione ai dispositivi
                Dictionary<string, DeviceStatusSerializer> dic_status_cloud = await classes.RalmeTecCloudRestApi.GetListStatusCloud(classes.globals.cloud_token, lst_cloud_dev);
                // Stored in the form field so that ConnectDevices and UpdateControls read the
                // latest local status.
                dic_status_local = await classes.ralmetec_box_api.GetListStatusLocal(lst_local_dev);

                foreach (var d in lst_dev)
                {
                    string deviceId = d.id_dispositivo;

                    // Controls.ContainsKey compares against control Name, which is set to the
                    // device id below; this is what keeps a device from getting two tiles.
                    if (!this.pnlDev.Controls.ContainsKey(deviceId))
                    {
                        // When the cloud reply is empty, cloud tiles are skipped; because nothing
                        // is added, the next call tries them again.
                        if (d.tipologia == "cloud" && dic_status_cloud.Count == 0)
                        {
                            continue;
                        }

                        dev_race_status DashDev = new dev_race_status();
                        DashDev.Name = d.id_dispositivo;
                        // Tiles are docked side by side along the panel's left edge.
                        DashDev.Dock = DockStyle.Left;

                        DashDev.DeviceId = d.id_dispositivo;
                        DashDev.Type = d.tipologia;

                        switch (d.tipologia)
                        {
                            case "cloud":
                                // A cloud device the REST reply does not mention is shown offline
                                // with its reader off.
                                if (!dic_status_cloud.ContainsKey(d.id_dispositivo))
                                {
                                    DashDev.StatusBoxIcon = IconChar.CircleXmark;
                                    DashDev.StatusIconColor = classes.globals.color_error;
                                    DashDev.RfStatus = false;
                                }
                                else
                                {
                                    if (dic_status_cloud[d.id_dispositivo].is_online)
                                    {
                                        DashDev.StatusBoxIcon = IconChar.CircleCheck;
                                        DashDev.StatusIconColor = classes.globals.color_ok;
                                    }
                                    else
                                    {
                                        DashDev.StatusBoxIcon = IconChar.CircleXmark;
                                        DashDev.StatusIconColor = classes.globals.color_error;
                                    }

                                    // RfStatus follows the reported reader state, independent of
                                    // the online flag.
                                    if (dic_status_cloud[d.id_dispositivo].reader_status)
                                    {
                                        DashDev.RfStatus = true;
                                    }
                                    else
                                    {
                                        DashDev.RfStatus = false;
                                    }
                                }
                                break;

                            case "ralmetec_box":
                            case "ralmetec_box_old":
                                // A box missing from the local status reply is painted as offline.
                                if (!dic_status_local.ContainsKey(d.id_dispositivo) || !dic_status_local[d.id_dispositivo].is_online)
                                {
                                    DashDev.StatusBoxIcon = IconChar.CircleXmark;
                                    DashDev.StatusIconColor = classes.globals.color_error;
                                }
                                else
                                {
                                    DashDev.StatusBoxIcon = IconChar.CircleCheck;
                                    DashDev.StatusIconColor = classes.globals.color_ok;
                                }

                                // The reader flag is read only when the box has a status entry;
                                // otherwise RF is shown off.
                                if (dic_status_local.ContainsKey(d.id_dispositivo) && dic_status_local[d.id_dispositivo].reader_status)
                                {
                                    DashDev.RfStatus = true;
                                }
                                else
                                {
                                    DashDev.RfStatus = false;
                                }
                                break;

                            case "impinj":
                                // A reader already registered with the manager is only queried,
                                // while an unregistered one is connected now. RfStatus is assigned
                                // only on the registered path.
                                if (_impinjManager.GetRegisteredReaders().Contains(d.indirizzo_ip))
                                {
                                    // The reading state comes from the manager, and only for
                                    // readers that pass the status check.
                                    bool isReaderOnline = await _impinjManager.CheckReaderStatus(d.indirizzo_ip);
                                    if (isReaderOnline)
                                    {
                                        DashDev.StatusBoxIcon = IconChar.CircleCheck;
                                        DashDev.StatusIconColor = classes.globals.color_ok;

                                        if (_impinjManager.IsReading(d.indirizzo_ip))
                                        {
                                            DashDev.RfStatus = true;
                                        }
                                        else
                                        {
                                            DashDev.RfStatus = false;
                                        }
                                    }
                                    else
                                    {
                                        DashDev.StatusBoxIcon = IconChar.CircleXmark;
                                        DashDev.StatusIconColor = classes.globals.color_error;
                                        DashDev.RfStatus = false;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        // A failed or throwing connect paints the tile offline;
                                        // RfStatus is not assigned on this path.
                                        if (await _impinjManager.ConnectReader(d.indirizzo_ip))
                                        {
                                            DashDev.StatusBoxIcon = IconChar.CircleCheck;
                                            DashDev.StatusIconColor = classes.globals.color_ok;
                                        }
                                        else
                                        {
                                            DashDev.StatusBoxIcon = IconChar.CircleXmark;
                                            DashDev.StatusIconColor = classes.globals.color_error;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        DashDev.StatusBoxIcon = IconChar.CircleXmark;
                                        DashDev.StatusIconColor = classes.globals.color_error;
                                    }
                                }
                                break;
                        }
                        // A device whose type matches no case still gets a tile, with no status
                        // painted.
                        this.pnlDev.Controls.Add(DashDev);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Repaints existing tiles from fresh device and status data and removes tiles whose device
        /// is gone. It never adds tiles; InitDevices does that. Each control on pnlDev is treated
        /// as a dev_race_status, which is the only kind InitDevices adds, and any exception ends
        /// the pass silently.
        /// </summary>
        private async Task UpdateControls()
        {
            try
            {
                List<classes.db_ralmetec.dispositivi> lst_dev = await classes.db_ralmetec.GetDbDevices();

                // This uses the same filter as InitDevices, so with an empty token every cloud
                // tile fails the Exists check below and is removed.
                if (classes.globals.cloud_token == "")
                {
                    lst_dev.RemoveAll(i => i.tipologia == "cloud");
                }

                List<string> lst_cloud_dev = lst_dev.Where(a => a.tipologia == "cloud").Select(a => a.id_dispositivo).ToList();
                List<classes.db_ralmetec.dispositivi> lst_local_dev = lst_dev.Where(a => a.tipologia.Contains("ralmetec_box")).ToList();

                //Connessione ai dispositivi
                Dictionary<string, DeviceStatusSerializer> dic_status_cloud = await classes.RalmeTecCloudRestApi.GetListStatusCloud(classes.globals.cloud_token, lst_cloud_dev);
                // Refreshes the shared field that ConnectDevices reads.
                dic_status_local = await classes.ralmetec_box_api.GetListStatusLocal(lst_local_dev);

                foreach (dev_race_status dev in this.pnlDev.Controls)
                {
                    // InitDevices sets dev.Name and dev.DeviceId to the same id, so the dictionary
                    // lookups by Name below match the device checked here.
                    if (lst_dev.Exists(a => a.id_dispositivo == dev.DeviceId))
                    {
                        switch (dev.Type)
                        {
                            case "cloud":
                                // A cloud device missing from the reply keeps its previous icons,
                                // whereas InitDevices marks it offline.
                                if (!dic_status_cloud.ContainsKey(dev.Name))
                                {
                                    break;
                                }
                                if (dic_status_cloud[dev.Name].is_online)
                                {
                                    dev.StatusBoxIcon = IconChar.CircleCheck;
                                    dev.StatusIconColor = classes.globals.color_ok;
                                }
                                else
                                {
                                    dev.StatusBoxIcon = IconChar.CircleXmark;
                                    dev.StatusIconColor = classes.globals.color_error;
                                }

                                if (dic_status_cloud[dev.Name].reader_status)
                                {
                                    dev.RfStatus = true;
                                }
                                else
                                {
                                    dev.RfStatus = false;
                                }
                                break;

                            case "impinj":
                                // The tile is matched to a reader through the manager by device
                                // id; when the manager has no such reader, the else branch falls
                                // back to the database ip.
                                var dev_info = _impinjManager.GetReaderInfoFromDeviceId(dev.DeviceId);
                                if (dev_info != null)
                                {
                                    if (_impinjManager.GetRegisteredReaders().Contains(dev_info.IpAddress))
                                    {
                                        // A reader that passes the status check shows the
                                        // manager's reading state.
                                        bool isReaderOnline = await _impinjManager.CheckReaderStatus(dev_info.IpAddress);
                                        if (isReaderOnline)
                                        {
                                            dev.StatusBoxIcon = IconChar.CircleCheck;
                                            dev.StatusIconColor = classes.globals.color_ok;

                                            if (_impinjManager.IsReading(dev_info.IpAddress))
                                            {
                                                dev.RfStatus = true;
                                            }
                                            else
                                            {
                                                dev.RfStatus = false;
                                            }
                                        }
                                        else
                                        {
                                            // A registered reader that fails the status check gets
                                            // one reconnect attempt per refresh; the tile shows
                                            // the outcome, but RF is always shown off.
                                            if (await _impinjManager.ConnectReader(dev_info.IpAddress))
                                            {
                                                dev.StatusBoxIcon = IconChar.CircleCheck;
                                                dev.StatusIconColor = classes.globals.color_ok;
                                            }
                                            else
                                            {
                                                dev.StatusBoxIcon = IconChar.CircleXmark;
                                                dev.StatusIconColor = classes.globals.color_error;
                                            }

                                            dev.RfStatus = false;
                                        }
                                    }
                                    else
                                    {
                                        // A known but unregistered reader is connected now; RF
                                        // stays off until a later refresh finds it reading.
                                        try
                                        {
                                            if (await _impinjManager.ConnectReader(dev_info.IpAddress))
                                            {
                                                dev.StatusBoxIcon = IconChar.CircleCheck;
                                                dev.StatusIconColor = classes.globals.color_ok;
                                            }
                                            else
                                            {
                                                dev.StatusBoxIcon = IconChar.CircleXmark;
                                                dev.StatusIconColor = classes.globals.color_error;
                                            }
                                            dev.RfStatus = false;
                                        }
                                        catch (Exception)
                                        {
                                            dev.StatusBoxIcon = IconChar.CircleXmark;
                                            dev.StatusIconColor = classes.globals.color_error;
                                            dev.RfStatus = false;
                                        }
                                    }
                                }
                                else
                                {
                                    var device = lst_dev.FirstOrDefault(d => d.id_dispositivo == dev.DeviceId);
                                    try
                                    {
                                        if (device != null)
                                        {
                                            // An ip the manager already has registered, but does
                                            // not link to this device id, is painted offline
                                            // without another connect attempt.
                                            if (!_impinjManager.GetRegisteredReaders().Contains(device.indirizzo_ip))
                                            {
                                                if (await _impinjManager.ConnectReader(device.indirizzo_ip))
                                                {
                                                    dev.StatusBoxIcon = IconChar.CircleCheck;
                                                    dev.StatusIconColor = classes.globals.color_ok;
                                                }
                                                else
                                                {
                                                    dev.StatusBoxIcon = IconChar.CircleXmark;
                                                    dev.StatusIconColor = classes.globals.color_error;
                                                }
                                            }
                                            else
                                            {
                                                dev.StatusBoxIcon = IconChar.CircleXmark;
                                                dev.StatusIconColor = classes.globals.color_error;
                                            }
                                        }
                                        else
                                        {
                                            dev.StatusBoxIcon = IconChar.CircleXmark;
                                            dev.StatusIconColor = classes.globals.color_error;
                                        }
                                    }
                                    catch
                                    {
                                        dev.StatusBoxIcon = IconChar.CircleXmark;
                                        dev.StatusIconColor = classes.globals.color_error;
                                    }

                                    // RF is shown off on every path where the manager had no
                                    // reader info for the device id.
                                    dev.RfStatus = false;
                                }
                                break;

                            case "ralmetec_box":
                            case "ralmetec_box_old":
                                // As with cloud devices, a box missing from the local reply keeps
                                // its previous icons.
                                if (!dic_status_local.ContainsKey(dev.Name))
                                {
                                    break;
                                }
                                if (!dic_status_local[dev.Name].is_online)
                                {
                                    dev.StatusBoxIcon = IconChar.CircleXmark;
                                    dev.StatusIconColor = classes.globals.color_error;
                                }
                                else
                                {
                                    dev.StatusBoxIcon = IconChar.CircleCheck;
                                    dev.StatusIconColor = classes.globals.color_ok;
                                }


                                // The reader flag comes from the box status, independent of
                                // whether the box is online.
                                if (dic_status_local[dev.Name].reader_status)
                                {
                                    dev.RfStatus = true;
                                }
                                else
                                {
                                    dev.RfStatus = false;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // A tile whose device id is no longer in the token-filtered database list
                        // is dropped from the panel.
                        this.pnlDev.Controls.Remove(dev);
                    }
                }
            }
            catch { }
        }
    }
}
