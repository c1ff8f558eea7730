/*
 * Finds a device and saves it as a local record, using one of three sources picked by combo index:
 * 0 is a box reached over TCP at a typed IP, 1 is the cloud device list, and 2 is a reader reached
 * through ImpinjReaderManager. bOpenWeb runs the search, puts the device ID into lblID and shows
 * bAddDevice. bAddDevice then builds a db_ralmetec.dispositivi from lblID, the IP box and the type
 * and firmware fields that the search left, so a search must come before an add. Results that
 * arrive off the UI thread are applied through WriteTextSafe and SetVisibleSafe. For the cloud
 * source the dev_cloud_list dialog does the saving, and this form closes once that dialog reports
 * a non-zero insert result.
 */
using FontAwesome.Sharp;
using Syncfusion.Windows.Forms;
using SuperSimpleTcp;
using System.Data;
using System.Net;
using System.Text.Json;

namespace CyleRel.forms
{
    public partial class local_device_add : Form
    {
        public local_device_add()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the designer texts with
            // resource strings.
            Traduci();

            tipologia_device = "";
            v_firmware = "";

            // Added after the two designer items, so it takes index 2, which every index check in
            // this form uses for the reader path. Selecting index 0 afterwards raises
            // SelectedIndexChanged and sets the first panel and icon state.
            cmbDeviceType.Items.Add("STANDARD READER");
            cmbDeviceType.SelectedIndex = 0;
        }

        private void Traduci()
        {
            label1.Text = Properties.resource.lbl_device_detail;
            bOpenWeb.Text = Properties.resource.b_search;
            bAddDevice.Text = Properties.resource.aggiungi;
        }

        /// <summary>
        /// Shared between a search and the add that follows it; every search clears both, so an
        /// empty value means the last search set nothing.
        /// </summary>
        private string tipologia_device;
        private string v_firmware;

