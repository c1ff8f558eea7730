/*
 * Shows cloud devices in a grid where several rows can be ticked, and passes the ticked ones to
 * db_ralmetec.InsertDevice as cloud-type devices. The constructor turns each DeviceSerializer into
 * a DeviceInfo row in an observable collection bound to the grid. The add button reads the
 * selected rows back as DeviceInfo objects and builds one dispositivi record per row. After the
 * form closes, the caller can read res_insert to get the result of the last insert. It stays 0 if
 * nothing was inserted.
 */
namespace CyleRel.forms
{
    using Syncfusion.WinForms.DataGrid;
    using Syncfusion.WinForms.DataGrid.Enums;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Net.NetworkInformation;
    using CyleRel.Properties;
    using FontAwesome.Sharp;
    using CyleRel.classes;
    using System.Net.Http;
    using Newtonsoft.Json;
    using Syncfusion.Windows.Forms.Tools;

    public partial class dev_cloud_list : Form
    {
        //REGIONE: VARIABILI
        private ObservableCollection<DeviceInfo> _devices;
        /// <summary>
        /// Holds the return value of the last InsertDevice call made by the add button. It stays 0
        /// if the form is closed before any insert completes.
        /// </summary>
        public int res_insert { get; set; }
        //REGIONE: FINE  VARIABILI
        public dev_cloud_list(List<classes.DeviceSerializer> lst_dev_cloud)
        {
            InitializeComponent();
            res_insert = 0;

            // These are the rows bound to the grid. The grid's SelectedItems hands back these same
            // DeviceInfo objects, which is why the add handler can cast to DeviceInfo.
            this._devices = new ObservableCollection<DeviceInfo>();

            //RESET DATAGRIDS--------------------------------------------------------------
            lstDevCloudList.DataSource = null;
            // Columns are cleared and auto-generation is turned off so that only the columns added
            // below appear. Each MappingName except SelectorColumn must match a DeviceInfo
            // property name, or that column shows nothing.
            lstDevCloudList.Columns.Clear();
            lstDevCloudList.AllowEditing = false;
            lstDevCloudList.AutoGenerateColumns = false;
            // Extended selection lets several rows be picked at once. The checkbox selector column
            // ticks rows through this same selection, which is what the add button reads.
            lstDevCloudList.SelectionMode = GridSelectionMode.Extended;
            lstDevCloudList.NavigationMode = NavigationMode.Row;

            //lstDevCloudList GRID
            lstDevCloudList.Columns.Add(new GridCheckBoxSelectorColumn() { MappingName = "SelectorColumn", HeaderText = @resource.dev_cloud_list_select, Width = 100, CheckBoxSize = new Size(14, 14) });
            lstDevCloudList.Columns.Add(new GridTextColumn() { MappingName = "BoxId", HeaderText = "ID" });
            lstDevCloudList.Columns.Add(new GridTextColumn() { MappingName = "FwVersion", HeaderText = "V. Fw" });
            lstDevCloudList.Columns.Add(new GridTextColumn() { MappingName = "Nantennas", HeaderText = @resource.dev_cloud_list_n_antenne });
            lstDevCloudList.Columns.Add(new GridTextColumn() { MappingName = "BoxLabel", HeaderText = @resource.dev_cloud_list_label });
            lstDevCloudList.Columns.Add(new GridTextColumn() { MappingName = "Type", HeaderText = @resource.dev_cloud_list_type });
            lstDevCloudList.Columns.Add(new GridTextColumn() { MappingName = "IdCloud", HeaderText = @"Id cloud" });

            //popolo la grid
            foreach (classes.DeviceSerializer d in lst_dev_cloud)
                this._devices.Add(new DeviceInfo(d.box_id, d.fw_version, d.n_antennas.ToString(), d.box_label, d.type, d.id.ToString(), 0));
            // The binding is set after the collection is filled. Because ObservableCollection
            // raises change notifications, later changes to _devices would also show in the grid.
            lstDevCloudList.DataSource = _devices;

            //FINE lstDevCloudList GRID
            //////////////////////////////////////////////////////////////////////////////

        }

