using CyleRel.classes;
using FontAwesome.Sharp;
using System.Windows.Forms;

namespace CyleRel.controls
{
    /// <summary>
    /// Status tile of one device in the race console: its id, whether the box answers (icon and
    /// side strip in StatusIconColor) and whether its RF reader is reading.
    /// </summary>
    public partial class dev_race_status : UserControl
    {
        public dev_race_status()
        {
            InitializeComponent();
            RfStatus = false;
        }

        public string DeviceId
        {
            get { return lblID.Text; }
            set { lblID.Text = value; }
        }

        /// <summary>
        /// The device's tipologia (cloud, ralmetec_box, ralmetec_box_old, impinj).
        /// </summary>
        public string Type
        {
            get { return type; }
            set
            {
                type = value;
                devType.IconChar = value == "cloud" ? IconChar.Cloud : IconChar.NetworkWired;
            }
        }
        private string type;

        public IconChar StatusBoxIcon
        {
            get { return iconStatus.IconChar; }
            set { iconStatus.IconChar = value; }
        }

        public Color StatusIconColor
        {
            get { return iconStatus.IconColor; }
            set
            {
                iconStatus.IconColor = value;
                pnlConnected.BackColor = value;
            }
        }

        /// <summary>
        /// True while the reader is reading: the RF icon turns green, otherwise grey.
        /// </summary>
        public bool RfStatus
        {
            get { return rfStatus; }
            set
            {
                rfStatus = value;
                iconRf.IconColor = value ? globals.color_ok : Color.Gray;
                lblRf.ForeColor = iconRf.IconColor;
            }
        }
        private bool rfStatus;
    }
}