        /// <summary>
        /// Every run first clears the previous result, so a failed search never leaves an old ID or
        /// firmware behind for bAddDevice_Click.
        /// </summary>
        private async void bOpenWeb_Click(object sender, EventArgs e)
        {
            lblSearchMessage.Text = "";
            lblID.Text = "";
            tipologia_device = "";
            v_firmware = "";

            if (cmbDeviceType.SelectedIndex == 0)
            {
                try
                {
                    var ipTrimmed = new string((from c in txtIpAddress.Text where !char.IsWhiteSpace(c) select c).ToArray());

                    IPAddress? ip;

                    if (IPAddress.TryParse(ipTrimmed, out ip))
                    {
                        int port_tcp = 20001;

                        // Setting 0 gives 20001 and setting 1 gives 20000; any other value keeps
                        // the 20001 default.
                        if (Properties.Settings.Default.tcp_protocol_type == 0)
                        {
                            port_tcp = 20001;
                        }else if (Properties.Settings.Default.tcp_protocol_type == 1)
                        {
                            port_tcp = 20000;
                        }

                        string response = await TipologiaDevice(ip.ToString(), port_tcp);


                        if (response != "")
                        {
                            // Only an INFO reply can land here below 2.0.0, because
                            // TipologiaDevice raises low VERSION replies to "2.0.0"; those boxes
                            // keep an empty type and are saved as ralmetec_box.
                            if (classes.globals.IsVersionLessThan(response, "2.0.0"))
                            {
                                tipologia_device = classes.globals.DeviceType.ralmetec_box_old.ToString();
                            }

                            v_firmware = response;

                            SimpleTcpClient _client;

                            _client = new SimpleTcpClient(ip.ToString() + ":" + port_tcp.ToString());
                            _client.Events.DataReceived += Events_DataReceived;
                            _client.Connect();
                            // The ID comes back asynchronously through Events_DataReceived, which
                            // fills lblID and shows bAddDevice; this method does not wait for it.
                            _client.Send("BOXID" + "\r\n");
                        }
                        else
                        {
                            lblSearchMessage.Text = Properties.resource.msg_no_device_found;
                        }
                    }
                    else
                    {
                        lblSearchMessage.Text = Properties.resource.msg_ip_address_not_valid;
                    }
                }
                catch
                {
                    lblSearchMessage.Text = Properties.resource.msg_no_device_found;
                }
            }else if (cmbDeviceType.SelectedIndex == 1)
            {
                if (classes.globals.cloud_token != "" && classes.globals.cloud_token != null)
                {
                    
                    try
                    {
                        var response = await classes.RalmeTecCloudRestApi.get_device_list(classes.globals.cloud_token);

                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            classes.DeviceListSerializer device_list = JsonSerializer.Deserialize<classes.DeviceListSerializer>(response.Content);

                            // box_list is itself a JSON string, so the list needs a second
                            // deserialization.
                            var dev = System.Text.Json.JsonSerializer.Deserialize<List<classes.DeviceSerializer>>(device_list.box_list);

                            List<classes.DeviceSerializer> dev_list = new List<classes.DeviceSerializer>();

                            foreach (var d in dev)
                            {
                                // Devices already stored locally are left out, so the dialog
                                // offers only new ones.
                                if (!(await classes.db_ralmetec.CheckIfCloudDevSaved(d)))
                                {
                                    dev_list.Add(d);
                                }
                            }

                            dev_cloud_list frm_list = new dev_cloud_list(dev_list);
                            frm_list.FormClosing += Frm_list_FormClosing;
                            frm_list.ShowDialog();
                        }
                        else
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        // Cloud errors go only to debug output; the form shows nothing to the
                        // user.
                        System.Diagnostics.Debug.WriteLine(ex.Message);
                    }
                }
                else
                {
                    Syncfusion.Windows.Forms.MessageBoxAdv.MessageBoxStyle = Syncfusion.Windows.Forms.MessageBoxAdv.Style.Office2016Colorful;
                    Syncfusion.Windows.Forms.MessageBoxAdv.Show(Properties.resource.msg_cloud_mandatory, Properties.resource.int_error_live_results, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }else if (cmbDeviceType.SelectedIndex == 2)
            {
                var ipTrimmed = new string((from c in txtIpAddress.Text where !char.IsWhiteSpace(c) select c).ToArray());

                if(classes.globals.CheckIfValidIp(ipTrimmed))
                {
                    if(await classes.globals.IsIpOnline(ipTrimmed))
                    {
                        var readerManager = new classes.ImpinjReaderManager();

                        bool connected = await readerManager.ConnectReader(ipTrimmed);

                        if (connected)
                        {
                            var readerInfo = readerManager.GetReaderInfo(ipTrimmed);

                            if (readerInfo != null)
                            {
                                // Both updates are handed to short-lived threads that call back
                                // into the UI thread through Invoke.
                                Thread threadParameters2 = new Thread(delegate () { WriteTextSafe(lblID, readerInfo.ShortSerialNumber); });
                                threadParameters2.Start();

                                Thread threadParameters3 = new Thread(delegate () { SetVisibleSafe(bAddDevice, true); });
                                threadParameters3.Start();
                            }


                            // Runs whether or not reader info was found, so the connection is
                            // released either way.
                            readerManager.DisconnectAll();
                        }
                        else
                        {
                            Console.WriteLine("Errore nella connessione al lettore");
                        }
                    }
                    else
                    {
                        lblSearchMessage.Text = Properties.resource.msg_no_device_found;
                    }    
                }else
                {
                    lblSearchMessage.Text = Properties.resource.msg_ip_address_not_valid;
                }
            }
            else
            {
                lblSearchMessage.Text = Properties.resource.msg_no_device_found;
            }
        }

        /// <summary>
        /// res_insert of 0 means the dialog saved nothing; the form then stays open with an error
        /// message, and any other value closes it.
        /// </summary>
        private void Frm_list_FormClosing(object? sender, FormClosingEventArgs e)
        {
            var c = sender as dev_cloud_list;

            string msg = "";

            if (c.res_insert == 0)
            {
                msg = Properties.resource.local_device_add_msg_ko;

                Thread threadParameters2 = new Thread(delegate () { WriteTextSafe(lblSearchMessage, msg); });
                threadParameters2.Start();
            }
            else
            {
                // Closed once the list's modal loop has ended: Mono ignores Close on a form that the open list disables.
                BeginInvoke(new Action(Close));
            }
        }

        private void Events_DataReceived(object? sender, DataReceivedEventArgs e)
        {
            // Only the received byte count is decoded, out of the segment's underlying array
            // starting at index 0.
            string id_box = System.Text.Encoding.UTF8.GetString(e.Data.Array, 0, e.Data.Count);

            id_box = id_box.Replace("\r\n", "");

            // Only a numeric reply is taken as an ID. The empty-label check keeps the first ID,
            // and later replies are ignored until the next search clears lblID.
            if (classes.globals.CheckIfDecimal(id_box))
            {
                if (lblID.Text == "")
                {
                    Thread threadParameters2 = new Thread(delegate () { WriteTextSafe(lblID, id_box); });
                    threadParameters2.Start();

                    Thread threadParameters3 = new Thread(delegate () { SetVisibleSafe(bAddDevice, true); });
                    threadParameters3.Start();
                }
            }
        }

        /// <summary>
        /// A blank label blocks the insert and turns the box orange-red; txtLabel_MouseClick turns
        /// it white again.
        /// </summary>
        private async void bAddDevice_Click(object sender, EventArgs e)
        {
            if (txtLabel.Text != "")
            {
                classes.db_ralmetec.dispositivi device = new classes.db_ralmetec.dispositivi();

                device.id_dispositivo = lblID.Text;

                if (cmbDeviceType.SelectedIndex == 0)
                {
                    // The IP is read again from the box at add time, so an edit made after the
                    // search is what gets stored.
                    var ip_add = new string((from c in txtIpAddress.Text where !char.IsWhiteSpace(c) select c).ToArray());

                    device.indirizzo_ip = ip_add;

                    if (tipologia_device != "")
                    {
                        device.tipologia = tipologia_device;
                    }
                    else
                    {
                        device.tipologia = classes.globals.DeviceType.ralmetec_box.ToString();
                    }
                }else if (cmbDeviceType.SelectedIndex == 2)
                {
                    device.indirizzo_ip = new string((from c in txtIpAddress.Text where !char.IsWhiteSpace(c) select c).ToArray());

                    device.tipologia = classes.globals.DeviceType.impinj.ToString();
                }
                else
                {
                    device.indirizzo_ip = "127.0.0.1";
                    device.tipologia = classes.globals.DeviceType.cloud.ToString();
                }
                    
                device.num_antenne = 0;
                device.etichetta = txtLabel.Text;
                device.id_cloud = "";
                // Empty for reader and cloud devices, because the search clears it and only the
                // box path sets it.
                device.versione_fw = v_firmware;
                device.tipo_rilevazione = 0;

                string msg = "";

                // An insert result of 0 counts as a failure; any other value closes the form.
                if ((await classes.db_ralmetec.InsertDevice(device)) == 0)
                {
                    msg = Properties.resource.local_device_add_msg_ko;

                    Thread threadParameters2 = new Thread(delegate () { WriteTextSafe(lblMessageAdd, msg); });
                    threadParameters2.Start();
                }
                else
                {
                    Close();
                }
            }
            else
            {
                txtLabel.BackColor = Color.OrangeRed;
            }
        }

        /// <summary>
        /// Clears the label, IP and search message and hides bAddDevice, but leaves lblID and the
        /// stored type and firmware unchanged.
        /// </summary>
        private void resetControls()
        {
            txtLabel.BackColor = Color.White;
            txtLabel.Text = "";
            bAddDevice.Visible = false;
            txtIpAddress.Text = string.Empty;
            lblSearchMessage.Text = string.Empty;
        }

        private void txtLabel_MouseClick(object sender, MouseEventArgs e)
        {
            txtLabel.BackColor = Color.White;
        }

        public void WriteTextSafe(Control c, string text)
        {
            // When called off the UI thread, the method re-enters itself through the form's Invoke
            // and then sets the value on the UI thread (a hidden control may have no handle to ask).
            if (InvokeRequired)
            {
                Action safeWrite = delegate { WriteTextSafe(c, text); };
                Invoke(safeWrite);
            }
            else
                c.Text = text;
        }

        /// <summary>
        /// Same pattern as WriteTextSafe, applied to visibility.
        /// </summary>
        public void SetVisibleSafe(Control c, bool val)
        {
            if (InvokeRequired)
            {
                Action safeWrite = delegate { SetVisibleSafe(c, val); };
                Invoke(safeWrite);
            }
            else
                c.Visible = val;
        }

        /// <summary>
        /// pnlLocalDev holds the label box and bAddDevice, so the cloud choice hides them along
        /// with the IP box; bOpenWeb stays visible for every choice.
        /// </summary>
        private void cmbDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDeviceType.SelectedIndex == 0 || cmbDeviceType.SelectedIndex == 2)
            {
                pnlLocalDev.Visible = true;
                txtIpAddress.Visible = true;

                iconIpId.IconChar = IconChar.NetworkWired;
            }
            else if (cmbDeviceType.SelectedIndex == 1)
            {
                pnlLocalDev.Visible = false;
                txtIpAddress.Visible = false;

                iconIpId.IconChar = IconChar.Cloud;
            }
        }

        /// <summary>
        /// Asks the box for its firmware version and returns "" when neither request gets a reply.
        /// Exceptions from either request are swallowed, so the response stays empty.
        /// </summary>
        private async Task<string> TipologiaDevice(string ip, int port)
        {
            string response = "";

            try
            {
                response = await tcp_send_local.send_local(ip, port, "INFO", 2000);
            }
            catch
            {
            }

            try
            {
                // Falls back to VERSION when INFO gives nothing or "KO". For example, a VERSION
                // reply of "1.9.3" is returned as "2.0.0", while an INFO reply is returned
                // unchanged.
                if (response == "" || response == "KO")
                {
                    response = await tcp_send_local.send_local(ip, port, "VERSION", 2000);

                    if (response != "")
                    {
                        if (classes.globals.IsVersionLessThan(response, "2.0.0"))
                        {
                            response = "2.0.0";
                        }
                    }
                }
            }
            catch
            {

            }

            return response;
        }
    }
}
