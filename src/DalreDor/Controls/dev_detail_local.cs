/*
 * A device row that exposes its child controls' text, icons, colors, visibility and enabled state
 * as properties, and re-raises button clicks and toggle changes as its own events. A host fills
 * the row by setting properties and reacts through the events; the control itself holds no device
 * logic. The three icon buttons share four mouse handlers that recolor them from globals. The
 * handlers pick the button by name, and for the RF button also by whether its icon is Play or
 * Stop.
 */
using CyleRel;
using CyleRel.classes;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalreDor.Controls;

public partial class dev_detail_local : UserControl
{
    /// <summary>
    /// Reads and writes the label text directly, so the value is whatever is displayed: the
    /// designer's "BOX48" until a host sets it.
    /// </summary>
    public string DeviceId
    {
        get { return lblID.Text; }
        set { lblID.Text = value; }
    }

    public string DeviceIp
    {
        get { return lblIp.Text; }
        set { lblIp.Text = value; }
    }

    /// <summary>
    /// Backed by a disabled rich text box, so the count is shown but the user cannot edit it.
    /// </summary>
    public string DailyChip
    {
        get { return txtCountChip.Text; }
        set { txtCountChip.Text = value; }
    }

    public bool ShowRfToggle
    {
        get { return bStartStopRF.Visible; }
        set { bStartStopRF.Visible = value; }
    }

    public bool EnableDisableRfToggle
    {
        get { return bStartStopRF.Enabled; }
        set { bStartStopRF.Enabled = value; }
    }

    /// <summary>
    /// The status icon starts as IconChar.None, so it stays blank until this is set.
    /// </summary>
    public FontAwesome.Sharp.IconChar StatusBoxIcon
    {
        get { return iconStatus.IconChar; }
        set { iconStatus.IconChar = value; }
    }

    public FontAwesome.Sharp.IconChar DevType
    {
        get { return devType.IconChar; }
        set { devType.IconChar = value; }
    }

    /// <summary>
    /// Sets the Image of the same picture box that DevType and DevTypeColor draw on.
    /// </summary>
    public Image DevTypeCustom
    {
        get { return devType.Image; }
        set { devType.Image = value; }
    }

    /// <summary>
    /// A plain auto-property tied to no child control; nothing in this class reads it.
    /// </summary>
    public string Type { get; set; }

    public Color DevTypeColor
    {
        get { return devType.IconColor; }
        set { devType.IconColor = value; }
    }

    /// <summary>
    /// Also steers the hover colors: the mouse handlers recolor the RF button only while this is
    /// Play or Stop.
    /// </summary>
    public FontAwesome.Sharp.IconChar RfStatus
    {
        get { return bStartStopRF.IconChar; }
        set { bStartStopRF.IconChar = value; }
    }

    public Color StatusIconColor
    {
        get { return iconStatus.IconColor; }
        set { iconStatus.IconColor = value; }
    }


    public Color StatusRfIconColor
    {
        get { return bStartStopRF.IconColor; }
        set { bStartStopRF.IconColor = value; }
    }

    /// <summary>
    /// Colors the 8-pixel strip docked to the row's left edge.
    /// </summary>
    public Color StatusRFPanelColor
    {
        get { return pnlStatus.BackColor; }
        set { pnlStatus.BackColor = value; }
    }

    /// <summary>
    /// txtLabel is read-only, so the user cannot type into it and the text changes only through
    /// this setter.
    /// </summary>
    public string DevLabel
    {
        get { return txtLabel.Text; }
        set { txtLabel.Text = value; }
    }

    /// <summary>
    /// Raised with this control as sender and Syncfusion's ToggleStateChangedEventArgs as e, so a
    /// handler can cast e to read the new state.
    /// </summary>
    public event EventHandler ToggleButtonStateChanged;

    public ToggleButtonState toggleConnectDisconnect
    {
        get => toggleConnect.ToggleState;
        set => toggleConnect.ToggleState = value;
    }

    public bool EnableDisabletoggleConnect
    {
        get { return toggleConnect.Enabled; }
        set { toggleConnect.Enabled = value; }
    }

    public bool ShowHideDisabletoggleConnect
    {
        get { return toggleConnect.Visible; }
        set { toggleConnect.Visible = value; }
    }

    /// <summary>
    /// ToolTipTitle is one title shared by every tip of toolTip1, not the text of a single button's
    /// tip.
    /// </summary>
    public string ToolTipLabel
    {
        get { return toolTip1.ToolTipTitle; }
        set { toolTip1.ToolTipTitle = value; }
    }

    /// <summary>
    /// Kept in hidden, zero-width labels, so the id travels with the row without being shown;
    /// LocalDbId works the same way.
    /// </summary>
    public string CloudId
    {
        get { return lblCloudId.Text; }
        set { lblCloudId.Text = value; }
    }

    public string LocalDbId
    {
        get { return lblDbId.Text; }
        set { lblDbId.Text = value; }
    }

    /// <summary>
    /// These events pass this row rather than the inner button as sender, so a single handler can
    /// serve many rows and still tell them apart.
    /// </summary>
    public event EventHandler bOpenWebClick;
    public event EventHandler deleteClick;
    public event EventHandler bStartStopRfClick;

    public dev_detail_local()
    {
        // Must run first, because the handler hookups below attach to controls that
        // InitializeComponent creates.
        InitializeComponent();

        Load += Dev_detail_Load;

        toggleConnect.ToggleStateChanged += ToggleConnect_ToggleStateChanged;

        bStartStopRF.Click += BStartStopRF_Click;
        bWeb.Click += BWeb_Click;
        bDelete.Click += BDelete_Click;

        // The designer hides bApplyLabel, so this click can reach bApplyLabelClick only once the
        // button has been made visible.
        bApplyLabel.Click += BApplyLabel_Click;
    }
    public event EventHandler bApplyLabelClick;

