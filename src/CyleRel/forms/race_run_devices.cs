/*
 * Shows the devices of one race as a list of status panels and lets the operator start or stop
 * reading, add or delete devices, set the clock of local boxes and insert detections by bib
 * number. On load, InitDevices reads the device table, gets status from the cloud API, from the
 * local boxes and from the reader manager, and adds one dev_detail_race panel per device, keyed by
 * its id. A 5-second timer then calls UpdateControls to repaint those panels. UpdateControls and
 * the start/stop handler share a one-slot semaphore, so a refresh and a reader command never
 * overlap. Manual and cloud-downloaded detections are not written here: each one is built as a
 * rilevazioni record and placed on DataQueue.
 */
using FontAwesome.Sharp;
using CyleRel.classes;
using CyleRel.Properties;
using RestSharp;
using Syncfusion.WinForms.ListView;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static CyleRel.classes.db_ralmetec;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;

namespace CyleRel.forms
{

    public class race_run_devices : Form
    {
        /// <summary>
        /// Race this window works on; its id is used to turn a bib number into a chip code in
        /// InserimentoManualePettorale.
        /// </summary>
        private db_ralmetec.gare GARA;
        /// <summary>
        /// Ids of the cloud devices. Rebuilt on every load or refresh and passed to the cloud
        /// status request.
        /// </summary>
        private List<string> lst_cloud_dev = new List<string>();
        /// <summary>
        /// Local box devices (tipologia containing "ralmetec_box"). Rebuilt on every load or
        /// refresh and also used by the clock sync button.
        /// </summary>
        private List<db_ralmetec.dispositivi> lst_local_dev = new List<db_ralmetec.dispositivi>();
        private List<db_ralmetec.dispositivi> lst_local_dev_impinj = new List<db_ralmetec.dispositivi>();
        /// <summary>
        /// May be null when the form is opened without a manager; every status check and start/stop
        /// path tests for null before using it.
        /// </summary>
        private ImpinjReaderManager _impinjManager;
        /// <summary>
        /// True while the add-device dialog is open; the refresh timer skips its ticks until the
        /// dialog's FormClosing handler clears it.
        /// </summary>
        private bool open_local_dev_add;
        /// <summary>
        /// Single-slot lock taken by UpdateControls and DashDev_bStartStopRfClick, so a periodic
        /// repaint cannot run while a start/stop command is changing the same panel.
        /// </summary>
        private SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1, 1);
        /// <summary>
        /// When true, the operator is typing a time by hand and the one-second clock tick stops
        /// overwriting txtManInsertTime.
        /// </summary>
        private bool editTimeFlag;

        /// <summary>
        /// Replaces the designer's fixed Italian captions with the localized strings from the
        /// resource file. It must run after InitializeComponent, or the designer texts would
        /// overwrite these.
        /// </summary>
        void Traduci()
        {
            this.bAddDevice.Text = Properties.resource.aggiungi_dispositivo;
            lblIntInserimentoMan.Text = Properties.resource.inserimento_manuale;
            lblTipoRilevazione.Text = Properties.resource.tipologia_rilevazione;
            lblPettorale.Text = Properties.resource.user_add_pettorale;
            lblOrario.Text = Properties.resource.orario;
            lblData.Text = Properties.resource.race_list_dg_data_gara;
        }

        /// <summary>
        /// The reader manager is optional. The time box starts read-only and is driven by
        /// t_update_time until the pen button enables editing.
        /// </summary>
        public race_run_devices(db_ralmetec.gare gara, ImpinjReaderManager _impinjMan = null)
        {
            InitializeComponent();
            Traduci();

            this.GARA = gara;
            this._impinjManager = _impinjMan;
            this.editTimeFlag = false;
            this.txtManInsertTime.Enabled = false;
            open_local_dev_add = false;

            // Binds the detection-type combo to the global key/value collection. Only the selected
            // position is used later: InserimentoManualePettorale writes SelectedIndex, not the
            // Key, into the device id.
            cmbTipoRilevazione.DataSource = new BindingSource(globals.race_box_type, null);
            cmbTipoRilevazione.DisplayMember = "Value";
            cmbTipoRilevazione.ValueMember = "Key";
            cmbTipoRilevazione.SelectedIndex = 0;

            // Defaults the manual-insert date to today; the time comes separately from
            // txtManInsertTime.
            dtDataInsert.Value = DateTime.Now;
        }

