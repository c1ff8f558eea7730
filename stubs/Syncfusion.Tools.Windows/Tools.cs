// Stand-in for Syncfusion Syncfusion.Tools.Windows (paid licence, not served): the editors of
// Syncfusion.Windows.Forms.Tools that src/ uses, each built on the WinForms control it stands for,
// so the real control does the work. Theme and look properties the designers set are stored.
using System.ComponentModel;
using System.Globalization;

namespace Syncfusion.Windows.Forms.Tools;

public enum ComboFlatStyle { Standard, Flat, Popup, System }
public enum ToggleButtonState { Inactive, Active }
public enum DisplayType { Text, Image, OnOff }
public enum ProgressBarStyles { Constant, Gradient, Tube, Segment, Metro }
public enum ProgressBarBackgroundStyles { None, Gradient, Tube, Segment, VerticalGradient }

/// <summary>TextBox with the Syncfusion look properties stored.</summary>
public class TextBoxExt : TextBox, System.ComponentModel.ISupportInitialize
{
    void System.ComponentModel.ISupportInitialize.BeginInit() { }
    void System.ComponentModel.ISupportInitialize.EndInit() { }

    public enum theme { Default, Metro, Office2016Colorful, Office2016White, Office2016Black, Office2016DarkGray }

    public Size BeforeTouchSize { get; set; }
    public Border3DStyle Border3DStyle { get; set; } = Border3DStyle.Flat;
    public Color BorderColor { get; set; }
    public Color FocusBorderColor { get; set; }
    public bool CanOverrideStyle { get; set; }
    public theme Style { get; set; }
    public string ThemeName { get; set; } = "";
}

/// <summary>ComboBox with the Syncfusion look properties stored.</summary>
public class ComboBoxAdv : ComboBox, System.ComponentModel.ISupportInitialize
{
    void System.ComponentModel.ISupportInitialize.BeginInit() { }
    void System.ComponentModel.ISupportInitialize.EndInit() { }

    public Size BeforeTouchSize { get; set; }
    public Border3DStyle Border3DStyle { get; set; } = Border3DStyle.Flat;
    public Border3DSide BorderSides { get; set; } = Border3DSide.All;
    /// <summary>
    /// Hides ComboBox.FlatStyle, so a value set here is stored only and the underlying ComboBox
    /// keeps its own flat style; in the real ComboBoxAdv this setting changes how the box is drawn.
    /// </summary>
    public new ComboFlatStyle FlatStyle { get; set; }
    public Color MetroBorderColor { get; set; }
    public Color MetroColor { get; set; }
    public int TextBoxHeight { get; set; }
    public VisualStyle Style { get; set; }
    public string ThemeName { get; set; } = "";

    /// <summary>Turns the ComboBox's own suggest-append completion on or off.</summary>
    public bool AutoComplete
    {
        get => AutoCompleteMode != AutoCompleteMode.None;
        set
        {
            AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
            AutoCompleteSource = value ? AutoCompleteSource.ListItems : AutoCompleteSource.None;
        }
    }
}

/// <summary>ContextMenuStrip with the theme properties stored.</summary>
public class ContextMenuStripEx : ContextMenuStrip
{
    public ContextMenuStripEx() { }
    public ContextMenuStripEx(IContainer container) : base(container) { }
    public Color MetroColor { get; set; }
    public string ThemeName { get; set; } = "";
}

/// <summary>NumericUpDown with the theme properties stored.</summary>
public class NumericUpDownExt : NumericUpDown
{
    public Size BeforeTouchSize { get; set; }
    public Border3DStyle Border3DStyle { get; set; } = Border3DStyle.Flat;
    public string ThemeName { get; set; } = "";
    public bool ThemesEnabled { get; set; }
    public VisualStyle VisualStyle { get; set; }
}

/// <summary>MaskedTextBox with the theme properties stored.</summary>
public class MaskedEditBox : MaskedTextBox, System.ComponentModel.ISupportInitialize
{
    void System.ComponentModel.ISupportInitialize.BeginInit() { }
    void System.ComponentModel.ISupportInitialize.EndInit() { }

    public Size BeforeTouchSize { get; set; }
    public Color BorderColor { get; set; }
    public Color FocusBorderColor { get; set; }
    public string ThemeName { get; set; } = "";
}

/// <summary>ProgressBar with the look properties stored; Text/CustomText are kept.</summary>
public class ProgressBarAdv : ProgressBar, System.ComponentModel.ISupportInitialize
{
    void System.ComponentModel.ISupportInitialize.BeginInit() { }
    void System.ComponentModel.ISupportInitialize.EndInit() { }

