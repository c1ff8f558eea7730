/*
 * A device card for a race: the constructor fills the type combo and routes each child control's
 * click or selection change to a public event, re-raised with the card itself as sender. The
 * properties read and write child control state directly. The four mouse handlers recolor the icon
 * buttons from the shared colors in globals, keyed on each button's designer Name and, for the RF
 * button, on its current icon. Callers set RfStatus first and the colors follow on the next mouse
 * event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyleRel.classes;
using CyleRel.Properties;

namespace DalreDor.Controls
{
    public partial class dev_detail_race : UserControl
    {
        /// <summary>
        /// Must run InitializeComponent before anything else, because every later statement touches
        /// a child control that it creates.
        /// </summary>
        public dev_detail_race()
        {
            InitializeComponent();
            lblTipologia.Text = resource.lbl_tab_type;
            this.Load += Dev_detail_Load;
            bStartStopRF.Click += BStartStopRF_Click;
            this.bWeb.Click += BWeb_Click;
            this.bDelete.Click += BDelete_Click;
            this.bScaricaRilevazioni.Click += BScaricaRilevazioni_Click;
            // The binding shows each entry's Value and keeps its Key as the selected value.
            // Selecting index 0 below assumes globals.race_box_type has at least one entry.
            cmbTipoRilevazione.DataSource = new BindingSource(globals.race_box_type, null);
            cmbTipoRilevazione.DisplayMember = "Value";
            cmbTipoRilevazione.ValueMember = "Key";
            cmbTipoRilevazione.SelectedIndex = 0;
            // Subscribing after the initial selection means index 0 is not forwarded as a user
            // change. Only later selections reach cmbTipoSelectedChanged.
            this.cmbTipoRilevazione.SelectedValueChanged += CmbTipoRilevazione_SelectedValueChanged;
        }

        /// <summary>
        /// Each forwarder passes this rather than the inner button, so a handler shared by many
        /// cards can tell which card fired. With no subscriber the null-conditional call does
        /// nothing.
        /// </summary>
        private void BScaricaRilevazioni_Click(object? sender, EventArgs e)
        {
            this.bDownloadRilevazioniClick?.Invoke(this, e);
        }

        private void CmbTipoRilevazione_SelectedValueChanged(object? sender, EventArgs e)
        {
            this.cmbTipoSelectedChanged?.Invoke(this, e);
        }

        private void BDelete_Click(object? sender, EventArgs e)
        {
            this.deleteClick?.Invoke(this, e);
        }

        private void BWeb_Click(object? sender, EventArgs e)
        {
            this.bOpenWebClick?.Invoke(this, e);
        }

        private void BStartStopRF_Click(object? sender, EventArgs e)
        {
            this.bStartStopRfClick?.Invoke(this, e);
        }

        private void Dev_detail_Load(object? sender, EventArgs e)
        {
        }

        public string DeviceId
        {
            get { return lblID.Text; }
            set { lblID.Text = value; }
        }
        /// <summary>
        /// Plain auto-property not backed by any child control, so setting it changes nothing on
        /// screen.
        /// </summary>
        public string Type { get; set; }
        public string DeviceIp
        {
            get { return lblIp.Text; }
            set { lblIp.Text = value; }
        }
        public string DailyChip
        {
            get { return txtCountChip.Text; }
            set { txtCountChip.Text = value; }
        }
        /// <summary>
        /// Visible hides the RF button entirely, while EnableDisableRfButton below only greys it
        /// out and leaves it in place.
        /// </summary>
        public bool ShowRfToggle
        {
            get { return bStartStopRF.Visible; }
            set { bStartStopRF.Visible = value; }
        }
        public bool EnableDisableRfButton
        {
            get { return bStartStopRF.Enabled; }
            set { bStartStopRF.Enabled = value; }
        }

        public FontAwesome.Sharp.IconChar StatusBoxIcon
        {
            get { return this.iconStatus.IconChar; }
            set { this.iconStatus.IconChar = value; }
        }
        public FontAwesome.Sharp.IconChar DevType
        {
            get { return this.devType.IconChar; }
            set { this.devType.IconChar = value; }
        }
        /// <summary>
        /// Drives the same picture box as DevType and DevTypeColor, so setting an image and an icon
        /// both act on one control.
        /// </summary>
        public Image DevTypeCustom
        {
            get { return this.devType.Image; }
            set { this.devType.Image = value; }
        }
        public Color DevTypeColor
        {
            get { return this.devType.IconColor; }
            set { this.devType.IconColor = value; }
        }




        /// <summary>
        /// The mouse handlers recolor this button only when the icon is Play or Stop. Any other
        /// icon keeps whatever color it already has.
        /// </summary>
        public FontAwesome.Sharp.IconChar RfStatus
        {
            get { return this.bStartStopRF.IconChar; }
            set { this.bStartStopRF.IconChar = value; }
        }
        public Color StatusIconColor
        {
            get { return this.iconStatus.IconColor; }
            set { this.iconStatus.IconColor = value; }
        }
        /// <summary>
        /// A color set here on a Play or Stop button lasts only until the next hover, press,
        /// release or leave, which replaces it with a color from globals.
        /// </summary>
        public Color StatusRfIconColor
        {
            get { return this.bStartStopRF.IconColor; }
            set
            {
                this.bStartStopRF.IconColor = value;
            }
        }
        public Color StatusRFPanelColor
        {
            get { return pnlStatus.BackColor; }
            set { pnlStatus.BackColor = value; }
        }
        /// <summary>
        /// One ToolTip serves the RF, web, download and delete buttons, so this title appears on
        /// all four.
        /// </summary>
        public string ToolTipLabel
        {
            get { return toolTip1.ToolTipTitle; }
            set { toolTip1.ToolTipTitle = value; }
        }

        public event EventHandler bOpenWebClick;
        public event EventHandler deleteClick;
        public event EventHandler bStartStopRfClick;
        public event EventHandler bApplyLabelClick;
        public event EventHandler bDownloadRilevazioniClick;
        public event EventHandler cmbTipoSelectedChanged;



        /// <summary>
        /// The designer wires these handlers to bStartStopRF, bWeb and bDelete only, so
        /// bScaricaRilevazioni never changes color. Renaming a button in the designer changes its
        /// Name and stops its recoloring without any error. If sender is not an IconButton the cast
        /// throws and the empty catch swallows it. Pressing applies the highlight color.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                FontAwesome.Sharp.IconButton obj = (FontAwesome.Sharp.IconButton)sender;

                if (obj != null)
                {
                    if (obj.Name == "bStartStopRF")
                    {
                        if (obj.IconChar == FontAwesome.Sharp.IconChar.Play)
                        {
                            obj.IconColor = globals.color_ok_highlight;
                        }
                        else if (obj.IconChar == FontAwesome.Sharp.IconChar.Stop)
                        {
                            obj.IconColor = globals.color_error_highlight;
                        }
                    }
                    else if (obj.Name == "bWeb")
                    {
                        obj.IconColor = globals.ralmetec_orange_light_color;
                    }
                    else if (obj.Name == "bDelete")
                    {
                        obj.IconColor = globals.color_error_highlight;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same mapping as MouseDown, so hovering and pressing look alike. Play gives
        /// color_ok_highlight and Stop gives color_error_highlight.
        /// </summary>
        private void button_MouseHover(object sender, EventArgs e)
        {
            try
            {
                FontAwesome.Sharp.IconButton obj = (FontAwesome.Sharp.IconButton)sender;

                if (obj != null)
                {
                    if (obj.Name == "bStartStopRF")
                    {
                        if (obj.IconChar == FontAwesome.Sharp.IconChar.Play)
                        {
                            obj.IconColor = globals.color_ok_highlight;
                        }
                        else if (obj.IconChar == FontAwesome.Sharp.IconChar.Stop)
                        {
                            obj.IconColor = globals.color_error_highlight;
                        }
                    }
                    else if (obj.Name == "bWeb")
                    {
                        obj.IconColor = globals.ralmetec_orange_light_color;
                    }
                    else if (obj.Name == "bDelete")
                    {
                        obj.IconColor = globals.color_error_highlight;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Restores the resting colors. For example, with RfStatus set to Stop, hovering gives
        /// color_error_highlight and leaving gives color_error. bWeb rests on
        /// ralmetec_highlight_orange_color, which is not the orange set in the designer.
        /// </summary>
        private void button_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                FontAwesome.Sharp.IconButton obj = (FontAwesome.Sharp.IconButton)sender;

                if (obj != null)
                {
                    if (obj.Name == "bStartStopRF")
                    {
                        if (obj.IconChar == FontAwesome.Sharp.IconChar.Play)
                        {
                            obj.IconColor = globals.color_ok;
                        }
                        else if (obj.IconChar == FontAwesome.Sharp.IconChar.Stop)
                        {
                            obj.IconColor = globals.color_error;
                        }
                    }
                    else if (obj.Name == "bWeb")
                    {
                        obj.IconColor = globals.ralmetec_highlight_orange_color;

                    }
                    else if (obj.Name == "bDelete")
                    {
                        obj.IconColor = globals.color_error;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Release restores the resting color even while the pointer is still over the button. The
        /// highlight returns only when the next hover event fires.
        /// </summary>
        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                FontAwesome.Sharp.IconButton obj = (FontAwesome.Sharp.IconButton)sender;
                if (obj != null)
                {
                    if (obj.Name == "bStartStopRF")
                    {
                        if (obj.IconChar == FontAwesome.Sharp.IconChar.Play)
                        {
                            obj.IconColor = globals.color_ok;
                        }
                        else if (obj.IconChar == FontAwesome.Sharp.IconChar.Stop)
                        {
                            obj.IconColor = globals.color_error;
                        }
                    }
                    else if (obj.Name == "bWeb")
                    {
                        obj.IconColor = globals.ralmetec_highlight_orange_color;
                    }
                    else if (obj.Name == "bDelete")
                    {
                        obj.IconColor = globals.color_error;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