        /// <summary>
        /// Builds the panel list. It loads all devices from the database, drops cloud devices when
        /// there is no cloud token, and queries cloud and local status in one batch each. It then
        /// adds a panel only for ids not yet present in pnlDev, so calling it again after adding a
        /// device appends new panels and leaves the existing ones alone.
        /// </summary>
        private async Task InitDevices()
        {

            // carico tutti i dispositivi
            List<dispositivi> lst_dev = await db_ralmetec.GetDbDevices();
            // With an empty token, cloud devices are removed before the cloud status call, so that
            // call receives an empty id list.
            if (globals.cloud_token == "")
            {
                lst_dev.RemoveAll(i => i.tipologia == "cloud");
            }
            // dispositivi cloud
            lst_cloud_dev = lst_dev.Where(a => a.tipologia == "cloud").Select(a => a.id_dispositivo).ToList();

            // dispositivi local
            lst_local_dev = lst_dev.Where(a => a.tipologia.Contains("ralmetec_box")).ToList();

            lst_local_dev_impinj = lst_dev.Where(a => a.tipologia.Contains("impinj")).ToList();

            // stato dispositivi
            // da cloud
            Dictionary<string, DeviceStatusSerializer> dic_status_cloud = await RalmeTecCloudRestApi.GetListStatusCloud(globals.cloud_token, lst_cloud_dev);
            // da locale
            Dictionary<string, DeviceStatusSerializer> dic_status_local = await ralmetec_box_api.GetListStatusLocal(lst_local_dev);

            // Panels are keyed by id_dispositivo through their Name, which is what
            // Controls.ContainsKey and later RemoveByKey rely on.
            foreach (dispositivi d in lst_dev)
            {
                string deviceId = d.id_dispositivo;
                // se il pannello non esiste lo creo
                if (!pnlDev.Controls.ContainsKey(deviceId))
                {
                    // se il dischpositivo è un cloud ma non ho un token salto il dispositivo
                    if ((d.tipologia == "cloud") && (dic_status_cloud.Count == 0))
                    {
                        continue;
                    }

                    // Each panel keeps the database row id in LocalDbId;
                    // DashDev_cmbTipoSelectedChanged uses it to update that row.
                    DalreDor.Controls.dev_detail_race DashDev = new DalreDor.Controls.dev_detail_race();
                    DashDev.Name = d.id_dispositivo;
                    DashDev.Dock = DockStyle.Top;
                    DashDev.Type = d.tipologia;
                    DashDev.DeviceId = d.id_dispositivo;
                    DashDev.DeviceIp = d.indirizzo_ip;
                    DashDev.TipologiaBoxGara = d.tipo_rilevazione;
                    DashDev.LocalDbId = d.id.ToString();


                    // The first switch picks the type icon only. Reader-manager devices use a
                    // resized bitmap from the resources instead of a FontAwesome glyph, and
                    // unknown types fall back to the box icon.
                    switch (d.tipologia)
                    {
                        case "cloud":
                            DashDev.DevType = FontAwesome.Sharp.IconChar.Cloud;
                            DashDev.DevTypeColor = globals.ralmetec_blue;
                            DashDev.CloudDownloadVisible = true;
                            break;
                        case "ralmetec_box":
                        case "ralmetec_box_old":
                            DashDev.DevType = FontAwesome.Sharp.IconChar.Suitcase;
                            DashDev.DevTypeColor = globals.ralmetec_black_color;
                            break;
                        case "impinj":
                            DashDev.DevType = FontAwesome.Sharp.IconChar.None;
                            DashDev.DevTypeCustom = globals.ResizeImage(globals.ConvertByteArrayToImage(Resources.impinj), 23, 23);
                            break;
                        default:
                            DashDev.DevType = FontAwesome.Sharp.IconChar.Suitcase;
                            DashDev.DevTypeColor = globals.ralmetec_black_color;
                            break;
                    }

                    // The RF toggle is shown by default; only cloud devices whose id starts with
                    // "A" hide it below.
                    DashDev.ShowRfToggle = true;
                    DashDev.Enabled = true;

                    // The second switch paints the status. Convention used throughout the file: a
                    // Stop glyph with the ok panel colour means the reader is reading, so the
                    // button will stop it; a Play glyph with the error panel colour means it is
                    // idle.
                    switch (d.tipologia)
                    {
                        case "cloud":
                            if (dic_status_cloud.ContainsKey(d.id_dispositivo))
                            {
                                if (dic_status_cloud[d.id_dispositivo].is_online)
                                {
                                    DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                    DashDev.StatusIconColor = globals.color_ok;
                                }
                                else
                                {
                                    DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                    DashDev.StatusIconColor = globals.color_error;
                                }

                                // se il reader è attivo
                                if (dic_status_cloud[d.id_dispositivo].reader_status)
                                {
                                    DashDev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                    DashDev.StatusRfIconColor = globals.color_error;
                                    DashDev.StatusRFPanelColor = globals.color_ok;

                                }
                                else
                                {
                                    DashDev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                    DashDev.StatusRfIconColor = globals.color_ok;
                                    DashDev.StatusRFPanelColor = globals.color_error;
                                }

                                DashDev.CloudId = d.id_cloud;
                                DashDev.DailyChip = dic_status_cloud[d.id_dispositivo].n_chip_daily.ToString();

                                if (d.id_dispositivo.StartsWith("A"))
                                {
                                    DashDev.ShowRfToggle = false;
                                }

                            }
                            else
                            {
                                // A cloud device missing from the status map is painted as offline
                                // and idle, with a daily chip count of "0".
                                DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                DashDev.StatusIconColor = globals.color_error;
                                DashDev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                DashDev.StatusRfIconColor = globals.color_ok;
                                DashDev.StatusRFPanelColor = globals.color_error;
                                DashDev.DailyChip = "0";
                            }
                            break;
                        case "ralmetec_box":
                        case "ralmetec_box_old":
                            ClientInfo cli = new ClientInfo();

                            cli.Id = d.id_dispositivo;
                            cli.Ip = d.indirizzo_ip;
                            cli.Port = Settings.Default.tcp_client_rx.ToString();

                            // A local box missing from the status map is painted as offline.
                            if (dic_status_local.ContainsKey(d.id_dispositivo) && dic_status_local[d.id_dispositivo].is_online)
                            {
                                DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                DashDev.StatusIconColor = globals.color_ok;
                            }
                            else
                            {
                                DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                DashDev.StatusIconColor = globals.color_error;
                            }
                            if (dic_status_local.ContainsKey(d.id_dispositivo) && dic_status_local[d.id_dispositivo].reader_status)
                            {
                                DashDev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                DashDev.StatusRfIconColor = globals.color_error;
                                DashDev.StatusRFPanelColor = globals.color_ok;
                            }
                            else
                            {
                                DashDev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                DashDev.StatusRfIconColor = globals.color_ok;
                                DashDev.StatusRFPanelColor = globals.color_error;
                            }
                            break;
                        case "impinj":
                            // Check online status
                            bool isReaderOnline = _impinjManager != null && await _impinjManager.CheckReaderStatus(d.indirizzo_ip);
                            if (isReaderOnline)
                            {
                                DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                DashDev.StatusIconColor = globals.color_ok;

                                // Check reading status
                                if (_impinjManager.IsReading(d.indirizzo_ip))
                                {
                                    DashDev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                    DashDev.StatusRfIconColor = globals.color_error;
                                    DashDev.StatusRFPanelColor = globals.color_ok;
                                }
                                else
                                {
                                    DashDev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                    DashDev.StatusRfIconColor = globals.color_ok;
                                    DashDev.StatusRFPanelColor = globals.color_error;
                                }
                            }
                            else
                            {
                                DashDev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                DashDev.StatusIconColor = globals.color_error;
                                DashDev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                DashDev.StatusRfIconColor = globals.color_ok;
                                DashDev.StatusRFPanelColor = globals.color_error;
                            }
                            break;
                    }




                    // Every panel's buttons and its type combo are routed to the shared handlers
                    // in the "devices events" region; those handlers find the device through the
                    // sender panel.
                    DashDev.bOpenWebClick += DashDev_bOpenWebClick;
                    DashDev.deleteClick += DashDev_deleteClick;
                    DashDev.bStartStopRfClick += DashDev_bStartStopRfClick;
                    DashDev.cmbTipoSelectedChanged += DashDev_cmbTipoSelectedChanged;
                    DashDev.bDownloadRilevazioniClick += DashDev_bDownloadRilevazioniClick;

                    // aggiungo
                    pnlDev.Controls.Add(DashDev);
                }
            }
        }