        //REGIONE GESTIONE BOTTONI
        //PULSANTE AGGIUNGI DEVICE SELEZIONATI
        private async void bAddDevice_Click(object sender, EventArgs e)
        {
            // If no row is selected, the handler does nothing and the form stays open.
            ObservableCollection<object> selected = lstDevCloudList.SelectedItems;
            if (selected.Count > 0)
            {
                // ToList copies the selection before the loop, so the loop walks a fixed list even
                // if the grid's selection changes while an insert is being awaited.
                foreach (DeviceInfo d in selected.ToList())
                {
                    // Every row added here gets both ports set to 0, the address set to the fixed
                    // text "cloud", and the type set to the cloud DeviceType.
                    classes.db_ralmetec.dispositivi d_q = new classes.db_ralmetec.dispositivi();
                    d_q.id_dispositivo = d.BoxId;
                    d_q.porta_tcp_comandi = 0;
                    d_q.porta_tcp_ascolto = 0;
                    d_q.tipologia = globals.DeviceType.cloud.ToString();
                    d_q.etichetta = d.BoxLabel;
                    // Nantennas holds the antenna count as text, built in the constructor by
                    // ToString, so it is converted back to int here.
                    d_q.num_antenne = Convert.ToInt32(d.Nantennas);
                    d_q.indirizzo_ip = "cloud";
                    d_q.id_cloud = d.IdCloud;
                    d_q.versione_fw = d.FwVersion;
                    // TipoRilevazione is 0 for every row, because the form's constructor passes 0.
                    d_q.tipo_rilevazione = d.TipoRilevazione;

                    // Inserts run one at a time, each awaited before the next starts. Each
                    // assignment overwrites res_insert, so with three rows it ends up holding only
                    // the third insert's result.
                    res_insert = await classes.db_ralmetec.InsertDevice(d_q);
                }
                // The form closes only after every selected row's insert has been awaited.
                Close();
            }


        }
        //FINE REGIONE GESTIONE BOTTONI
    }

    /////////////////////////////////////////////////////////////////////////////////
    //REGIONE DEFINIZIONE GRID
    public class DeviceInfo
    {
        private string box_id;
        private string fw_version;
        private string n_antennas;
        private string box_label;
        private string type;
        private string id_cloud;
        private string versione_fw;
        private int tipo_rilevazione;

        //attributo BoxId
        public string BoxId
        {
            get { return this.box_id; }
            set { this.box_id = value; }
        }
        //attributo FwVersion
        public string FwVersion
        {
            get { return this.fw_version; }
            set { this.fw_version = value; }
        }
        //attributo Nantennas.
        public string Nantennas
        {
            get { return this.n_antennas; }
            set { this.n_antennas = value; }
        }
        //attributo BoxLabel
        public string BoxLabel
        {
            get { return this.box_label; }
            set { this.box_label = value; }
        }
        //attributo Type.
        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        //attributo TipoRilevazione.
        public int TipoRilevazione
        {
            get { return this.tipo_rilevazione; }
            set { this.tipo_rilevazione = value; }
        }
        //attributo id_cloud.
        public string IdCloud
        {
            get { return this.id_cloud; }
            set { this.id_cloud = value; }
        }
        /// <summary>
        /// Builds one grid row. The form passes the antenna count and the cloud id already turned
        /// into strings, and tipo_rilevazione as 0.
        /// </summary>
        public DeviceInfo(string box_id, string fw_version, string n_antennas, string box_label, string type, string id_cloud, int tipo_rilevazione)
        {
            this.BoxId = box_id;
            this.FwVersion = fw_version;
            this.Nantennas = n_antennas;
            this.BoxLabel = box_label;
            this.Type = type;
            this.IdCloud = id_cloud;
            this.tipo_rilevazione = tipo_rilevazione;
        }
    }
    //FINE REGIONE DEFINIZIONE GRID
    /////////////////////////////////////////////////////////////////////////////////
}