    public Color[] BackMultipleColors { get; set; }
    public bool BackSegments { get; set; }
    public Color BackTubeStartColor { get; set; }
    public ProgressBarBackgroundStyles BackgroundStyle { get; set; }
    public Border3DStyle Border3DStyle { get; set; }
    public Color BorderColor { get; set; }
    public BorderStyle BorderStyle { get; set; }
    /// <summary>
    /// CustomText and the style, colour and segment properties around it are stored only: the
    /// WinForms ProgressBar draws neither text nor gradients, tubes or segments, while the real
    /// ProgressBarAdv paints them.
    /// </summary>
    public string CustomText { get; set; }
    public bool CustomWaitingRender { get; set; }
    public Image ForegroundImage { get; set; }
    public Color GradientEndColor { get; set; }
    public Color GradientStartColor { get; set; }
    public Color[] MultipleColors { get; set; }
    public ProgressBarStyles ProgressStyle { get; set; }
    public int SegmentWidth { get; set; }
    public string ThemeName { get; set; } = "";
    public int WaitingGradientWidth { get; set; }
}

/// <summary>A ToolStrip item hosting a ComboBoxAdv (reached through ComboBox).</summary>
public class ToolStripComboBoxEx : ToolStripControlHost
{
    public ToolStripComboBoxEx() : base(new ComboBoxAdv()) { }
    public ComboBoxAdv ComboBox => (ComboBoxAdv)Control;
    public int MaxLength { get => ComboBox.MaxLength; set => ComboBox.MaxLength = value; }
}

#region DateTimePickerAdv

/// <summary>Look settings of the drop-down calendar of DateTimePickerAdv; stored only.</summary>
public class MonthCalendarAdv : System.ComponentModel.ISupportInitialize
{
    void System.ComponentModel.ISupportInitialize.BeginInit() { }
    void System.ComponentModel.ISupportInitialize.EndInit() { }
    public class CalendarButton
    {
        public ButtonAppearance Appearance { get; set; }
        public bool AutoSize { get; set; }
        public Color BackColor { get; set; }
        public bool Enabled { get; set; } = true;
        public Color ForeColor { get; set; }
        public Point Location { get; set; }
        public Padding Margin { get; set; }
        public Size Size { get; set; }
        public string Text { get; set; }
        public string ThemeName { get; set; }
        public bool UseVisualStyle { get; set; }
    }
    public bool AllowMultipleSelection { get; set; }
    public Color BorderColor { get; set; }
    public BorderStyle BorderStyle { get; set; }
    public int BottomHeight { get; set; }
    public CultureInfo Culture { get; set; }
    public Font DayNamesFont { get; set; }
    public int DayNamesHeight { get; set; }
    public Font DaysFont { get; set; }
    public DockStyle Dock { get; set; }
    public Font Font { get; set; }
    public Grid.GridBorderStyle GridLines { get; set; }
    public Color HeaderEndColor { get; set; }
    public Font HeaderFont { get; set; }
    public int HeaderHeight { get; set; }
    public Color HeaderStartColor { get; set; }
    public Color HighlightColor { get; set; }
    public bool Iso8601CalenderFormat { get; set; }
    public Point Location { get; set; }
    public Padding Margin { get; set; }
    public Color MetroColor { get; set; }
    public string Name { get; set; }
    public CalendarButton NoneButton { get; } = new();
    public CalendarButton TodayButton { get; } = new();
    public Size ScrollButtonSize { get; set; }
    public Size Size { get; set; }
    public bool SizeToFit { get; set; }
    public VisualStyle Style { get; set; }
    public int TabIndex { get; set; }
    public Font WeekFont { get; set; }
}

/// <summary>DateTimePicker with the Syncfusion look properties stored.</summary>
public class DateTimePickerAdv : DateTimePicker, System.ComponentModel.ISupportInitialize
{
    void System.ComponentModel.ISupportInitialize.BeginInit() { }
    void System.ComponentModel.ISupportInitialize.EndInit() { }

    public MonthCalendarAdv Calendar { get; } = new();
    public Size CalendarSize { get; set; }
    public ButtonBorderStyle BorderSingle { get; set; }
    public BorderStyle BorderStyle { get; set; }
    public Border3DStyle Border3DStyle { get; set; }
    public Color BorderColor { get; set; }
    public Image DropDownImage { get; set; }
    public Color DropDownNormalColor { get; set; }
    public Color DropDownPressedColor { get; set; }
    public Color DropDownSelectedColor { get; set; }
    public Color MetroColor { get; set; }
    public bool NoneButtonVisible { get; set; }
    public VisualStyle Style { get; set; }
    public string ThemeName { get; set; } = "";

    /// <summary>The lowest date accepted (clamped to what DateTimePicker allows).</summary>
    public DateTime MinValue
    {
        get => MinDate;
        set => MinDate = value < MinimumDateTime ? MinimumDateTime : value;
    }