        /// <summary>
        /// Timer-driven repaint of the panels already in pnlDev. It reloads the device list and
        /// status maps the same way InitDevices does, but it never adds or removes panels. A cloud
        /// or local device absent from its status map keeps its previous colours, while
        /// reader-manager devices are asked for their state again on every call.
        /// </summary>
        private async Task UpdateControls()
        {
            // Sincronizza l'accesso al metodo
            await _semaphoreSlim.WaitAsync();
            try
            {
                // carico tutti i dispositivi
                List<dispositivi> lst_dev = await db_ralmetec.GetDbDevices();
                if (globals.cloud_token == "")
                {
                    lst_dev.RemoveAll(i => i.tipologia == "cloud");
                }
                // dispositivi cloud
                lst_cloud_dev = lst_dev.Where(a => a.tipologia == "cloud").Select(a => a.id_dispositivo).ToList();

                // dispositivi local
                lst_local_dev = lst_dev.Where(a => a.tipologia.Contains("ralmetec_box")).ToList();

                // stato dispositivi
                // da cloud
                Dictionary<string, DeviceStatusSerializer> dic_status_cloud = await RalmeTecCloudRestApi.GetListStatusCloud(globals.cloud_token, lst_cloud_dev);
                // da locale
                Dictionary<string, DeviceStatusSerializer> dic_status_local = await ralmetec_box_api.GetListStatusLocal(lst_local_dev);

                // Each child of pnlDev is cast to dev_detail_race, and dev.Name is the device id
                // used to look it up in the status maps.
                foreach (DalreDor.Controls.dev_detail_race dev in pnlDev.Controls)
                {
                    switch (dev.Type)
                    {
                        case "cloud":
                            if (dic_status_cloud.ContainsKey(dev.Name))
                            {
                                if (dic_status_cloud[dev.Name].is_online)
                                {
                                    dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                    dev.StatusIconColor = globals.color_ok;
                                }
                                else
                                {
                                    dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                    dev.StatusIconColor = globals.color_error;
                                }

                                // se il reader è attivo
                                if (dic_status_cloud[dev.Name].reader_status)
                                {
                                    dev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                    dev.StatusRfIconColor = globals.color_error;
                                    dev.StatusRFPanelColor = globals.color_ok;

                                }
                                else
                                {
                                    dev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                    dev.StatusRfIconColor = globals.color_ok;
                                    dev.StatusRFPanelColor = globals.color_error;
                                }

                                // The daily chip count is refreshed only for cloud devices; the
                                // other types have no count.
                                dev.DailyChip = dic_status_cloud[dev.Name].n_chip_daily.ToString();
                            }
                            break;
                        case "ralmetec_box":
                        case "ralmetec_box_old":
                            if (dic_status_local.ContainsKey(dev.Name))
                            {
                                ClientInfo cli = new ClientInfo();

                                cli.Id = dev.Name;
                                cli.Ip = dev.DeviceIp;
                                cli.Port = Settings.Default.tcp_client_rx.ToString();

                                if (dic_status_local[dev.Name].is_online)
                                {
                                    dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                    dev.StatusIconColor = globals.color_ok;
                                }
                                else
                                {
                                    dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                    dev.StatusIconColor = globals.color_error;
                                }
                                if (dic_status_local[dev.Name].reader_status)
                                {
                                    dev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                    dev.StatusRfIconColor = globals.color_error;
                                    dev.StatusRFPanelColor = globals.color_ok;
                                }
                                else
                                {
                                    dev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                    dev.StatusRfIconColor = globals.color_ok;
                                    dev.StatusRFPanelColor = globals.color_error;
                                }
                            }
                            break;
                            case "impinj":
                           
                            bool isReaderOnline = _impinjManager != null && await _impinjManager.CheckReaderStatus(dev.DeviceIp);
                            if (isReaderOnline)
                            {
                                dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleCheck;
                                dev.StatusIconColor = globals.color_ok;

                                if (_impinjManager.IsReading(dev.DeviceIp))
                                {
                                    dev.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                    dev.StatusRfIconColor = globals.color_error;
                                    dev.StatusRFPanelColor = globals.color_ok;
                                }
                                else
                                {
                                    dev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                    dev.StatusRfIconColor = globals.color_ok;
                                    dev.StatusRFPanelColor = globals.color_error;
                                }
                            }
                            else
                            {
                                dev.StatusBoxIcon = FontAwesome.Sharp.IconChar.CircleXmark;
                                dev.StatusIconColor = globals.color_error;
                                dev.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                dev.StatusRfIconColor = globals.color_ok;
                                dev.StatusRFPanelColor = globals.color_error;
                            }
                            break;
                    }
                }
            }
            finally
            {
                // Rilascia il blocco
                _semaphoreSlim.Release();
            }
        }

