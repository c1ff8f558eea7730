/*
 * Shows the configured devices as one detail control per device in pnlDev, and shows incoming
 * detections in a grid bound to the shared globals._detections list. InitDevices builds the device
 * controls once from the database plus cloud, box and reader status queries, and t_update then
 * refreshes them through UpdateControls. A single-slot semaphore stops that refresh from running
 * at the same time as RF start/stop handling. Detections arrive through Ws_dataReceivedEvent from
 * the websocket listeners in globals.ws_enabled_dev_list, or from a background loop that drains
 * DataQueue and moves grid work to the UI thread. Closing the form detaches the handlers, closes
 * the sockets and reader connections, and cancels that loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.WebSockets;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using RestSharp;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using CsvHelper;
using CyleRel.classes;
using static CyleRel.classes.db_ralmetec;
using System.Diagnostics;
using System.Media;
using System.Reflection;
using System.Resources;
using System.IO;

namespace CyleRel.forms
{
    public partial class form_devices : Form
    {

        /// <summary>
        /// Created in the constructor and cancelled as the last step of form_devices_FormClosing.
        /// Its token is the only condition that ends the outer loop of ConsumeData, so that loop
        /// keeps running until the form closes.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Created in the constructor so that Load can start its connection monitoring.
        /// InitDevices, UpdateControls and the toggle and RF handlers all use it. FormClosing sets
        /// it to null after stopping monitoring and disconnecting the readers.
        /// </summary>
        private CyleRel.classes.ImpinjReaderManager _impinjManager;

        // visuals
        void Traduci()
        {
            // Puts resource strings on the two tooltips, the list label, the add button and the
            // title, replacing the literal texts set by InitializeComponent. The constructor
            // replaces the title right after this call with a different resource string, so the
            // title set here does not stay.
            toolTip1.SetToolTip(bDeleteData, Properties.resource.frm_devices_delete_data);
            toolTip1.SetToolTip(bDownloadCsv, Properties.resource.frm_devices_export_csv);
            lblDevicesList.Text = Properties.resource.frm_devices_device_list_label;
            bAddDevice.Text = Properties.resource.b_add_device;
            this.Text = Properties.resource.b_devices;
        }

        /// <summary>
        /// A single instance is shown and closed around each InitDevices call, by Load and by
        /// Add_new_FormClosing. FormClosing closes it once more inside a try in case it is still
        /// open.
        /// </summary>
        CyleRel.classes.WaitWindowFunc waitForm = new classes.WaitWindowFunc();
        /// <summary>
        /// Initial and maximum count are both 1, so this works as an async lock. UpdateControls and
        /// DashDev_bStartStopRfClick each take it and release it in a finally block, so a status
        /// refresh and an RF command never touch the device controls at the same moment.
        /// </summary>
        SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1, 1);
        /// <summary>
        /// The order of the calls matters. The designer controls must exist before Traduci and
        /// CreateDatagrid touch them. The reader manager must exist before Load calls
        /// StartConnectionMonitoring on it.
        /// </summary>
        public form_devices()
        {
            InitializeComponent();
            Traduci();
            this.Text = Properties.resource.lbl_devices;
            _impinjManager = new CyleRel.classes.ImpinjReaderManager();
            CreateDatagrid();

            // Handlers are attached to listeners already in the global list, but Load clears that
            // list afterwards, so Load detaches and closes these listeners before clearing it.
            foreach ( KeyValuePair<string, classes.websocket_listener> p in classes.globals.ws_enabled_dev_list)
            {
                // RunWebSocketClient is not awaited here, so the constructor goes on while each
                // listener connects. Load detaches the same handler again before it closes these
                // listeners.
                p.Value.dataReceivedEvent += Ws_dataReceivedEvent;
                // avvio del client
                p.Value.RunWebSocketClient(classes.globals.cloud_token, p.Key);
            }

            // avvio datagridview rilevazioni con task in background

            cancellationTokenSource = new CancellationTokenSource();
            // The Task.Run task is not stored anywhere. The loop is stopped only through the
            // token, which form_devices_FormClosing cancels.
            var consumeTask = Task.Run(() => ConsumeData(cancellationTokenSource.Token));

        }

        /// <summary>
        /// Binds the grid to the shared detection list before the columns are rebuilt. Because
        /// AutoGenerateColumns is false, only the five columns added below are shown. Each
        /// MappingName must match a property name of db_ralmetec.rilevazioni, or that column stays
        /// empty. The counter label starts at the list's current count, so detections kept in the
        /// global list still show when the form opens again.
        /// </summary>
        private void CreateDatagrid()
        {
            // Fonte dati globale
            DataGridDetections.DataSource = classes.globals._detections;

            // --- BLOCCO COLONNE EXPLICITE ---
            DataGridDetections.Columns.Clear();

            // The grid is read-only. Extended selection lets the user pick several rows with Ctrl
            // or Shift. Row navigation moves whole rows, and Fill mode spreads the columns across
            // the panel width instead of sizing them to their content.
            DataGridDetections.AllowEditing = false;
            DataGridDetections.AutoGenerateColumns = false;
            DataGridDetections.AllowResizingColumns = true;
            DataGridDetections.ShowRowHeader = true;
            DataGridDetections.SelectionMode = GridSelectionMode.Extended;
            DataGridDetections.NavigationMode = NavigationMode.Row;
            DataGridDetections.AutoSizeColumnsMode = Syncfusion.WinForms.DataGrid.Enums.AutoSizeColumnsMode.Fill;

            // codice_chip = TESTO
            DataGridDetections.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn
            {
                MappingName = "codice_chip",
                HeaderText = Properties.resource.frm_devices_epc
            });

            // orario_rilevazione = DATA/ORA
            DataGridDetections.Columns.Add(new Syncfusion.WinForms.DataGrid.GridDateTimeColumn
            {
                MappingName = "orario_rilevazione",
                HeaderText = Properties.resource.frm_devices_time,
                Format = "yyyyMMdd HH:mm:ss.fff"
            });

            // antenna = TESTO
            DataGridDetections.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn
            {
                MappingName = "antenna",
                HeaderText = Properties.resource.frm_devices_antenna
            });
            // id_dispositivo = TESTO  (NON checkbox)
            DataGridDetections.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn
            {
                MappingName = "id_dispositivo",
                HeaderText = Properties.resource.frm_devices_box_label
            });

            // rssi = TESTO
            DataGridDetections.Columns.Add(new Syncfusion.WinForms.DataGrid.GridTextColumn
            {
                MappingName = "rssi",
                HeaderText = "RSSI [dBm]"
            });

            // Formattazioni comode
            DataGridDetections.Columns["orario_rilevazione"].Format = "yyyyMMdd HH:mm:ss.fff";

            // The chip code and device id use the default filter popup. The antenna column uses a
            // checkbox filter, which lists each distinct antenna value so the user can tick which
            // ones to show.
            DataGridDetections.Columns["codice_chip"].AllowFiltering = true;
            DataGridDetections.Columns["codice_chip"].FilterPopupMode = Syncfusion.WinForms.GridCommon.FilterPopupMode.Default;
            DataGridDetections.Columns["id_dispositivo"].AllowFiltering = true;
            DataGridDetections.Columns["antenna"].AllowFiltering = true;
            DataGridDetections.Columns["antenna"].FilterPopupMode = Syncfusion.WinForms.GridCommon.FilterPopupMode.CheckBoxFilter;

            // aggiorno contatore rilevazioni
            AggiornaContatore(classes.globals._detections.Count);

            // The handler is attached each time CreateDatagrid runs. The constructor calls
            // CreateDatagrid once, so each cell draw reaches the handler once.
            DataGridDetections.DrawCell += DataGridDetections_DrawCell;

        }


        /// <summary>
        /// Numbers the row header cells. Row 0 is the column header and is left alone. Column 0 is
        /// the row header cell when ShowRowHeader is on. The row index itself becomes the text, so
        /// with only the header row above it the first record shows 1, the second shows 2, and so
        /// on.
        /// </summary>
        private void DataGridDetections_DrawCell(object sender, Syncfusion.WinForms.DataGrid.Events.DrawCellEventArgs e)
        {
            if (DataGridDetections.ShowRowHeader && e.RowIndex != 0)
            {
                if(e.ColumnIndex == 0)
                {
                    // numero di riga nell'intestazione di riga
                    e.DisplayText = Convert.ToString(e.RowIndex);
                }
            }
        }


        /// <summary>
        /// Removes this form's handler from every listener still in the global list, closes its
        /// websocket, and then clears the list. Each close is in its own try, so one failing socket
        /// does not stop the others from being closed. The wait form stays up while InitDevices
        /// runs, and InitDevices adds a control for every device.
        /// </summary>
        private async void form_devices_Load(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, classes.websocket_listener> ws in classes.globals.ws_enabled_dev_list)
            {
                ws.Value.dataReceivedEvent -= Ws_dataReceivedEvent;
                try
                {
                    // Awaited one at a time, so the listeners close one after another. The list is
                    // not cleared until all of them have been handled.
                    await ws.Value.websocket.CloseAsync(WebSocketCloseStatus.NormalClosure, "none", CancellationToken.None);
                }
                catch { }
            }

            // svuoto ws ids server
            classes.globals.ws_enabled_dev_list.Clear();

            // mostro la wait form
            waitForm.Show(ParentForm);
            // Monitoring is started before InitDevices registers any reader for auto-reconnect.
            // The value 15000 is passed straight through to the manager.
            _impinjManager.StartConnectionMonitoring(15000);
            await InitDevices();
            waitForm.Close();
        }

        /// <summary>
        /// The dialog is modal. The refresh is hooked to its FormClosing event, so it runs while
        /// the dialog closes, whether the user saved a device or cancelled.
        /// </summary>
        private void bAddDevice_Click(object sender, EventArgs e)
        {
            var devwin = new local_device_add();
            devwin.FormClosing += Add_new_FormClosing;
            devwin.ShowDialog();
        }

        /// <summary>
        /// Thread.Sleep blocks the UI thread for 20 ms before the database is read again.
        /// InitDevices only creates controls for ids that are not yet in pnlDev, so existing rows
        /// keep their state and only a newly saved device gets a new control.
        /// </summary>
        private async void Add_new_FormClosing(object? sender, FormClosingEventArgs e)
        {
            // mostro la wait form
            waitForm.Show(ParentForm);
            // attende 20ms per aggiornamento db
            System.Threading.Thread.Sleep(20);
            await InitDevices();
            waitForm.Close();
        }


        /// <summary>
        /// Reads all devices from the database and asks for cloud and local status in one batch
        /// each. It then builds a detail control for every device id that has no control yet, sets
        /// its type icon, its online and RF state and its connect toggle, wires its events, and
        /// adds it to pnlDev. Any exception is logged by message only. Controls added before the
        /// failure stay, and a later call goes on with the ids still missing because existing ids
        /// are skipped.
        /// </summary>
        private async Task InitDevices()
        {
            try
            {
                // recupero dispositivi dal db
                List<dispositivi> lst_dev = await db_ralmetec.GetDbDevices();

                // remove cloud if token is empty
                if (classes.globals.cloud_token == "")
                {
                    // Only an exact empty string counts as no token. In that case cloud devices
                    // get no status query and no control at all.
                    lst_dev.RemoveAll(i => i.tipologia == "cloud");
                }

                // solo i cloud            
                List<string> lst_cloud_dev = lst_dev
                    .Where(a => a.tipologia == "cloud")
                    .Select(a => a.id_dispositivo)
                    .ToList();

                // solo le ralmetec box
                List<dispositivi> lst_local_dev = lst_dev
                    .Where(a => a.tipologia.Contains("ralmetec_box"))
                    .ToList();

                // recupero lo stato per tutti i dispositivi cloud, il dictionary di risposta contiene un oggetto DeviceStatusSerializer
                Dictionary<string, classes.DeviceStatusSerializer> dic_status_cloud = await RalmeTecCloudRestApi.GetListStatusCloud(classes.globals.cloud_token, lst_cloud_dev);
                // The local list holds every type whose name contains the box substring, so both
                // the plain and the _old box types are asked for status here.
                Dictionary<string, classes.DeviceStatusSerializer> dic_status_local = await classes.ralmetec_box_api.GetListStatusLocal(lst_local_dev);

                // ciclo in elenco dispositivi presenti nel db
                foreach (dispositivi d in lst_dev)
                {
                    // estraggo l'id del dispositivo nel db
                    string deviceId = d.id_dispositivo;

                    // verifico se il controllo dell'ip è nel pannello
                    if (!pnlDev.Controls.ContainsKey(deviceId))
                    {
                        // se è un cloud chiave e non trovo nulla nel dictionary dei dati ricevuti dai cloud, skippo
                        if (d.tipologia == "cloud" && dic_status_cloud.Count == 0)
                        {
                            // When the cloud status dictionary is empty, no cloud device gets a
                            // control in this pass. UpdateControls never adds controls, so such
                            // devices only appear after a later InitDevices call, after Load or
                            // after adding a device.
                            continue;
                        }

                        // creo il controllo
                        DalreDor.Controls.dev_detail_local DashDev = new DalreDor.Controls.dev_detail_local();
                        // The control's Name is the device id. pnlDev.Controls.ContainsKey,
                        // RemoveByKey in DashDev_deleteClick and the dev.Name lookups in
                        // UpdateControls all depend on it. For the same reason, duplicate ids in
                        // the database produce only one control.
                        DashDev.Name = d.id_dispositivo;
                        DashDev.Dock = DockStyle.Top;

                        // in base al tipo visualizzo le opzioni
                        DashDev.Type = d.tipologia;
                        DashDev.DeviceId = d.id_dispositivo;
                        DashDev.DeviceIp = d.indirizzo_ip;
                        DashDev.DevLabel = d.etichetta;
                        // This first switch only sets the type icon and its color. Unknown types
                        // fall back to the same suitcase icon and color as the box types.
                        switch (d.tipologia)
                        {
                            case "cloud":
                                DashDev.DevType = FontAwesome.Sharp.IconChar.Cloud;
                                DashDev.DevTypeColor = classes.globals.ralmetec_blue;
                                break;
                            case "ralmetec_box":
                                DashDev.DevType = FontAwesome.Sharp.IconChar.Suitcase;
                                DashDev.DevTypeColor = classes.globals.ralmetec_black_color;
                                break;
                            case "ralmetec_box_old":
                                DashDev.DevType = FontAwesome.Sharp.IconChar.Suitcase;
                                DashDev.DevTypeColor = classes.globals.ralmetec_black_color;
                                break;
                            case "impinj":
                                DashDev.DevType = FontAwesome.Sharp.IconChar.None;
                                // The reader logo comes from an embedded byte array and is turned
                                // into an image, then scaled to 23×23 to fit the icon slot.
                                DashDev.DevTypeCustom = classes.globals.ResizeImage(classes.globals.ConvertByteArrayToImage(Properties.Resources.impinj), 23, 23);
                                break;
                            default:
                                DashDev.DevType = FontAwesome.Sharp.IconChar.Suitcase;
                                DashDev.DevTypeColor = classes.globals.ralmetec_black_color;
                                break;
                        }

                        // These are defaults for every type. The cloud branch below can hide the
                        // RF toggle again.
                        DashDev.ShowRfToggle = true;
                        DashDev.Enabled = true;
                        // in questo caso crea dispositivo cloud
                        switch (d.tipologia)
                        {
                            // The status lookup uses id_dispositivo. The websocket check below
                            // uses box_id from the returned status, while
                            // DashDev_ToggleButtonStateChanged stores listeners under DeviceId.
                            case "cloud":
                                // controllo aggiornamento dati cloud status
                                if (dic_status_cloud.ContainsKey(d.id_dispositivo))
                                {
                                    // verifico se online
                                    if (dic_status_cloud[(d.id_dispositivo)].is_online)
                                    {
                                        // Online status turns on both the connect toggle and the
                                        // RF toggle. Offline turns both off, so the user cannot
                                        // start reading on a box the cloud reports as down.
                                        DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                        DashDev.StatusIconColor = classes.globals.color_ok;
                                        DashDev.EnableDisabletoggleConnect = true;
                                        DashDev.EnableDisableRfToggle = true;

                                    }
                                    else
                                    {
                                        DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                        DashDev.StatusIconColor = classes.globals.color_error;
                                        DashDev.EnableDisabletoggleConnect = false;
                                        DashDev.EnableDisableRfToggle = false;
                                    }

                                    // ws attivo   
                                    if (classes.globals.ws_enabled_dev_list.ContainsKey(dic_status_cloud[(d.id_dispositivo)].box_id))
                                    {
                                        // The toggle shows Active only when a listener for this
                                        // box is already in the global list. When the form was
                                        // just opened, Load has emptied that list, so every cloud
                                        // toggle starts Inactive.
                                        DashDev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                                    }
                                    else
                                    {
                                        DashDev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                                    }

                                    // imposto lo stato del tracking radio
                                    if (dic_status_cloud[(d.id_dispositivo)].reader_status)
                                    {
                                        // The RF button shows the action it will take next.
                                        // reader_status true means the reader is reading, so the
                                        // icon is Stop in the error color on a panel in the ok
                                        // color. false gives Play in the ok color on a panel in
                                        // the error color.
                                        DashDev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                        DashDev.StatusRfIconColor = classes.globals.color_error;
                                        DashDev.StatusRFPanelColor = classes.globals.color_ok;
                                    }
                                    else
                                    {
                                        DashDev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                        DashDev.StatusRfIconColor = classes.globals.color_ok;
                                        DashDev.StatusRFPanelColor = classes.globals.color_error;
                                    }

                                    // assegno id cloud al controllo per gestione link
                                    DashDev.CloudId = d.id_cloud;

                                    // imposto i chip letti nella giornata
                                    DashDev.DailyChip = dic_status_cloud[(d.id_dispositivo)].n_chip_daily.ToString();

                                    // i lettori i cloud non includono la casia, quindi disbilito tasto rf per ralmetec box (si parte dal presupposto che non ne esistono con i prefissi A0/A1/A2/A3
                                    if (d.id_dispositivo.StartsWith("A"))
                                    {
                                        DashDev.ShowRfToggle = false;
                                    }
                                }
                                else // non ho trovato lo stato dai cloud aggiorno il controllo di conseguenza
                                {
                                    // When no status is found for this id, the control is drawn
                                    // offline and not reading. Both toggles are disabled and the
                                    // daily chip count is shown as "0", but CloudId is still set
                                    // so the web link keeps working.
                                    DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                    DashDev.StatusIconColor = classes.globals.color_error;
                                    DashDev.EnableDisabletoggleConnect = false;
                                    DashDev.EnableDisableRfToggle = false;
                                    DashDev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                                    DashDev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                    DashDev.StatusRfIconColor = classes.globals.color_ok;
                                    DashDev.StatusRFPanelColor = classes.globals.color_error;
                                    DashDev.CloudId = d.id_cloud;
                                    DashDev.DailyChip = "0";
                                }
                                break;

                            // nei dispositivi local gestisco anche il toggle del connect
                            case "ralmetec_box":
                            // The lookup key is built from the same id, IP and rx-port setting
                            // that DashDev_ToggleButtonStateChanged uses when it connects a box.
                            // That way the check finds the client opened through that toggle.
                            case "ralmetec_box_old":
                                // controllo se il dispositivo è connesso alla socket tcp che legge le rilevazioni
                                // per proseguire nel gestire la visibilità del toggle di attivazione lettura rf
                                classes.ClientInfo cli = new classes.ClientInfo();
                                cli.Id = d.id_dispositivo;
                                cli.Ip = d.indirizzo_ip;
                                cli.Port = Properties.Settings.Default.tcp_client_rx.ToString();
                                if (classes.simple_tcp_client_local.list_clients.ContainsKey(cli))
                                {
                                    DashDev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                                }
                                else {
                                    // se non è connesso non faccio nulla
                                    DashDev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                                }

                                // abilito il tasto rf solo se connesso
                                if (DashDev.toggleConnectDisconnect == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
                                {
                                    // The RF toggle follows the TCP connection: a box that is not
                                    // connected cannot take START/STOP through the open client.
                                    DashDev.EnableDisableRfToggle = true;
                                }
                                else
                                {
                                    DashDev.EnableDisableRfToggle = false;
                                }

                                // verifico lo stato online offline della box
                                if (dic_status_local.ContainsKey(d.id_dispositivo) && dic_status_local[(d.id_dispositivo)].is_online)
                                {
                                    // Both checks first test ContainsKey. A box with no status
                                    // entry is therefore drawn offline, with the connect toggle
                                    // disabled and the RF button set to Play.
                                    DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                    DashDev.StatusIconColor = classes.globals.color_ok;
                                    DashDev.EnableDisabletoggleConnect = true;

                                }
                                else
                                {
                                    DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                    DashDev.StatusIconColor = classes.globals.color_error;
                                    DashDev.EnableDisabletoggleConnect = false;
                                }

                                // imposto lo stato del tracking radio
                                if (dic_status_local.ContainsKey(d.id_dispositivo) && dic_status_local[(d.id_dispositivo)].reader_status)
                                {
                                    DashDev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                    DashDev.StatusRfIconColor = classes.globals.color_error;
                                    DashDev.StatusRFPanelColor = classes.globals.color_ok;
                                }
                                else
                                {
                                    DashDev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                    DashDev.StatusRfIconColor = classes.globals.color_ok;
                                    DashDev.StatusRFPanelColor = classes.globals.color_error;
                                }
                                break;

                            // The control starts out disconnected, with both toggles disabled. The
                            // block below decides whether it turns online.
                            case "impinj":
                                DashDev.DevType = FontAwesome.Sharp.IconChar.None;
                                DashDev.DevTypeCustom = classes.globals.ConvertByteArrayToImage(Properties.Resources.impinj);
                                DashDev.ShowRfToggle = true;
                                DashDev.Enabled = true;
                                DashDev.StatusRFPanelColor = classes.globals.color_error;
                                DashDev.EnableDisabletoggleConnect = false;
                                DashDev.EnableDisableRfToggle = false;
                                // When ConnectReader returns true, the control is drawn online
                                // with both toggles on and the connect toggle Active. When it
                                // returns false or throws, the control is drawn offline and
                                // Inactive. An exception from the connect attempt is logged with
                                // the reader IP. Exceptions from registering or listing readers
                                // are swallowed by the outer catch, and the control keeps its
                                // disconnected defaults.
                                try
                                {
                                    // regsitro il lettore per riconnessione automatica
                                    _impinjManager.RegisterReaderForAutoReconnect(d.indirizzo_ip);

                                    // verifico se ancora non è stato connesso
                                    if (!_impinjManager.GetRegisteredReaders().Contains(d.indirizzo_ip))
                                    {
                                        // mostro subito l'icona online
                                        try
                                        {
                                            if (await _impinjManager.ConnectReader(d.indirizzo_ip))
                                            {
                                                DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                                DashDev.StatusIconColor = classes.globals.color_ok;
                                                DashDev.EnableDisabletoggleConnect = true;
                                                DashDev.EnableDisableRfToggle = true;
                                                DashDev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                                            }
                                            else
                                            {
                                                DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                                DashDev.StatusIconColor = classes.globals.color_error;
                                                DashDev.EnableDisabletoggleConnect = false;
                                                DashDev.EnableDisableRfToggle = false;
                                                DashDev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            classes.globals.log.Error("Error connecting to Impinj reader " + d.indirizzo_ip + ": " + ex.Message);
                                            DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                            DashDev.StatusIconColor = classes.globals.color_error;
                                            DashDev.EnableDisabletoggleConnect = false;
                                            DashDev.EnableDisableRfToggle = false;
                                            DashDev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                                        }
                                    }
                                }
                                catch { }
                                break;
                        }

                        // registro gli eventi del controllo
                        DashDev.bOpenWebClick += DashDev_bOpenWebClick;
                        DashDev.ToggleButtonStateChanged += DashDev_ToggleButtonStateChanged;
                        DashDev.deleteClick += DashDev_deleteClick;
                        DashDev.bStartStopRfClick += DashDev_bStartStopRfClick;
                        DashDev.bApplyLabelClick += DashDev_bApplyLabelClick;

                        // aggiungo il controllo al pannello
                        pnlDev.Controls.Add(DashDev);
                    }
                }

            }
            catch (Exception ex)
            {
                // Only the message is logged, without a stack trace. The method does not rethrow,
                // so the awaiting Load or dialog handler still closes the wait form.
                classes.globals.log.Error("init dev test: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on each t_update tick and only changes controls that already exist. It never adds
        /// or removes one, so new database rows appear only through InitDevices. It reads the
        /// device list and statuses again, then walks pnlDev.Controls. The cast in the foreach
        /// expects every child of pnlDev to be a dev_detail_local. A child of another type would
        /// throw, and the inner catch would log it and end this refresh.
        /// </summary>
        private async Task UpdateControls()
        {
            // Waiting here means a tick that arrives during a slow refresh or an RF command waits
            // its turn and does not run alongside it.
            await _semaphoreSlim.WaitAsync();

            try
            {


                try
                {
                    // recupero dispositivi dal db
                    List<dispositivi> lst_dev = await db_ralmetec.GetDbDevices();

                    // remove cloud if token is empty
                    if (classes.globals.cloud_token == "")
                    {
                        // This matches the filter in InitDevices. Cloud controls that already
                        // exist then get no status entry below, so they keep the state they showed
                        // last.
                        lst_dev.RemoveAll(i => i.tipologia == "cloud");
                    }

                    // solo i cloud            
                    List<string> lst_cloud_dev = lst_dev
                        .Where(a => a.tipologia == "cloud")
                        .Select(a => a.id_dispositivo)
                        .ToList();
                    // solo le ralmetec box
                    List<dispositivi> lst_local_dev = lst_dev
                        .Where(a => a.tipologia.Contains("ralmetec_box"))
                        .ToList();

                    // recupero lo stato per tutti i dispositivi cloud, il dictionary di risposta contiene un oggetto DeviceStatusSerializer
                    Dictionary<string, classes.DeviceStatusSerializer> dic_status_cloud = await RalmeTecCloudRestApi.GetListStatusCloud(classes.globals.cloud_token, lst_cloud_dev);
                    // The two status queries run one after the other. The loop starts only after
                    // both have finished.
                    Dictionary<string, classes.DeviceStatusSerializer> dic_status_local = await classes.ralmetec_box_api.GetListStatusLocal(lst_local_dev);

                    // itero i controlli presenti nel form
                    foreach (DalreDor.Controls.dev_detail_local dev in pnlDev.Controls)
                    {
                        switch (dev.Type)
                        {
                            // If the cloud has no status for this id, break leaves the control as
                            // it was. InitDevices, by contrast, draws such a device as offline.
                            case "cloud":
                                // controllo aggiornamento dati cloud status
                                if (dic_status_cloud.ContainsKey(dev.Name))
                                {
                                    // verifico se online
                                    if (dic_status_cloud[(dev.Name)].is_online)
                                    {
                                        dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                        dev.StatusIconColor = classes.globals.color_ok;
                                        dev.EnableDisabletoggleConnect = true;
                                        dev.EnableDisableRfToggle = true;

                                    }
                                    else
                                    {
                                        dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                        dev.StatusIconColor = classes.globals.color_error;
                                        dev.EnableDisabletoggleConnect = false;
                                        dev.EnableDisableRfToggle = false;
                                    }

                                    // ws attivo   
                                    if (classes.globals.ws_enabled_dev_list.ContainsKey(dic_status_cloud[(dev.Name)].box_id))
                                    {
                                        dev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                                    }
                                    else
                                    {
                                        dev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                                    }

                                    // imposto lo stato del tracking radio
                                    if (dic_status_cloud[(dev.Name)].reader_status)
                                    {
                                        dev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                        dev.StatusRfIconColor = classes.globals.color_error;
                                        dev.StatusRFPanelColor = classes.globals.color_ok;
                                    }
                                    else
                                    {
                                        dev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                        dev.StatusRfIconColor = classes.globals.color_ok;
                                        dev.StatusRFPanelColor = classes.globals.color_error;
                                    }

                                    // imposto i chip letti nella giornata
                                    dev.DailyChip = dic_status_cloud[(dev.Name)].n_chip_daily.ToString();
                                }
                                break;

                            // nei dispositivi local gestisco anche il toggle del connect
                            case "ralmetec_box":
                            case "ralmetec_box_old":
                                // The whole box update, including the TCP connection check, is
                                // skipped when the box has no status entry. A box that drops out
                                // of the status reply keeps its last icons and toggle state.
                                if (dic_status_local.ContainsKey(dev.Name))
                                {
                                    // controllo se il dispositivo è connesso alla socket tcp che legge le rilevazioni
                                    // per proseguire nel gestire la visibilità del toggle di attivazione lettura rf
                                    classes.ClientInfo cli = new classes.ClientInfo();
                                    cli.Id = dev.Name;
                                    cli.Ip = dev.DeviceIp;
                                    cli.Port = Properties.Settings.Default.tcp_client_rx.ToString();
                                    if (classes.simple_tcp_client_local.list_clients.ContainsKey(cli))
                                    {
                                        dev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                                    }
                                    else
                                    {
                                        // se non è connesso non faccio nulla
                                        dev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                                    }

                                    // abilito il tasto rf solo se connesso
                                    if (dev.toggleConnectDisconnect == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
                                    {
                                        dev.EnableDisableRfToggle = true;
                                    }
                                    else
                                    {
                                        dev.EnableDisableRfToggle = false;
                                    }

                                    // verifico lo stato online offline della box
                                    if (dic_status_local[(dev.Name)].is_online)
                                    {
                                        dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                        dev.StatusIconColor = classes.globals.color_ok;
                                        dev.EnableDisabletoggleConnect = true;

                                    }
                                    else
                                    {
                                        dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                        dev.StatusIconColor = classes.globals.color_error;
                                        dev.EnableDisabletoggleConnect = false;
                                    }

                                    // imposto lo stato del tracking radio
                                    if (dic_status_local[(dev.Name)].reader_status)
                                    {
                                        dev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                        dev.StatusRfIconColor = classes.globals.color_error;
                                        dev.StatusRFPanelColor = classes.globals.color_ok;
                                    }
                                    else
                                    {
                                        dev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                        dev.StatusRfIconColor = classes.globals.color_ok;
                                        dev.StatusRFPanelColor = classes.globals.color_error;
                                    }
                                }
                                break;

                            // A reader that is not registered gets a connect attempt, the same as
                            // in InitDevices. A registered reader is checked with
                            // CheckReaderStatus. If it is online, IsReading picks the RF icon, and
                            // the connect toggle is set Active whether or not it is reading. If it
                            // is offline, everything is set to the disconnected, not-reading
                            // state.
                            case "impinj":
                                try
                                {
                                    // verifico se ancora non è stato connesso
                                    if (!_impinjManager.GetRegisteredReaders().Contains(dev.DeviceIp))
                                    {
                                        // mostro subito l'icona online
                                        try
                                        {
                                           if (await _impinjManager.ConnectReader(dev.DeviceIp))
                                            {
                                                dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                                dev.StatusIconColor = classes.globals.color_ok;
                                                dev.EnableDisabletoggleConnect = true;
                                                dev.EnableDisableRfToggle = true;
                                                dev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                                            }
                                            else
                                            {
                                                dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                                dev.StatusIconColor = classes.globals.color_error;
                                                dev.EnableDisabletoggleConnect = false;
                                                dev.EnableDisableRfToggle = false;
                                                dev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                                            }

                                        }
                                        catch (Exception ex)
                                        {

                                            dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                            dev.StatusIconColor = classes.globals.color_error;
                                            dev.EnableDisabletoggleConnect = false;
                                            dev.EnableDisableRfToggle = false;
                                            dev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                                        }
                                    }
                                    else
                                    {

                                        // The status check is awaited inside the semaphore, so a
                                        // slow reader holds up the next tick and any RF command
                                        // until it answers.
                                        bool isReaderOnline = await _impinjManager.CheckReaderStatus(dev.DeviceIp);
                                        if (isReaderOnline)
                                        {
                                            dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                            dev.StatusIconColor = classes.globals.color_ok;
                                            dev.EnableDisabletoggleConnect = true;
                                            dev.EnableDisableRfToggle = true;

                                            // if reading
                                            if (_impinjManager.IsReading(dev.DeviceIp))
                                            {
                                                dev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                                dev.StatusRfIconColor = classes.globals.color_error;
                                                dev.StatusRFPanelColor = classes.globals.color_ok;

                                                // update swicth
                                                dev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                                       
                                            }
                                            else
                                            {
                                                dev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                                dev.StatusRfIconColor = classes.globals.color_ok;
                                                dev.StatusRFPanelColor = classes.globals.color_error;
                                                dev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                                            }
                                        }
                                        else
                                        {
                                            dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                            dev.StatusIconColor = classes.globals.color_error;
                                            dev.EnableDisabletoggleConnect = false;
                                            dev.EnableDisableRfToggle = false;
                                            dev.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                                            dev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                            dev.StatusRfIconColor = classes.globals.color_ok;
                                            dev.StatusRFPanelColor = classes.globals.color_error;
                                        }
                                    }
                                }
                                catch
                                {
                                    // Any exception from the manager skips to the next control.
                                    // Because this is the last step of the case, continue does the
                                    // same here as break.
                                    continue;
                                }
                               
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    classes.globals.log.Error("refresh dev: " + ex.Message);
                }
            }
            finally
            {
                // Releasing in finally means an exception or an early exit never leaves the
                // semaphore held. If it stayed held, every later refresh and RF click would wait
                // forever.
                _semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Only the database row id and the new label are filled in before the update. LocalDbId
        /// goes through Convert.ToInt32, so a value that is not numeric throws. Like any database
        /// error, it is swallowed by the empty catch and the user sees nothing.
        /// </summary>
        private async void DashDev_bApplyLabelClick(object? sender, EventArgs e)
        {
            DalreDor.Controls.dev_detail_local dev_dash = (DalreDor.Controls.dev_detail_local)sender;

            try
            {
                // Compilo dispositivo db locale
                dispositivi dev_local = new dispositivi();
                dev_local.id = Convert.ToInt32(dev_dash.LocalDbId);
                dev_local.etichetta = dev_dash.DevLabel;
                await db_ralmetec.UpdateLabelDevice(dev_local);
            }
            catch { }
        }


        /// <summary>
        /// Sends a start or stop reading command for the clicked device and updates its RF icon
        /// only when the device accepts it. The timer is stopped first and the semaphore taken
        /// second, so no refresh can redraw the button while the command is in flight. The timer
        /// starts again only after the semaphore has been released.
        /// </summary>
        private async void DashDev_bStartStopRfClick(object? sender, EventArgs e)
        {
            t_update.Stop();
            await _semaphoreSlim.WaitAsync();
            try
            {
                DalreDor.Controls.dev_detail_local d = (DalreDor.Controls.dev_detail_local)sender;

                // faccio subito il cast e recupero i valori dal controllo
                string id_dev = d.DeviceId;
                string type = d.Type;

                // send to cloud server rf control
                if (type == "cloud")
                {
                    try
                    {
                        DeviceSetStatusSerializer set = new DeviceSetStatusSerializer();
                        set.box_id = id_dev;
                        // imposto il valore booleano dello stato richiesto
                        set.reader_status = false;
                        // Play on the button means the reader is not reading, so a Play click asks
                        // for reader_status true, which starts reading. Example: the button shows
                        // Play, true is sent, the server answers 200, and the button becomes Stop
                        // in the error color on a panel in the ok color.
                        if (d.RfStatus == FontAwesome.Sharp.IconChar.Play)
                        {
                            set.reader_status = true;
                        }

                        RestSharp.RestResponse res = await RalmeTecCloudRestApi.set_box_status(classes.globals.cloud_token, set);
                        // Only HTTP 200 changes the button. Any other status, or an exception,
                        // leaves it as it was, and the next UpdateControls pass redraws it from
                        // the cloud status.
                        if (res.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            if (set.reader_status)
                            {
                                d.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                d.StatusRfIconColor = classes.globals.color_error;
                                d.StatusRFPanelColor = classes.globals.color_ok;
                            }
                            else
                            {
                                d.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                d.StatusRfIconColor = classes.globals.color_ok;
                                d.StatusRFPanelColor = classes.globals.color_error;
                            }
                        }
                    }
                    catch { }
                }
                // local
                else if (type == "ralmetec_box" || type == "ralmetec_box_old")
                {
                    try
                    {
                        // The command is sent only while the connect toggle is Active. When a box
                        // is not connected, the click does nothing.
                        if (d != null)
                        {
                            // invio il comando solo se è in stato active (ossia connesso al server che stin asoclatando i dati letti)
                            if (d.toggleConnectDisconnect == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
                            {
                                // inoltro la richiesta sul tasto radio
                                string command = "";
                                if (d.RfStatus == FontAwesome.Sharp.IconChar.Play)
                                {
                                    command = "START";
                                }
                                else
                                {
                                    command = "STOP";
                                }


                                // se la lettura non è usata come comando ossia non sono stesse porte
                                if (!(Properties.Settings.Default.tcp_client_cmd == Properties.Settings.Default.tcp_client_rx))
                                {

                                    // invio il comando alla porta indicata nelle impostazioni del server
                                    String res = await tcp_send_local.send_local(
                                        d.DeviceIp,
                                        Properties.Settings.Default.tcp_client_cmd,
                                        command,
                                        2000);

                                    // se la risposta contiene OK
                                    if (res.Contains("OK"))
                                    {
                                        if (command == "START")
                                        {
                                            d.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                            d.StatusRfIconColor = classes.globals.color_error;
                                            d.StatusRFPanelColor = classes.globals.color_ok;
                                        }
                                        else
                                        {
                                            d.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                            d.StatusRfIconColor = classes.globals.color_ok;
                                            d.StatusRFPanelColor = classes.globals.color_error;
                                        }

                                    }

                                }
                                else
                                {
                                    // costruisco l'oggetto cliente per accedere all'istanza aperta con le informazioni a cui inviare il comando
                                    classes.ClientInfo cli = new classes.ClientInfo();
                                    // In this branch the command port equals the rx port, so this
                                    // key has the same id, IP and port as the one used when the
                                    // toggle connected the box. Commands are ended with CR LF. If
                                    // no client is stored under this key, the exception is
                                    // swallowed by the catch below.
                                    cli.Id = d.DeviceId.ToString();
                                    cli.Ip = d.DeviceIp.ToString();
                                    cli.Port = Properties.Settings.Default.tcp_client_cmd.ToString();


                                    // invio il comando
                                    classes.simple_tcp_client_local.list_clients[cli].Send(command + "\r\n");
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                else if (type == "impinj")
                {
                    // Reading is started with the filter from the tcp settings entry
                    // filtro_lettori_standard and the device IP. The button flips only when
                    // StartReading or StopReading returns true, and failures are logged.
                    try
                    {
                        // Se il toggle connetti è attivo, gestisco la lettura
                        if (d.toggleConnectDisconnect == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
                        {
                            // se non sta leggendo avvio la lettura
                            if (d.RfStatus == FontAwesome.Sharp.IconChar.Play)
                            {
                                if (_impinjManager.StartReading(Properties.Settings.Default.filtro_lettori_standard, d.DeviceIp))
                                {
                                    // play
                                    d.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                    d.StatusRfIconColor = classes.globals.color_error;
                                    d.StatusRFPanelColor = classes.globals.color_ok;
                                }
                            }
                            else
                            {
                                if (_impinjManager.StopReading(d.DeviceIp))
                                {
                                    // stop
                                    d.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                    d.StatusRfIconColor = classes.globals.color_ok;
                                    d.StatusRFPanelColor = classes.globals.color_error;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        classes.globals.log.Error("Error controlling Impinj reader: " + ex.Message);
                    }
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }
            t_update.Start();


        }

        /// <summary>
        /// Deletes only after the user confirms with Yes. The database row is found by id and type.
        /// The control is removed from pnlDev by its Name, which InitDevices set to the device id.
        /// </summary>
        private async void DashDev_deleteClick(object? sender, EventArgs e)
        {
            // show msg box
            if (MessageBox.Show(Properties.resource.form_devices_delete_msg.ToString(), Properties.resource.form_devices_delete_int.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DalreDor.Controls.dev_detail_local dev = (DalreDor.Controls.dev_detail_local)sender;

                dispositivi d = new dispositivi();
                string id_dev = dev.DeviceId;
                string type = dev.Type;

                d.id_dispositivo = id_dev;
                d.tipologia = type;

                // cancello il dispositivo dal db e dal pannello
                await db_ralmetec.DeleteDevice(d);
                pnlDev.Controls.RemoveByKey(d.id_dispositivo);
            } 
        }

        /// <summary>
        /// Reacts to the connect toggle according to the device type. Cloud devices open or close a
        /// websocket listener, box devices open or close a TCP reading client, and readers are
        /// connected or disconnected through _impinjManager. Every failure is swallowed by the
        /// outer catch, so a failed connect can leave the toggle showing Active.
        /// </summary>
        private async void DashDev_ToggleButtonStateChanged(object? sender, EventArgs e)
        {
            DalreDor.Controls.dev_detail_local dev_dash = (DalreDor.Controls.dev_detail_local)sender;

            try
            {
                // id cloud
                if (dev_dash.Type == "cloud")
                {
                    // connect
                    if (dev_dash.toggleConnectDisconnect == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
                    {
                        // instanzio se non trova il dispositivo in classes
                        if (!classes.globals.ws_enabled_dev_list.ContainsKey(dev_dash.DeviceId))
                        {
                            // The listener is stored in the global list and gets its handler
                            // before the client is awaited. UpdateControls can then already see
                            // the box as connected while the connection is being set up.
                            classes.websocket_listener ws = new classes.websocket_listener();
                            ws.dataReceivedEvent += Ws_dataReceivedEvent;
                            classes.globals.ws_enabled_dev_list[dev_dash.DeviceId] = ws;
                            await ws.RunWebSocketClient(classes.globals.cloud_token, dev_dash.DeviceId);
                        }
                    }
                    else
                    {
                        // rimuovo la classe WS dalla lista dei WS configurati
                        if (classes.globals.ws_enabled_dev_list.ContainsKey(dev_dash.DeviceId))
                        {
                            // sgancio dall'evento di update
                            try
                            {
                                // Detaching, closing and removing from the list each have their
                                // own try. The listener is taken out of the list even if detaching
                                // or closing throws.
                                classes.globals.ws_enabled_dev_list[dev_dash.DeviceId].dataReceivedEvent -= Ws_dataReceivedEvent;
                                Debug.WriteLine("close ws");
                            }
                            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }


                            // chiusura connessione
                            try
                            {
                                await classes.globals.ws_enabled_dev_list[dev_dash.DeviceId].websocket.CloseAsync(WebSocketCloseStatus.NormalClosure, "none", CancellationToken.None);
                            }
                            catch { }
                        
                            // rimozione dalla lista
                            classes.globals.ws_enabled_dev_list.Remove(dev_dash.DeviceId);
                        }
                    }
                }
                // id box locale
                else if (dev_dash.Type == "ralmetec_box" || dev_dash.Type == "ralmetec_box_old")
                {
                    // prepara il client base
                    classes.ClientInfo c = new classes.ClientInfo();
                    // The port is the rx-port setting, the same key that InitDevices,
                    // UpdateControls and the RF command path use to find this client.
                    c.Ip = dev_dash.DeviceIp;
                    c.Id = dev_dash.DeviceId;
                    c.Port = Properties.Settings.Default.tcp_client_rx.ToString();

                    // se attivo il toggle connetti
                    if (dev_dash.toggleConnectDisconnect == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
                    {
                        // se il box è online
                        if (dev_dash.StatusIconColor == classes.globals.color_ok)
                        {
                            // abilita connessione socket
                            try
                            {
                                // A box is connected only when its status icon color is currently
                                // the ok color, which means the last refresh drew it online.
                                // Otherwise the toggle moves but no client is opened.
                                classes.simple_tcp_client_local.ConnectClient(c);
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        // disconnette il lettore tcp
                        try
                        {
                            await classes.simple_tcp_client_local.DisconnectClient(c);
                        }
                        catch { }
                    }
                }
                // gestore lettore impinj (dev_type = impinj)
                else if (dev_dash.Type == "impinj")
                {
                    // se attivo il toggle connetti
                    if (dev_dash.toggleConnectDisconnect == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
                    {
                        // When the connect fails, the toggle is set back to Inactive so the
                        // control matches the reader. When it succeeds, the reader is drawn online
                        // and the RF toggle is turned on.
                        if (await _impinjManager.ConnectReader(dev_dash.DeviceIp))
                        {
                            dev_dash.EnableDisableRfToggle = true;
                            dev_dash.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                            dev_dash.StatusIconColor = classes.globals.color_ok;
                        }
                        else
                        {
                            dev_dash.toggleConnectDisconnect = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
                            dev_dash.EnableDisableRfToggle = false;
                            dev_dash.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                            dev_dash.StatusIconColor = classes.globals.color_error;
                        }
                    }
                    else
                    {
                        // Disconnects the reader at this IP, disables the RF toggle and draws it
                        // offline straight away, without waiting for the next refresh.
                        _impinjManager.DisconnectAll(dev_dash.DeviceIp);
                        dev_dash.EnableDisableRfToggle = false;
                        dev_dash.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                        dev_dash.StatusIconColor = classes.globals.color_error;
                    }
                }
            }
            catch { }
        }

        // Apertura web cloud area
        private void DashDev_bOpenWebClick(object? sender, EventArgs e)
        {
            // Cloud devices open their page on the cloud portal using CloudId, and box devices
            // open their built-in web page at the device IP. Other types open nothing.
            // UseShellExecute true makes the system's default browser handle the address. Any
            // failure to launch is swallowed.
            try
            {
                // indirizzo web app
                DalreDor.Controls.dev_detail_local dev_dash = (DalreDor.Controls.dev_detail_local)sender;

                string cloud_id = dev_dash.CloudId;
                string type = dev_dash.Type;

                // id cloud
                if (type == "cloud")
                {
                    Process.Start(new ProcessStartInfo($"https://portal.example/cloud_app/box_detail/{cloud_id}/") { UseShellExecute = true });
                }
                // id box locale
                else if (type == "ralmetec_box" || type == "ralmetec_box_old")
                {
                    Process.Start(new ProcessStartInfo($"http://{dev_dash.DeviceIp}") { UseShellExecute = true });
                }

            }
            catch
            {
            }
        }


        /// <summary>
        /// The designer sets the interval to 5000 and starts the timer enabled, so this runs about
        /// every five seconds. Ticks that arrive during a running refresh wait on the semaphore
        /// inside UpdateControls.
        /// </summary>
        private async void t_update_Tick(object sender, EventArgs e)
        {
            // refresh data
            await UpdateControls();
        }


        //metodo evento per visualizzare altri dati
        private void Ws_dataReceivedEvent(object? sender, classes.websocket_listener.dataReceivedEventArgs e)
        {
            // Turns one websocket detection into a rilevazioni row, appends it to the grid's list,
            // scrolls to the end and updates the counter. Any parse or grid failure drops that
            // detection without logging.
            try
            {

                string box_tag = e.detection.label_box;
                string epc = e.detection.epc;
                string antenna = e.detection.antenna;
                // datetime_tag is split at 'T' into a date part and a time part. A tag without 'T'
                // throws here, and the detection is dropped by the empty catch.
                string datetime_tag_date = e.detection.datetime_tag.Split('T')[0];
                string datetime_tag_time = e.detection.datetime_tag.Split('T')[1];
                // Time parts longer than 19 characters lose their last three characters. For
                // example, a 22-character time part keeps its first 19. The joined string is then
                // parsed by Convert.ToDateTime with the current culture.
                if (datetime_tag_time.Length > 19)
                {
                    datetime_tag_time = e.detection.datetime_tag.Split('T')[1].Substring(0, e.detection.datetime_tag.Split('T')[1].Length - 3);
                }
                DateTime dt = Convert.ToDateTime(datetime_tag_date + " " + datetime_tag_time);
                string rssi = e.detection.rssi;

                // The header's rilevazioni and this row must keep matching property names, because
                // the grid columns are bound to them by MappingName.
                db_ralmetec.rilevazioni r = new db_ralmetec.rilevazioni();
                r.codice_chip = epc;
                r.antenna = antenna;
                r.id_dispositivo = box_tag;
                r.orario_rilevazione = dt;
                r.rssi = rssi;

                // aggiungo dati alla lista
                classes.globals._detections = (BindingList<db_ralmetec.rilevazioni>)DataGridDetections.DataSource;
                classes.globals._detections.Add(r);


                // aggiorno la griglia
                this.DataGridDetections.Refresh();
                // scrollo automaticamente all'elemento appena inserito
                if (DataGridDetections.View.Records.Count > 0)
                {
                    // The last record of View.Records is the last row in the current sort and
                    // filter order. With a sort active, that may not be the row just added.
                    var lastRecord = DataGridDetections.View.Records[DataGridDetections.View.Records.Count - 1];
                    int lastRowIndex = DataGridDetections.TableControl.ResolveToRowIndex(lastRecord);

                    DataGridDetections.TableControl.ScrollRows.ScrollInView(lastRowIndex);
                    DataGridDetections.TableControl.UpdateScrollBars();
                }
             
                // aggiorno conatore
                AggiornaContatore(classes.globals._detections.Count);

            }
            catch
            {
            }

        }


        // metodo background che processa i dati in arrivo dalla coda
        void ConsumeData(CancellationToken cancellationToken)
        {
            // Background loop that moves detections from DataQueue into the grid. Each dequeued
            // item is added, refreshed and scrolled on the UI thread through Invoke. Invoke blocks
            // until the UI has handled that item, so items go in one at a time and in queue order.
            // Errors for a single item are logged and the loop moves on. Only a cancelled token
            // ends it.
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    // elaboro la coda se contiene elementi
                    while (classes.DataQueue.Count() > 0)
                    {
                        try
                        {
                            // estraggo il risultato dalla coda
                            var det = classes.DataQueue.Dequeue();

                            // Null entries from the queue are skipped, and they do not change the
                            // counter.
                            if (det != null)
                            {

                                // aggiungo dati alla lista e aggiorno la griglia nel thread corretto
                                DataGridDetections.Invoke(new Action(() =>
                                {
                                    classes.globals._detections = (BindingList<db_ralmetec.rilevazioni>)DataGridDetections.DataSource;
                                    classes.globals._detections.Add(det);
                                    this.DataGridDetections.Refresh();
                                    // scrollo automaticamente all'elemento appena inserito
                                    if (DataGridDetections.View.Records.Count > 0)
                                    {
                                        var lastRecord = DataGridDetections.View.Records[DataGridDetections.View.Records.Count - 1];
                                        int lastRowIndex = DataGridDetections.TableControl.ResolveToRowIndex(lastRecord);

                                        DataGridDetections.TableControl.ScrollRows.ScrollInView(lastRowIndex);
                                        DataGridDetections.TableControl.UpdateScrollBars();
                                    }

                                }));
                                
                                // aggiorno conatore
                                AggiornaContatore(classes.globals._detections.Count);
                            }
                        }
                        catch (Exception err)
                        {
                                // The loop does not stop here. For example, if Invoke fails
                                // because the grid has already closed, the error is logged and the
                                // next item is tried.
                                classes.globals.log.Error("consume data test devices" + err.Message);
                        }
                    }
                }
            }
            catch (OperationCanceledException) { }
        }

        /// <summary>
        /// Cleans up in this order: websocket handlers and sockets, local TCP clients, reader
        /// monitoring and connections, the wait form, and finally the background loop. Each step
        /// has its own try, so a failure in one does not skip the rest.
        /// </summary>
        private async void form_devices_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (KeyValuePair<string, classes.websocket_listener> ws in classes.globals.ws_enabled_dev_list)
            {
                try
                {
                    // The listeners stay in the global list. Only this form's handler is removed,
                    // and the next Load of this form clears the list.
                    ws.Value.dataReceivedEvent -= Ws_dataReceivedEvent;
                    Debug.WriteLine("close ws");
                }
                catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
                // close websocket
                try
                {
                    // CloseAsync is started but not awaited. The loop moves on without waiting for
                    // each socket to finish closing.
                    ws.Value.websocket.CloseAsync(WebSocketCloseStatus.NormalClosure, "none", CancellationToken.None);
                }
                catch { }
            }

            // disconnect all clients and stop listener
            try
            {
                // Closes every local TCP client, including those opened by the box connect
                // toggles.
                await classes.simple_tcp_client_local.DisconnectAllClients();
            }
            catch { }

            // Disconnect Impinj readers
            try
            {
                // Monitoring is stopped and disposed before the readers are disconnected, so the
                // auto-reconnect logic does not try to reconnect readers in the middle of the
                // shutdown. Setting the field to null afterwards drops this form's reference to
                // the manager.
                _impinjManager.StopConnectionMonitoring();
                _impinjManager.DisposeConnectionMonitoring();
                _impinjManager.DisconnectAll();
                _impinjManager = null;
            }
            catch (Exception ex)
            {
                classes.globals.log.Error("Error disconnecting Impinj readers fdevices: " + ex.Message);
            }

            // in chiusura se è sempre visibile il metodo wait lo fa chiudere
            try { waitForm.Close(); } catch { }

            // stop background task
            cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Sets the counter label to the number passed in. Callers pass the detection list's Count,
        /// not an index. From a background thread, such as ConsumeData, it queues the update with
        /// BeginInvoke and does not block. On the UI thread it sets the text directly.
        /// </summary>
        private void AggiornaContatore(int index)
        {
            if (lblCountDetections.InvokeRequired)
            {
                //comando control invoke
                lblCountDetections.BeginInvoke((MethodInvoker)(() =>
                {
                    lblCountDetections.Text = index.ToString();
                }));
            }
            else
            {
                lblCountDetections.Text = index.ToString();
            }
        }
        /// <summary>
        /// Saves the rows as they appear in the grid's current view, so active filters and sorting
        /// carry over into the file. The suggested file name is "detections_" followed by today's
        /// date in yyyy-MM-dd form. No header line is written. If the dialog is cancelled, nothing
        /// is written. StreamWriter overwrites a file that already exists.
        /// </summary>
        private void ExportToCsv()
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                FileName = $"detections_{DateTime.Now.ToString("yyyy-MM-dd")}",
                FilterIndex = 2,
                Filter = "CSV Files(*.csv)|*.csv"
            };

            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //Get the path of specified file
                using (var writer = new StreamWriter(sfd.FileName))
                {
                    // Write data rows with actual data types
                    var records = DataGridDetections.View.Records;
                    // Records whose Data is not a rilevazioni are skipped without logging.
                    foreach (var record in records)
                    {
                        var rec = record.Data as db_ralmetec.rilevazioni;
                        if (rec != null)
                        {
                            try
                            {
                                // Each line is chip, time as HH:mm:ss.fff, antenna, device, date
                                // as yyyyMMdd and rssi, each followed by the csv_separator
                                // setting, so every line ends with a trailing separator. With ";"
                                // as the separator, a row comes out as
                                // chip;time;antenna;device;date;rssi;. A null field throws before
                                // anything is written, so that row is logged and left out
                                // entirely.
                                writer.Write(rec.codice_chip.ToString() + Properties.Settings.Default.csv_separator + Convert.ToDateTime(rec.orario_rilevazione).ToString("HH:mm:ss.fff") + Properties.Settings.Default.csv_separator + rec.antenna.ToString() + Properties.Settings.Default.csv_separator + rec.id_dispositivo.ToString() + Properties.Settings.Default.csv_separator + Convert.ToDateTime(rec.orario_rilevazione).ToString("yyyyMMdd") + Properties.Settings.Default.csv_separator + rec.rssi.ToString() + Properties.Settings.Default.csv_separator);
                                writer.WriteLine();
                            }
                            catch (Exception ex)
                            {
                                classes.globals.log.Error("Export csv frm_devices: " + ex.Message);
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// The click only opens the save dialog and the export.
        /// </summary>
        private void bDownloadCsv_Click(object sender, EventArgs e)
        {
            ExportToCsv();
        }

        /// <summary>
        /// Empties the shared detection list after a Yes in a styled confirmation box. The box
        /// style is set on the static MessageBoxAdv.MessageBoxStyle each time, so it also applies
        /// to later MessageBoxAdv calls elsewhere. Because the grid is bound to the same list,
        /// refreshing it shows the grid empty.
        /// </summary>
        private void bDeleteData_Click(object sender, EventArgs e)
        {
            // show msg box
            Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.VS2012Light;
            if (Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.frm_devices_delete_data_msg.ToString(), Properties.resource.form_devices_delete_int.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                classes.globals._detections.Clear();
                DataGridDetections.Refresh();
            }
        }

        /// <summary>
        /// Shared by the delete and CSV buttons. Pressing the mouse turns the icon to the highlight
        /// orange, hovering turns it to light orange, and mouse up or leave turns it back to
        /// WhiteSmoke.
        /// </summary>
        private void bDeselectAll_MouseDown(object sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton? b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                b.IconColor = classes.globals.ralmetec_highlight_orange_color;
            }
        }

        /// <summary>
        /// On release, WhiteSmoke comes back even while the pointer is still over the button. The
        /// hover color returns only when MouseHover fires again.
        /// </summary>
        private void bDeselectAll_MouseUp(object sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton? b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                b.IconColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// MouseHover fires once after the pointer has rested on the button, not on each move, so
        /// the light orange appears after a short delay.
        /// </summary>
        private void bDeselectAll_MouseHover(object sender, EventArgs e)
        {
            FontAwesome.Sharp.IconButton? b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                b.IconColor = classes.globals.ralmetec_orange_light_color;
            }
        }

        /// <summary>
        /// Leaving the button always restores WhiteSmoke, whether or not it was pressed.
        /// </summary>
        private void bDeselectAll_MouseLeave(object sender, EventArgs e)
        {
            FontAwesome.Sharp.IconButton? b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                b.IconColor = Color.WhiteSmoke;
            }
        }

    }
}