    /// <summary>A read-only picker keeps showing its value but takes no input.</summary>
    public bool ReadOnly
    {
        get => readOnly;
        // Read-only is done by disabling the picker, so it also greys out and cannot take focus,
        // unlike the real DateTimePickerAdv, whose ReadOnly leaves it enabled; a later change to
        // Enabled is not tracked, so ReadOnly can still read true while the picker takes input.
        set { readOnly = value; Enabled = !value; }
    }
    bool readOnly;
}

#endregion

#region ToggleButton

/// <summary>Colours and caption of one state of a ToggleButton.</summary>
public class ToggleStateCollection
{
    public Color BackColor { get; set; }
    public Color BorderColor { get; set; }
    public Color ForeColor { get; set; }
    public Color HoverColor { get; set; }
    public string Text { get; set; } = "";
}
public class ActiveStateCollection : ToggleStateCollection { }
public class InactiveStateCollection : ToggleStateCollection { }
public class SliderCollection
{
    public Color BackColor { get; set; }
    public Color BorderColor { get; set; }
    public Color ForeColor { get; set; }
    public Color HoverColor { get; set; }
    public int Width { get; set; }
}

public class ToggleButtonSliderStyle
{
    public Color ActiveSliderBackColor { get; set; }
    public Color InActiveSliderBackColor { get; set; }
}

public class ToggleButtonVisualStyle
{
    public Color ActiveBackColor { get; set; }
    public Color ActiveBorderColor { get; set; }
    public Color ActiveHoverBackColor { get; set; }
    public Color ActiveHoverBorderColor { get; set; }
    public Color DisabledForeColor { get; set; }
    public Font Font { get; set; }
    public Color InActiveBackColor { get; set; }
    public Color InActiveBorderColor { get; set; }
    public Color InActiveForeColor { get; set; }
    public Color InActiveHoverBorderColor { get; set; }
    public ToggleButtonSliderStyle ToggleButttonSliderStyle { get; } = new();
}

public class ToggleStateChangedEventArgs : EventArgs { }
public delegate void ToggleStateChangedEventHandler(object sender, ToggleStateChangedEventArgs e);

/// <summary>
/// On/off switch on a push-like CheckBox: a click flips ToggleState and raises
/// ToggleStateChanged; the caption and colours follow ActiveState / InactiveState.
/// </summary>
public class ToggleButton : CheckBox, System.ComponentModel.ISupportInitialize
{
    void System.ComponentModel.ISupportInitialize.BeginInit() { }
    void System.ComponentModel.ISupportInitialize.EndInit() { }

    ActiveStateCollection activeState = new() { Text = "ON" };
    InactiveStateCollection inactiveState = new() { Text = "OFF" };

    /// <summary>
    /// This stub is a push-style check box with a flat look, not the sliding switch the real
    /// ToggleButton draws, so Slider, ThemeStyle and each state's HoverColor are stored and never
    /// used.
    /// </summary>
    public ToggleButton()
    {
        Appearance = Appearance.Button;
        TextAlign = ContentAlignment.MiddleCenter;
        FlatStyle = FlatStyle.Flat;
    }

    public event ToggleStateChangedEventHandler ToggleStateChanged;

    public ToggleButtonState ToggleState
    {
        get => Checked ? ToggleButtonState.Active : ToggleButtonState.Inactive;
        set => Checked = value == ToggleButtonState.Active;
    }

    public ActiveStateCollection ActiveState { get => activeState; set { activeState = value ?? new(); ApplyState(); } }
    public InactiveStateCollection InactiveState { get => inactiveState; set { inactiveState = value ?? new(); ApplyState(); } }
    public SliderCollection Slider { get; set; } = new();
    public DisplayType DisplayMode { get; set; } = DisplayType.OnOff;
    public ToggleButtonVisualStyle ThemeStyle { get; } = new();
    public string ThemeName { get; set; } = "";

    protected override void OnCheckedChanged(EventArgs e)
    {
        base.OnCheckedChanged(e);
        ApplyState();
        ToggleStateChanged?.Invoke(this, new ToggleStateChangedEventArgs());
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        ApplyState();
    }

    void ApplyState()
    {
        ToggleStateCollection s = Checked ? activeState : inactiveState;
        if (DisplayMode == DisplayType.OnOff && !string.IsNullOrEmpty(s.Text)) Text = s.Text;
        if (!s.BackColor.IsEmpty) BackColor = s.BackColor;
        if (!s.ForeColor.IsEmpty) ForeColor = s.ForeColor;
        if (!s.BorderColor.IsEmpty) FlatAppearance.BorderColor = s.BorderColor;
        if (!s.BackColor.IsEmpty) FlatAppearance.CheckedBackColor = s.BackColor;
    }
}

#endregion