    private void BApplyLabel_Click(object sender, EventArgs e)
    {
        bApplyLabelClick?.Invoke(this, e);        
    }

    private void ToggleConnect_ToggleStateChanged(object sender, ToggleStateChangedEventArgs e)
    {
        ToggleButtonStateChanged?.Invoke(this, e);
    }

    private void BDelete_Click(object sender, EventArgs e)
    {
        deleteClick?.Invoke(this, e);
    }

    private void BWeb_Click(object sender, EventArgs e)
    {
        bOpenWebClick?.Invoke(this, e);
    }

    private void BStartStopRF_Click(object sender, EventArgs e)
    {
        bStartStopRfClick?.Invoke(this, e);
    }

    private void Dev_detail_Load(object sender, EventArgs e)
    {
    }

    #region button hover


    /// <summary>
    /// Name comparison decides which button fired, and a press switches its icon to the highlight
    /// color. A sender that is not an IconButton makes the cast throw, and the empty catch then
    /// leaves every color unchanged.
    /// </summary>
    private void button_MouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            FontAwesome.Sharp.IconButton btnMouseDown = (FontAwesome.Sharp.IconButton)sender;
            if (btnMouseDown != null)
            {
                // When the RF icon is neither Play nor Stop, no branch matches and the color is
                // left as it was.
                if (btnMouseDown.Name == bStartStopRF.Name)
                {
                    if (btnMouseDown.IconChar == FontAwesome.Sharp.IconChar.Play)
                    {
                        btnMouseDown.IconColor = globals.color_ok_highlight;
                    }
                    else if (btnMouseDown.IconChar == FontAwesome.Sharp.IconChar.Stop)
                    {
                        btnMouseDown.IconColor = globals.color_error_highlight;
                    }
                }
                else if (btnMouseDown.Name == bWeb.Name)
                {
                    btnMouseDown.IconColor = globals.ralmetec_highlight_orange_color;
                }
                else if (btnMouseDown.Name == bDelete.Name)
                {
                    btnMouseDown.IconColor = globals.color_error_highlight;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Hover applies the same highlight colors as a press, so the highlight shows before any click.
    /// </summary>
    private void button_MouseHover(object sender, EventArgs e)
    {
        try
        {
            FontAwesome.Sharp.IconButton btnMouseHover = (FontAwesome.Sharp.IconButton)sender;
            if (btnMouseHover != null)
            {
                if (btnMouseHover.Name == bStartStopRF.Name)
                {
                    if (btnMouseHover.IconChar == FontAwesome.Sharp.IconChar.Play)
                    {
                        btnMouseHover.IconColor = globals.color_ok_highlight;
                    }
                    else if (btnMouseHover.IconChar == FontAwesome.Sharp.IconChar.Stop)
                    {
                        btnMouseHover.IconColor = globals.color_error_highlight;
                    }
                }
                else if (btnMouseHover.Name == bWeb.Name)
                {
                    btnMouseHover.IconColor = globals.ralmetec_highlight_orange_color;
                }
                else if (btnMouseHover.Name == bDelete.Name)
                {
                    btnMouseHover.IconColor = globals.color_error_highlight;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Leaving restores the resting colors, which come from globals rather than from the designer's
    /// initial IconColor values. After the first pointer visit, each button therefore shows the
    /// globals' resting color.
    /// </summary>
    private void button_MouseLeave(object sender, EventArgs e)
    {
        try
        {
            FontAwesome.Sharp.IconButton btnMouseLeave = (FontAwesome.Sharp.IconButton)sender;
            if (btnMouseLeave != null)
            {
                if (btnMouseLeave.Name == bStartStopRF.Name)
                {
                    if (btnMouseLeave.IconChar == FontAwesome.Sharp.IconChar.Play)
                    {
                        btnMouseLeave.IconColor = globals.color_ok;
                    }
                    else if (btnMouseLeave.IconChar == FontAwesome.Sharp.IconChar.Stop)
                    {
                        btnMouseLeave.IconColor = globals.color_error;
                    }
                }
                else if (btnMouseLeave.Name == bWeb.Name)
                {
                    btnMouseLeave.IconColor = globals.ralmetec_orange_light_color;
                }
                else if (btnMouseLeave.Name == bDelete.Name)
                {
                    btnMouseLeave.IconColor = globals.color_error;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Release sets the same resting colors as leave, so the highlight lasts only while the button
    /// is pressed or hovered.
    /// </summary>
    private void button_MouseUp(object sender, MouseEventArgs e)
    {
        try
        {
            FontAwesome.Sharp.IconButton btnMouseUp = (FontAwesome.Sharp.IconButton)sender;
            if (btnMouseUp != null)
            {
                if (btnMouseUp.Name == bStartStopRF.Name)
                {
                    if (btnMouseUp.IconChar == FontAwesome.Sharp.IconChar.Play)
                    {
                        btnMouseUp.IconColor = globals.color_ok;
                    }
                    else if (btnMouseUp.IconChar == FontAwesome.Sharp.IconChar.Stop)
                    {
                        btnMouseUp.IconColor = globals.color_error;
                    }
                }
                else if (btnMouseUp.Name == bWeb.Name)
                {
                    btnMouseUp.IconColor = globals.ralmetec_orange_light_color;
                }
                else if (btnMouseUp.Name == bDelete.Name)
                {
                    btnMouseUp.IconColor = globals.color_error;
                }
            }
        }
        catch
        {
        }
    }
    #endregion
}