        #region "base"
        /// <summary>
        /// Pressed look for the icon buttons that share these mouse handlers: the insert button
        /// turns a lighter green (0,160,105), the others turn the highlight orange.
        /// </summary>
        private void bBottom_MouseDown(object sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                if (b.Name == "bInsertManual")
                {
                    b.IconColor = Color.FromArgb(0, 160, 105);
                }
                else
                {
                    b.IconColor = globals.ralmetec_highlight_orange_color;
                }
                
            }
        }
        /// <summary>
        /// Release restores each button's design-time icon colour: gray for the show/hide,
        /// edit-time and sync buttons, green (0,150,95) for the insert button.
        /// </summary>
        private void bBottom_MouseUp(object sender, MouseEventArgs e)
        {
            FontAwesome.Sharp.IconButton b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                if (b.Name == "bAddDevice")
                {
                    b.IconColor = globals.ralmetec_highlight_orange_color; ;
                }
                else if (b.Name == "bShowHideManual" || b.Name == "bEditManualTime" || b.Name == "bSyncBoxes")
                {
                    b.IconColor = Color.Gray;
                }
                else if (b.Name == "bInsertManual")
                {
                    b.IconColor = Color.FromArgb(0, 150, 95);
                }
                
            }
        }
        /// <summary>
        /// Hover uses the same green as the pressed state for the insert button and the light
        /// orange for the rest.
        /// </summary>
        private void bBottom_MouseHover(object sender, EventArgs e)
        {
            FontAwesome.Sharp.IconButton b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                if (b.Name == "bInsertManual")
                {
                    b.IconColor = Color.FromArgb(0, 160, 105);
                }
                else
                {
                    b.IconColor = globals.ralmetec_orange_light_color;
                }
                
            }
        }
        /// <summary>
        /// Leaving the button restores the same resting colours as MouseUp, so a hover that ends
        /// without a click does not leave the button highlighted.
        /// </summary>
        private void bBottom_MouseLeave(object sender, EventArgs e)
        {
            FontAwesome.Sharp.IconButton b = sender as FontAwesome.Sharp.IconButton;
            if (b != null)
            {
                if (b.Name == "bAddDevice")
                {
                    b.IconColor = globals.ralmetec_highlight_orange_color;
                }
                else if (b.Name == "bShowHideManual" || b.Name == "bEditManualTime" || b.Name == "bSyncBoxes")
                {
                    b.IconColor = Color.Gray;
                }
                else if (b.Name == "bInsertManual")
                {
                    b.IconColor = Color.FromArgb(0, 150, 95);
                }
                
            }
        }
        /// <summary>
        /// Collapses the manual-insert panel to its 30-pixel header or expands it to the full 170
        /// pixels, with the chevron showing which way the next click goes.
        /// </summary>
        private void bShowHideManual_Click(object sender, EventArgs e)
        {
            // espande lo sfondo
            if (pnlManualInsert.Height > 30)
            {
                pnlManualInsert.Height = 30;
                bShowHideManual.IconChar = FontAwesome.Sharp.IconChar.ChevronUp;
            }
            else
            {
                pnlManualInsert.Height = 170;
                bShowHideManual.IconChar = FontAwesome.Sharp.IconChar.ChevronDown;
            }
        }

        /// <summary>
        /// Opens the add-device dialog modally. The flag is set first so the 5-second refresh is
        /// paused while the device table may be changing.
        /// </summary>
        private void bAddDevice_Click(object sender, EventArgs e)
        {
            local_device_add frm_add = new local_device_add();
            frm_add.FormClosing += Add_dev_FormClosing;
            this.open_local_dev_add = true;
            frm_add.ShowDialog();
        }
        /// <summary>
        /// Runs when the add dialog closes: new devices get their panels through InitDevices, the
        /// refresh flag is cleared, and the global device-status flag is raised for other parts of
        /// the program.
        /// </summary>
        private async void Add_dev_FormClosing(object sender, FormClosingEventArgs e)
        {
            await InitDevices();
            open_local_dev_add = false;
            globals.flag_update_device_status = true;
        }
        #endregion

        #region "timer"
        /// <summary>
        /// The refresh timer is started only after the first InitDevices completes, so
        /// UpdateControls always finds the panels already built.
        /// </summary>
        private async void race_run_devices_Load(object sender, EventArgs e)
        {
            await InitDevices();
            t_update.Start();
        }
        /// <summary>
        /// Every 5000 ms; the tick is skipped while the add-device dialog is open.
        /// </summary>
        private async void t_update_Tick(object sender, EventArgs e)
        {
            if (!open_local_dev_add)
            {
                await this.UpdateControls();
            }            
        }

        /// <summary>
        /// Every 1000 ms, shows the current time as HH:mm:ss in the manual time box, unless the
        /// operator is editing it.
        /// </summary>
        private async void t_update_time_Tick(object sender, EventArgs e)
        {
            if (!this.editTimeFlag)
            {
                this.txtManInsertTime.Text = System.DateTime.Now.ToString("HH:mm:ss");
            }
        }
        #endregion

        #region "controls"
        /// <summary>
        /// Toggles manual time editing. Turning it off lets the next one-second tick overwrite the
        /// typed time with the clock again.
        /// </summary>
        private void bEditManualTime_Click(object sender, EventArgs e)
        {
            if (this.editTimeFlag)
            {
                this.txtManInsertTime.Enabled = false;
                this.editTimeFlag = false;
            }
            else
            {
                this.txtManInsertTime.Enabled = true;
                this.editTimeFlag = true;
            }
        }
        /// <summary>
        /// The bib text is read by InserimentoManualePettorale before its first await, so clearing
        /// the box right after the call does not lose the value being inserted.
        /// </summary>
        private async void bInsertManual_Click(object sender, EventArgs e)
        {
            InserimentoManualePettorale();
            txtBibInsertManual.Text = "";
        }
        /// <summary>
        /// Enter in the bib box does the same as the insert button.
        /// </summary>
        private async void txtBibInsertManual_KeyDown(object sender, KeyEventArgs e)
        {
            // invio
            if (e.KeyCode == Keys.Enter)
            {
                InserimentoManualePettorale();
                txtBibInsertManual.Text = "";
            }
        }
        /// <summary>
        /// Builds a manual detection for the typed bib. Nothing happens if the bib is empty or has
        /// no chip in this race, or if the date and time do not parse.
        /// </summary>
        private async void InserimentoManualePettorale()
        {
            // se ci sono caratteri altrimento non lo considero nemmeno. se non esiste restituisce "" e non considero
            if (txtBibInsertManual.Text != "")
            {
               string codice_chip = await db_ralmetec.GetChipFromBib(this.GARA.id, txtBibInsertManual.Text);

                if (codice_chip != "")
                {
                    // Uses the date picker's value when it has one, otherwise today, always
                    // formatted as yyyy-MM-dd.
                    string data_insert = DateTime.Now.ToString("yyyy-MM-dd");
                    if (dtDataInsert.Value != null)
                    { 
                        data_insert = dtDataInsert.Value?.ToString("yyyy-MM-dd");
                    }

                    db_ralmetec.rilevazioni d = new db_ralmetec.rilevazioni();
                    d.codice_chip = codice_chip;
                    d.antenna = "0";
                    // The device id marks the record as manual and carries the combo position:
                    // with the selected index at 2 it is man_det_string, then man_separator, then
                    // "2".
                    d.id_dispositivo = $"{globals.man_det_string}{globals.man_separator}{cmbTipoRilevazione.SelectedIndex.ToString()}";
                    DateTime orario;
                    // The time box is masked as ##:##:##, so the parsed text has the form
                    // "yyyy-MM-dd HH:mm:ss". If parsing fails the method returns without queuing
                    // anything and without any message.
                    if (!DateTime.TryParse(data_insert + " " + txtManInsertTime.Text, out orario))
                    {
                        return;
                    }
                    d.orario_rilevazione = orario;
                    d.rssi = "0";

                    // Antenna and RSSI are set to "0" because a manual entry has no reader data;
                    // the record then follows the same queue as the reader detections.
                    DataQueue.Enqueue(d);
                }
            }
        }
        /// <summary>
        /// After a Yes/No confirmation, sends the PC's date and time to every local box that
        /// reports online. A box is counted only when both replies contain "OK", and the final
        /// dialog lists the ids that succeeded.
        /// </summary>
        private async void bSyncBoxes_Click(object sender, EventArgs e)
        {
            string risposta = "";
            int risultati = 0;
            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
            var ris = MessageBoxAdv.Show(Properties.resource.msg_sincronizza_orario_box, Properties.resource.int_sincronizza_orario_box, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ris == DialogResult.Yes)
            {
                try
                {
                    // Filtra la lista per escludere i dispositivi di tipo Impinj
                    List<db_ralmetec.dispositivi> dispositiviNonImpinj = lst_local_dev.Where(d => d.tipologia != "impinj").ToList();
                    // Status is fetched fresh here rather than taken from the last refresh, so
                    // boxes that went offline since then are skipped.
                    Dictionary<string, DeviceStatusSerializer> dic_status_local = await ralmetec_box_api.GetListStatusLocal(dispositiviNonImpinj);
                   
                    foreach (var d in dispositiviNonImpinj)
                    {
                        if (dic_status_local.ContainsKey(d.id_dispositivo))
                        {
                            DeviceStatusSerializer disp = dic_status_local[d.id_dispositivo];
                            if (disp.is_online)
                            {
                                // Date and time go as two separate commands on the box's command
                                // port, each waiting up to 2000 ms. DateTime.Now is read again for
                                // each command.
                                string res_date = await tcp_send_local.send_local(d.indirizzo_ip, d.porta_tcp_comandi, "SET DATE " + DateTime.Now.ToString("yyyyMMdd"), 2000);
                                string res_time = await tcp_send_local.send_local(d.indirizzo_ip, d.porta_tcp_comandi, "SET TIME " + DateTime.Now.ToString("HH:mm:ss"), 2000);
                                if (res_date.Contains("OK") && res_time.Contains("OK"))
                                {
                                    risultati++;
                                    risposta += "ID: " + d.id_dispositivo + Environment.NewLine;
                                }
                            }
                        }
                    }
                    MessageBoxAdv.Show(Properties.resource.sincronizzati + ": " + risultati.ToString() + Environment.NewLine + risposta, Properties.resource.successo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Any exception, for example from the status request or a send, ends the whole
                    // sync and shows its message; boxes already set keep their new clock.
                    MessageBoxAdv.Show(ex.Message, Properties.resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region "devices events"
        /// <summary>
        /// Opens the device's page in the default browser: the cloud detail page built from CloudId
        /// for cloud devices, or the box's own web interface at its IP for local boxes. Other types
        /// do nothing, and any failure to start the browser is ignored.
        /// </summary>
        private void DashDev_bOpenWebClick(object sender, EventArgs e)
        {
            try
            {
                DalreDor.Controls.dev_detail_race d = (DalreDor.Controls.dev_detail_race)sender;

                string idcloud = d.CloudId;
                string tipologia = d.Type;

                if (tipologia == "cloud")
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = "https://cloud.timing-service.example/cloud_app/box_detail/" + idcloud + "/", UseShellExecute = true });
                }
                else if (tipologia == "ralmetec_box" || tipologia == "ralmetec_box_old")
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = "http://" + d.DeviceIp, UseShellExecute = true });
                }
            }
            catch { }
        }
        /// <summary>
        /// After confirmation, deletes the device row matched by id and type, then removes its
        /// panel. The panel name equals DeviceId, so RemoveByKey finds it.
        /// </summary>
        private async void DashDev_deleteClick(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.resource.form_devices_delete_msg, Properties.resource.form_devices_delete_int, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DalreDor.Controls.dev_detail_race d = (DalreDor.Controls.dev_detail_race)sender;

                db_ralmetec.dispositivi dev = new db_ralmetec.dispositivi();

                string id_dev = d.DeviceId;
                string type = d.Type;

                dev.id_dispositivo = id_dev;
                dev.tipologia = type;

                await db_ralmetec.DeleteDevice(dev);
                pnlDev.Controls.RemoveByKey(d.DeviceId);
            }

        }

        /// <summary>
        /// Starts or stops reading on the panel's device. The refresh timer is stopped and the
        /// shared lock is taken first, so UpdateControls cannot repaint this panel while the
        /// command is in progress. The timer is restarted only after the lock is released.
        /// </summary>
        private async void DashDev_bStartStopRfClick(object sender, EventArgs e)
        {
            t_update.Stop();

            // Sincronizza l'accesso al metodo
            await _semaphoreSlim.WaitAsync();
            try
            {
                DalreDor.Controls.dev_detail_race d = (DalreDor.Controls.dev_detail_race)sender;

                string id_dev = d.DeviceId;
                string type = d.Type;

                if (type == "cloud")
                {
                    try
                    {
                        DeviceSetStatusSerializer set = new DeviceSetStatusSerializer();
                        set.box_id = id_dev;
                        set.reader_status = false;
                        // The requested state is the opposite of the current one: a Play glyph
                        // means the reader is idle, so true (start) is requested; otherwise false
                        // (stop).
                        if (d.RfStatus == FontAwesome.Sharp.IconChar.Play) { set.reader_status = true; }

                        RestResponse res = await RalmeTecCloudRestApi.set_box_status(globals.cloud_token, set);
                        // The panel is repainted only on HTTP 200; any other status or an
                        // exception leaves it unchanged until the next refresh.
                        if (res.StatusCode == HttpStatusCode.OK)
                        {
                            if (set.reader_status)
                            {
                                d.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                d.StatusRfIconColor = globals.color_error;
                                d.StatusRFPanelColor = globals.color_ok;

                            }
                            else
                            {
                                d.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                d.StatusRfIconColor = globals.color_ok;
                                d.StatusRFPanelColor = globals.color_error;
                            }
                        }
                    }
                    catch { }
                }
                else if (type == "ralmetec_box" || type == "ralmetec_box_old")
                {
                    try
                    {
                        if (d != null)
                        {
                            string command = "";
                            if (d.RfStatus == FontAwesome.Sharp.IconChar.Play) { command = "START"; }
                            else { command = "STOP"; }

                            // With separate command and receive ports, the command goes over a new
                            // TCP send with a 2000 ms timeout, and the panel is flipped only if
                            // the reply contains "OK".
                            if (Settings.Default.tcp_client_cmd != Settings.Default.tcp_client_rx)
                            {
                                var res = await tcp_send_local.send_local(d.DeviceIp, Settings.Default.tcp_client_cmd, command, 2000);
                                if (res.Contains("OK"))
                                {
                                    if (command == "START")
                                    {
                                        d.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                        d.StatusRfIconColor = globals.color_error;
                                        d.StatusRFPanelColor = globals.color_ok;
                                    }
                                    else
                                    {
                                        d.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                        d.StatusRfIconColor = globals.color_ok;
                                        d.StatusRFPanelColor = globals.color_error;
                                    }
                                }
                            }
                            else
                            {
                                // il reader utilizza la stessa porta quindi devo inviare il comando da tcp listener
                                ClientInfo cli = new ClientInfo();
                                cli.Id = d.DeviceId.ToString();
                                cli.Ip = d.DeviceIp.ToString();
                                cli.Port = Settings.Default.tcp_client_cmd.ToString();

                                // With a shared port, the command is written as a CRLF-terminated
                                // line to the client already registered under this id, IP and
                                // port. No reply is checked here, so the panel keeps its glyph
                                // until the next refresh reads the box's status.
                                simple_tcp_client_local.list_clients[cli].Send(command + "\r\n");

                            }

                        }
                    }
                    catch { };
                }
                else if (type == "impinj")
                {
                    try
                    {
                        if (_impinjManager != null)
                        {
                            // Start uses the standard reader filter from the settings. The panel
                            // is flipped only when the manager reports success, and errors are
                            // logged instead of shown.
                            if (d.RfStatus == FontAwesome.Sharp.IconChar.Play) // START
                            {
                                // Start reading from the specific Impinj reader using its IP
                                if (_impinjManager.StartReading(Settings.Default.filtro_lettori_standard, d.DeviceIp))
                                {
                                    d.RfStatus = FontAwesome.Sharp.IconChar.Stop;
                                    d.StatusRfIconColor = globals.color_error;
                                    d.StatusRFPanelColor = globals.color_ok;
                                }
                            }
                            else // STOP
                            {
                                // Stop reading from the specific Impinj reader using its IP
                                if (_impinjManager.StopReading(d.DeviceIp))
                                {
                                    d.RfStatus = FontAwesome.Sharp.IconChar.Play;
                                    d.StatusRfIconColor = globals.color_ok;
                                    d.StatusRFPanelColor = globals.color_error;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        globals.log.Error("Error controlling Impinj reader: " + ex.Message);
                    }
                }

            }
            finally
            {
                // Rilascia il blocco
                _semaphoreSlim.Release();
            }


            t_update.Start();
        }

        /// <summary>
        /// For cloud devices only, downloads today's detections, from 00:00 to one tick before
        /// midnight, and queues each one as a rilevazioni record. At the end it shows how many
        /// records were queued.
        /// </summary>
        private async void DashDev_bDownloadRilevazioniClick(object sender, EventArgs e)
        {

            try
            {
                DalreDor.Controls.dev_detail_race d = (DalreDor.Controls.dev_detail_race)sender;

                string id_dev = d.DeviceId;
                string type = d.Type;

                DateTime from = DateTime.Today;
                DateTime to = DateTime.Today.AddDays(1).AddTicks(-1);

                if (type == "cloud")
                {
                    try
                    {
                        RestResponse res = await RalmeTecCloudRestApi.get_device_detections(globals.cloud_token, id_dev, from, to);
                        if (res.StatusCode == HttpStatusCode.OK)
                        {
                            // An HTTP status other than 200, or content that fails to deserialize,
                            // ends the import silently without a message.
                            List<ChipDetectionsSerializer> detectionList = JsonSerializer.Deserialize<List<ChipDetectionsSerializer>>(res.Content);

                            int count = 0;
                            foreach (var detection in detectionList)
                            {
                                try
                                {
                                    db_ralmetec.rilevazioni det = new db_ralmetec.rilevazioni();

                                    det.codice_chip = detection.epc;
                                    det.antenna = detection.antenna;
                                    det.id_dispositivo = detection.label_box;

                                    // data/ora
                                    string date = detection.datetime_tag.Split('T')[0];
                                    string time = detection.datetime_tag.Split('T')[1];
                                    if (time.Length > 19)
                                    { time = detection.datetime_tag.Split('T')[1].Substring(0, detection.datetime_tag.Split('T')[1].Length - 3); }

                                    DateTime date_time_chip = Convert.ToDateTime(date + " " + time);
                                    det.orario_rilevazione = date_time_chip;

                                    DataQueue.Enqueue(det);

                                    count++;

                                }
                                catch (Exception ex) { globals.log.Error("import cloud device detections: " + ex.Message); }


                            }
                            MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Metro;
                            MessageBoxAdv.Show(Properties.resource.record_importati_msg + count.ToString(), "Cloud Rewind", MessageBoxButtons.OK, MessageBoxIcon.Information);


                        }
                        else { }
                    }
                    catch { }
                }
            }
            catch { }

        }

        /// <summary>
        /// Saves the detection type chosen on a panel into the tipo_rilevazione column of that
        /// device's row, found by LocalDbId, as a numeric value. A failure is only logged, so the
        /// combo keeps showing the new choice even when the database was not changed.
        /// </summary>
        private async void DashDev_cmbTipoSelectedChanged(object sender, EventArgs e)
        {
            DalreDor.Controls.dev_detail_race d = (DalreDor.Controls.dev_detail_race)sender;

            string id_dev = d.DeviceId;

            try
            {
                await db_ralmetec.UpdateRecordAsync("public.dispositivi", System.Convert.ToInt32(d.LocalDbId), "tipo_rilevazione", d.TipologiaBoxGara, "Numeric");
            }
            catch (Exception ex) { globals.log.Error("set box detection type race_run_devices: " + ex.Message); }

        }



        #endregion

        #region "designer"
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlNewDevices;
        private System.Windows.Forms.Panel pnlDeviceList;
        private System.Windows.Forms.Panel pnlManualInsert;
        private System.Windows.Forms.Label lblPettorale;
        private System.Windows.Forms.Label lblOrario;
        /// <summary>
        /// Masked as ##:##:## with 8 characters; it is read-only unless editTimeFlag is on.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.MaskedEditBox txtManInsertTime;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtBibInsertManual;
        private FontAwesome.Sharp.IconButton bEditManualTime;
        private FontAwesome.Sharp.IconButton bInsertManual;
        private System.Windows.Forms.Label lblIntInserimentoMan;
        private System.Windows.Forms.Label lblTipoRilevazione;
        private Syncfusion.WinForms.ListView.SfComboBox cmbTipoRilevazione;
        private FontAwesome.Sharp.IconButton bShowHideManual;
        private FontAwesome.Sharp.IconButton bAddDevice;
        /// <summary>
        /// Holds one dev_detail_race per device, named by device id; UpdateControls casts every
        /// child to that type.
        /// </summary>
        private System.Windows.Forms.Panel pnlDev;
        /// <summary>
        /// Periodic status refresh at 5000 ms, started in the Load handler and paused by the
        /// start/stop handler.
        /// </summary>
        private System.Windows.Forms.Timer t_update;
        private System.Windows.Forms.Panel pnlHeader;
        /// <summary>
        /// Enabled by the designer at 1000 ms; it drives the manual time box clock.
        /// </summary>
        private System.Windows.Forms.Timer t_update_time;
        private System.Windows.Forms.Label lblData;
        private Syncfusion.WinForms.Input.SfDateTimeEdit dtDataInsert;
        private FontAwesome.Sharp.IconButton bSyncBoxes;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Disposes the designer container, which owns the two timers and the tooltip, before the
        /// base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. The device list fills the space between the add/sync
        /// header at the top and the collapsible manual-insert panel at the bottom. It wires the
        /// shared mouse-colour handlers to the icon buttons and the Load handler that starts the
        /// device list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(race_run_devices));
            this.pnlNewDevices = new System.Windows.Forms.Panel();
            this.bSyncBoxes = new FontAwesome.Sharp.IconButton();
            this.bAddDevice = new FontAwesome.Sharp.IconButton();
            this.pnlDeviceList = new System.Windows.Forms.Panel();
            this.pnlDev = new System.Windows.Forms.Panel();
            this.pnlManualInsert = new System.Windows.Forms.Panel();
            this.lblData = new System.Windows.Forms.Label();
            this.dtDataInsert = new Syncfusion.WinForms.Input.SfDateTimeEdit();
            this.bShowHideManual = new FontAwesome.Sharp.IconButton();
            this.lblIntInserimentoMan = new System.Windows.Forms.Label();
            this.lblTipoRilevazione = new System.Windows.Forms.Label();
            this.cmbTipoRilevazione = new Syncfusion.WinForms.ListView.SfComboBox();
            this.lblPettorale = new System.Windows.Forms.Label();
            this.lblOrario = new System.Windows.Forms.Label();
            this.txtManInsertTime = new Syncfusion.Windows.Forms.Tools.MaskedEditBox();
            this.txtBibInsertManual = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.bEditManualTime = new FontAwesome.Sharp.IconButton();
            this.bInsertManual = new FontAwesome.Sharp.IconButton();
            this.t_update = new System.Windows.Forms.Timer(this.components);
            this.t_update_time = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlNewDevices.SuspendLayout();
            this.pnlDeviceList.SuspendLayout();
            this.pnlManualInsert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoRilevazione)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManInsertTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBibInsertManual)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNewDevices
            // 
            this.pnlNewDevices.BackColor = System.Drawing.Color.White;
            this.pnlNewDevices.Controls.Add(this.bSyncBoxes);
            this.pnlNewDevices.Controls.Add(this.bAddDevice);
            this.pnlNewDevices.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNewDevices.Location = new System.Drawing.Point(0, 0);
            this.pnlNewDevices.Name = "pnlNewDevices";
            this.pnlNewDevices.Size = new System.Drawing.Size(387, 57);
            this.pnlNewDevices.TabIndex = 0;
            // 
            // bSyncBoxes
            // 
            this.bSyncBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSyncBoxes.BackColor = System.Drawing.Color.Transparent;
            this.bSyncBoxes.FlatAppearance.BorderSize = 0;
            this.bSyncBoxes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bSyncBoxes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bSyncBoxes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSyncBoxes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bSyncBoxes.ForeColor = System.Drawing.Color.Transparent;
            this.bSyncBoxes.IconChar = FontAwesome.Sharp.IconChar.BusinessTime;
            this.bSyncBoxes.IconColor = System.Drawing.Color.Gray;
            this.bSyncBoxes.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bSyncBoxes.IconSize = 40;
            this.bSyncBoxes.Location = new System.Drawing.Point(340, 12);
            this.bSyncBoxes.Name = "bSyncBoxes";
            this.bSyncBoxes.Size = new System.Drawing.Size(35, 35);
            this.bSyncBoxes.TabIndex = 49;
            this.bSyncBoxes.TabStop = false;
            this.bSyncBoxes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bSyncBoxes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.bSyncBoxes, "Imposta l'rario del PC su tutti i box locali");
            this.bSyncBoxes.UseVisualStyleBackColor = false;
            this.bSyncBoxes.Click += new System.EventHandler(this.bSyncBoxes_Click);
            this.bSyncBoxes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bSyncBoxes.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bSyncBoxes.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bSyncBoxes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bAddDevice
            // 
            this.bAddDevice.BackColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bAddDevice.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.bAddDevice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(214, 93, 22);
            this.bAddDevice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 103, 28);
            this.bAddDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAddDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bAddDevice.ForeColor = System.Drawing.Color.White;
            this.bAddDevice.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            this.bAddDevice.IconColor = System.Drawing.Color.White;
            this.bAddDevice.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bAddDevice.IconSize = 20;
            this.bAddDevice.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bAddDevice.Location = new System.Drawing.Point(5, 4);
            this.bAddDevice.Name = "bAddDevice";
            this.bAddDevice.Size = new System.Drawing.Size(158, 49);
            this.bAddDevice.TabIndex = 4;
            this.bAddDevice.Text = Properties.resource.aggiungi_dispositivo;
            this.bAddDevice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bAddDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bAddDevice.UseVisualStyleBackColor = false;
            this.bAddDevice.Click += new System.EventHandler(this.bAddDevice_Click);
            // 
            // pnlDeviceList
            // 
            this.pnlDeviceList.AutoScroll = true;
            this.pnlDeviceList.Controls.Add(this.pnlDev);
            this.pnlDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeviceList.Location = new System.Drawing.Point(0, 57);
            this.pnlDeviceList.Name = "pnlDeviceList";
            this.pnlDeviceList.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlDeviceList.Size = new System.Drawing.Size(387, 377);
            this.pnlDeviceList.TabIndex = 1;
            // 
            // pnlDev
            // 
            this.pnlDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDev.AutoScroll = true;
            this.pnlDev.Location = new System.Drawing.Point(3, 4);
            this.pnlDev.Name = "pnlDev";
            this.pnlDev.Size = new System.Drawing.Size(381, 369);
            this.pnlDev.TabIndex = 0;
            // 
            // pnlManualInsert
            // 
            this.pnlManualInsert.BackColor = System.Drawing.Color.White;
            this.pnlManualInsert.Controls.Add(this.lblData);
            this.pnlManualInsert.Controls.Add(this.dtDataInsert);
            this.pnlManualInsert.Controls.Add(this.bShowHideManual);
            this.pnlManualInsert.Controls.Add(this.lblIntInserimentoMan);
            this.pnlManualInsert.Controls.Add(this.lblTipoRilevazione);
            this.pnlManualInsert.Controls.Add(this.cmbTipoRilevazione);
            this.pnlManualInsert.Controls.Add(this.lblPettorale);
            this.pnlManualInsert.Controls.Add(this.lblOrario);
            this.pnlManualInsert.Controls.Add(this.txtManInsertTime);
            this.pnlManualInsert.Controls.Add(this.txtBibInsertManual);
            this.pnlManualInsert.Controls.Add(this.bEditManualTime);
            this.pnlManualInsert.Controls.Add(this.bInsertManual);
            this.pnlManualInsert.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlManualInsert.Location = new System.Drawing.Point(0, 434);
            this.pnlManualInsert.Name = "pnlManualInsert";
            this.pnlManualInsert.Size = new System.Drawing.Size(387, 170);
            this.pnlManualInsert.TabIndex = 46;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblData.ForeColor = System.Drawing.Color.Gray;
            this.lblData.Location = new System.Drawing.Point(12, 73);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(40, 16);
            this.lblData.TabIndex = 56;
            this.lblData.Text = "Data";
            // 
            // dtDataInsert
            // 
            this.dtDataInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dtDataInsert.Location = new System.Drawing.Point(12, 91);
            this.dtDataInsert.Name = "dtDataInsert";
            this.dtDataInsert.Size = new System.Drawing.Size(119, 23);
            this.dtDataInsert.Style.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.dtDataInsert.TabIndex = 55;
            this.dtDataInsert.ToolTipText = "";
            // 
            // bShowHideManual
            // 
            this.bShowHideManual.BackColor = System.Drawing.Color.Transparent;
            this.bShowHideManual.FlatAppearance.BorderSize = 0;
            this.bShowHideManual.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bShowHideManual.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bShowHideManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bShowHideManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bShowHideManual.ForeColor = System.Drawing.Color.Transparent;
            this.bShowHideManual.IconChar = FontAwesome.Sharp.IconChar.ChevronDown;
            this.bShowHideManual.IconColor = System.Drawing.Color.Gray;
            this.bShowHideManual.IconFont = FontAwesome.Sharp.IconFont.Auto;
            this.bShowHideManual.IconSize = 24;
            this.bShowHideManual.Location = new System.Drawing.Point(356, 6);
            this.bShowHideManual.Name = "bShowHideManual";
            this.bShowHideManual.Size = new System.Drawing.Size(25, 21);
            this.bShowHideManual.TabIndex = 54;
            this.bShowHideManual.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bShowHideManual.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bShowHideManual.UseVisualStyleBackColor = false;
            this.bShowHideManual.Click += new System.EventHandler(this.bShowHideManual_Click);
            this.bShowHideManual.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bShowHideManual.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bShowHideManual.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bShowHideManual.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // lblIntInserimentoMan
            // 
            this.lblIntInserimentoMan.AutoSize = true;
            this.lblIntInserimentoMan.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblIntInserimentoMan.ForeColor = System.Drawing.Color.Gray;
            this.lblIntInserimentoMan.Location = new System.Drawing.Point(9, 4);
            this.lblIntInserimentoMan.Name = "lblIntInserimentoMan";
            this.lblIntInserimentoMan.Size = new System.Drawing.Size(158, 20);
            this.lblIntInserimentoMan.TabIndex = 53;
            this.lblIntInserimentoMan.Text = "Inserimento manuale";
            // 
            // lblTipoRilevazione
            // 
            this.lblTipoRilevazione.AutoSize = true;
            this.lblTipoRilevazione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblTipoRilevazione.ForeColor = System.Drawing.Color.Gray;
            this.lblTipoRilevazione.Location = new System.Drawing.Point(12, 29);
            this.lblTipoRilevazione.Name = "lblTipoRilevazione";
            this.lblTipoRilevazione.Size = new System.Drawing.Size(119, 16);
            this.lblTipoRilevazione.TabIndex = 52;
            this.lblTipoRilevazione.Text = "Tipo rilevazione";
            // 
            // cmbTipoRilevazione
            // 
            this.cmbTipoRilevazione.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.Center;
            this.cmbTipoRilevazione.DropDownStyle = Syncfusion.WinForms.ListView.Enums.DropDownStyle.DropDownList;
            this.cmbTipoRilevazione.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoRilevazione.Location = new System.Drawing.Point(12, 48);
            this.cmbTipoRilevazione.Name = "cmbTipoRilevazione";
            this.cmbTipoRilevazione.Size = new System.Drawing.Size(266, 22);
            this.cmbTipoRilevazione.Style.DropDownStyle.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.cmbTipoRilevazione.Style.EditorStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoRilevazione.Style.ReadOnlyEditorStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoRilevazione.Style.TokenStyle.CloseButtonBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cmbTipoRilevazione.Style.TokenStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbTipoRilevazione.TabIndex = 51;
            // 
            // lblPettorale
            // 
            this.lblPettorale.AutoSize = true;
            this.lblPettorale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblPettorale.ForeColor = System.Drawing.Color.Gray;
            this.lblPettorale.Location = new System.Drawing.Point(12, 117);
            this.lblPettorale.Name = "lblPettorale";
            this.lblPettorale.Size = new System.Drawing.Size(70, 16);
            this.lblPettorale.TabIndex = 50;
            this.lblPettorale.Text = "Pettorale";
            // 
            // lblOrario
            // 
            this.lblOrario.AutoSize = true;
            this.lblOrario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblOrario.ForeColor = System.Drawing.Color.Gray;
            this.lblOrario.Location = new System.Drawing.Point(146, 73);
            this.lblOrario.Name = "lblOrario";
            this.lblOrario.Size = new System.Drawing.Size(50, 16);
            this.lblOrario.TabIndex = 49;
            this.lblOrario.Text = "Orario";
            // 
            // txtManInsertTime
            // 
            this.txtManInsertTime.BeforeTouchSize = new System.Drawing.Size(119, 22);
            this.txtManInsertTime.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtManInsertTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtManInsertTime.FocusBorderColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.txtManInsertTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtManInsertTime.Location = new System.Drawing.Point(146, 92);
            this.txtManInsertTime.Mask = "##:##:##";
            this.txtManInsertTime.MaxLength = 8;
            this.txtManInsertTime.Name = "txtManInsertTime";
            this.txtManInsertTime.Size = new System.Drawing.Size(132, 22);
            this.txtManInsertTime.TabIndex = 48;
            this.txtManInsertTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtManInsertTime.ThemeName = "Metro";
            // 
            // txtBibInsertManual
            // 
            this.txtBibInsertManual.BeforeTouchSize = new System.Drawing.Size(119, 22);
            this.txtBibInsertManual.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtBibInsertManual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBibInsertManual.FocusBorderColor = System.Drawing.Color.FromArgb(234, 113, 37);
            this.txtBibInsertManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtBibInsertManual.Location = new System.Drawing.Point(12, 136);
            this.txtBibInsertManual.Name = "txtBibInsertManual";
            this.txtBibInsertManual.Size = new System.Drawing.Size(119, 22);
            this.txtBibInsertManual.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Metro;
            this.txtBibInsertManual.TabIndex = 47;
            this.txtBibInsertManual.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBibInsertManual.ThemeName = "Metro";
            this.txtBibInsertManual.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBibInsertManual_KeyDown);
            // 
            // bEditManualTime
            // 
            this.bEditManualTime.BackColor = System.Drawing.Color.Transparent;
            this.bEditManualTime.FlatAppearance.BorderSize = 0;
            this.bEditManualTime.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bEditManualTime.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bEditManualTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEditManualTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bEditManualTime.ForeColor = System.Drawing.Color.Transparent;
            this.bEditManualTime.IconChar = FontAwesome.Sharp.IconChar.Pen;
            this.bEditManualTime.IconColor = System.Drawing.Color.Gray;
            this.bEditManualTime.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bEditManualTime.IconSize = 25;
            this.bEditManualTime.Location = new System.Drawing.Point(282, 91);
            this.bEditManualTime.Name = "bEditManualTime";
            this.bEditManualTime.Size = new System.Drawing.Size(28, 26);
            this.bEditManualTime.TabIndex = 46;
            this.bEditManualTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bEditManualTime.UseVisualStyleBackColor = false;
            this.bEditManualTime.Click += new System.EventHandler(this.bEditManualTime_Click);
            this.bEditManualTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bEditManualTime.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bEditManualTime.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bEditManualTime.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // bInsertManual
            // 
            this.bInsertManual.BackColor = System.Drawing.Color.Transparent;
            this.bInsertManual.FlatAppearance.BorderSize = 0;
            this.bInsertManual.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bInsertManual.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bInsertManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bInsertManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.bInsertManual.ForeColor = System.Drawing.Color.Transparent;
            this.bInsertManual.IconChar = FontAwesome.Sharp.IconChar.CirclePlus;
            this.bInsertManual.IconColor = System.Drawing.Color.FromArgb(0, 150, 95);
            this.bInsertManual.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.bInsertManual.IconSize = 30;
            this.bInsertManual.Location = new System.Drawing.Point(133, 134);
            this.bInsertManual.Name = "bInsertManual";
            this.bInsertManual.Size = new System.Drawing.Size(30, 28);
            this.bInsertManual.TabIndex = 45;
            this.bInsertManual.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bInsertManual.UseVisualStyleBackColor = false;
            this.bInsertManual.Click += new System.EventHandler(this.bInsertManual_Click);
            this.bInsertManual.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseDown);
            this.bInsertManual.MouseLeave += new System.EventHandler(this.bBottom_MouseLeave);
            this.bInsertManual.MouseHover += new System.EventHandler(this.bBottom_MouseHover);
            this.bInsertManual.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bBottom_MouseUp);
            // 
            // t_update
            // 
            this.t_update.Interval = 5000;
            this.t_update.Tick += new System.EventHandler(this.t_update_Tick);
            // 
            // t_update_time
            // 
            this.t_update_time.Enabled = true;
            this.t_update_time.Interval = 1000;
            this.t_update_time.Tick += new System.EventHandler(this.t_update_time_Tick);
            // 
            // race_run_devices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 604);
            this.Controls.Add(this.pnlDeviceList);
            this.Controls.Add(this.pnlManualInsert);
            this.Controls.Add(this.pnlNewDevices);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(403, 329);
            this.Name = "race_run_devices";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Devices";
            this.Load += new System.EventHandler(this.race_run_devices_Load);
            this.pnlNewDevices.ResumeLayout(false);
            this.pnlDeviceList.ResumeLayout(false);
            this.pnlManualInsert.ResumeLayout(false);
            this.pnlManualInsert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoRilevazione)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManInsertTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBibInsertManual)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }

}
