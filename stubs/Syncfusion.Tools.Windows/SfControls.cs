// Stand-in for Syncfusion Syncfusion.Core.WinForms / Syncfusion.SfListView.WinForms /
// Syncfusion.SfInput.WinForms (paid licence, not served): SfButton, SfComboBox (with its
// checked-items mode) and SfDateTimeEdit as src/ uses them, built on Button, ComboBox and
// DateTimePicker; plus the Input enums the grid columns use (FormatMode, DateTimePattern).
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Syncfusion.WinForms.Core.Enums
{
    public enum PopupRelativeAlignment { Default, Center, LeftBottom, RightBottom }
}

namespace Syncfusion.WinForms.Input.Enums
{
    public enum FormatMode { Default, Numeric, Currency, Percent }
    public enum DateTimePattern { ShortDate, LongDate, LongTime, ShortTime, FullDateTime, MonthDay, ShortDateTime, YearMonth, SortableDateTime, Custom, CustomPattern }
}

namespace Syncfusion.WinForms.Controls
{
    public class ButtonVisualStyle
    {
        readonly SfButton owner;
        Color back, hover, pressed;
        internal ButtonVisualStyle(SfButton owner) { this.owner = owner; }
        public Color BackColor { get => back; set { back = value; owner.BackColor = value; } }
        public Color HoverBackColor { get => hover; set { hover = value; owner.FlatAppearance.MouseOverBackColor = value; } }
        public Color PressedBackColor { get => pressed; set { pressed = value; owner.FlatAppearance.MouseDownBackColor = value; } }
        /// <summary>
        /// Stored only in this stub: focus never changes the button colour, whereas the real
        /// SfButton paints this colour while it has focus.
        /// </summary>
        public Color FocusedBackColor { get; set; }
    }

    /// <summary>A flat Button whose Style colours become its back, hover and pressed colours.</summary>
    public class SfButton : Button
    {
        public SfButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Style = new ButtonVisualStyle(this);
        }
        public ButtonVisualStyle Style { get; }
        public string ThemeName { get; set; } = "";
    }
}

namespace Syncfusion.WinForms.ListView.Enums
{
    public enum DropDownStyle { DropDown, DropDownList }
    public enum ComboBoxMode { SingleSelection, MultiSelection }
}

namespace Syncfusion.WinForms.ListView.Events
{
    public class DropDownClosingEventArgs : EventArgs { }
}

namespace Syncfusion.WinForms.ListView
{
    using Syncfusion.WinForms.Core.Enums;
    using Syncfusion.WinForms.ListView.Enums;
    using Syncfusion.WinForms.ListView.Events;

    public class EditorStyleInfo
    {
        readonly ComboBox owner;
        Color back, fore;
        Font font;
        internal EditorStyleInfo(ComboBox owner) { this.owner = owner; }
        public Color BackColor { get => back; set { back = value; if (owner != null) owner.BackColor = value; } }
        public Color ForeColor { get => fore; set { fore = value; if (owner != null) owner.ForeColor = value; } }
        public Font Font { get => font; set { font = value; if (owner != null && value != null) owner.Font = value; } }
        /// <summary>
        /// This border colour and the two below are stored only, so this stub draws the stock
        /// ComboBox border whatever they hold; in the real SfComboBox they colour the editor
        /// border.
        /// </summary>
        public Color BorderColor { get; set; }
        public Color FocusedBorderColor { get; set; }
        public Color HoverBorderColor { get; set; }
    }

    public class TokenStyleInfo
    {
        public Color CloseButtonBackColor { get; set; }
        public Font Font { get; set; }
    }

    public class DropDownStyleInfo
    {
        public Color BorderColor { get; set; }
    }

    public class ComboBoxStyleInfo
    {
        internal ComboBoxStyleInfo(ComboBox owner)
        {
            EditorStyle = new EditorStyleInfo(owner);
            ReadOnlyEditorStyle = new EditorStyleInfo(owner);
        }
        public EditorStyleInfo EditorStyle { get; }
        public EditorStyleInfo ReadOnlyEditorStyle { get; }
        public TokenStyleInfo TokenStyle { get; } = new();
        public DropDownStyleInfo DropDownStyle { get; } = new();
    }

    /// <summary>
    /// ComboBox standing in for SfComboBox. DataSource also takes a dictionary or other
    /// IEnumerable. In MultiSelection mode each pick in the list checks or unchecks that item in
    /// CheckedItems (the list shows check marks) and DropDownClosing is raised.
    /// </summary>
    public class SfComboBox : ComboBox, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }

        ComboBoxMode mode;

        public SfComboBox()
        {
            Style = new ComboBoxStyleInfo(this);
            CheckedItems.CollectionChanged += (s, e) => Invalidate();
        }

        public ComboBoxStyleInfo Style { get; }
        public ObservableCollection<object> CheckedItems { get; } = new();
        /// <summary>
        /// AllowSelectAll, BorderStyle and ShowToolTip are stored only; the real SfComboBox adds a
        /// Select All entry to its multi-selection list when AllowSelectAll is true, which this
        /// stub never shows.
        /// </summary>
        public bool AllowSelectAll { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public bool ShowToolTip { get; set; }
        public PopupRelativeAlignment DropDownPosition { get; set; }
        public event EventHandler<DropDownClosingEventArgs> DropDownClosing;

        // Binding changes (DataSource, DisplayMember, ValueMember) raise no SelectedIndexChanged
        // (the handlers save the choice; the code sets the saved value right after binding); with no ValueMember the value is
        // the item itself.
        bool binding;
        public new object DataSource
        {
            get => base.DataSource;
            set { binding = true; try { base.DataSource = value is null or IList or IListSource ? value : ((IEnumerable)value).Cast<object>().ToList(); } finally { binding = false; } }
        }
        protected override void OnSelectedIndexChanged(EventArgs e) { if (!binding) base.OnSelectedIndexChanged(e); }
        public new string DisplayMember { get => base.DisplayMember; set { binding = true; try { base.DisplayMember = value; } finally { binding = false; } } }
        public new string ValueMember { get => base.ValueMember; set { binding = true; try { base.ValueMember = value; } finally { binding = false; } } }
        public new object SelectedValue
        {
            get => string.IsNullOrEmpty(ValueMember) ? SelectedItem : base.SelectedValue;
            set { if (string.IsNullOrEmpty(ValueMember)) SelectedItem = value; else base.SelectedValue = value; }
        }

        public new DropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown;
            set => base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public ComboBoxMode ComboBoxMode
        {
            get => mode;
            set
            {
                mode = value;
                if (value == ComboBoxMode.MultiSelection)
                {
                    base.DropDownStyle = ComboBoxStyle.DropDownList;
                    DrawMode = DrawMode.OwnerDrawFixed;
                }
                else DrawMode = DrawMode.Normal;
            }
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (mode != ComboBoxMode.MultiSelection || SelectedItem == null) return;
            var item = SelectedItem;
            if (CheckedItems.Contains(item)) CheckedItems.Remove(item); else CheckedItems.Add(item);
            if (IsHandleCreated) BeginInvoke(new Action(() => SelectedIndex = -1));
            // Raised here on each pick as well as from OnDropDownClosed, so one pick that closes
            // the list raises it twice; the real SfComboBox raises it as its popup closes.
            DropDownClosing?.Invoke(this, new DropDownClosingEventArgs());
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            DropDownClosing?.Invoke(this, new DropDownClosingEventArgs());
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (mode != ComboBoxMode.MultiSelection) { base.OnDrawItem(e); return; }
            e.DrawBackground();
            string text;
            if (e.Index < 0 || (e.State & DrawItemState.ComboBoxEdit) != 0)
                text = string.Join(", ", CheckedItems.Select(GetItemText));
            else
            {
                var item = Items[e.Index];
                text = (CheckedItems.Contains(item) ? "[x] " : "[  ] ") + GetItemText(item);
            }
            TextRenderer.DrawText(e.Graphics, text, e.Font ?? Font, e.Bounds, e.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }
    }
}

namespace Syncfusion.WinForms.Input
{
    using Syncfusion.WinForms.Input.Enums;

    public class DateTimeEditStyleInfo
    {
        public Color BorderColor { get; set; }
    }

    /// <summary>DateTimePicker standing in for SfDateTimeEdit: nullable Value, Format as a pattern string.</summary>
    public class SfDateTimeEdit : DateTimePicker
    {
        DateTimePattern pattern = DateTimePattern.ShortDate;
        string format = "";

        public DateTimeEditStyleInfo Style { get; } = new();
        public string ToolTipText { get; set; } = "";

        public new DateTime? Value
        {
            get => base.Value;
            // Setting null stores the current time in this stub, and the getter never returns
            // null; the real SfDateTimeEdit can hold a null value.
            set => base.Value = value ?? DateTime.Now;
        }

        public DateTimePattern DateTimePattern { get => pattern; set { pattern = value; ApplyFormat(); } }

        /// <summary>The custom pattern, used when DateTimePattern is Custom.</summary>
        public new string Format { get => format; set { format = value ?? ""; ApplyFormat(); } }

        void ApplyFormat()
        {
            switch (pattern)
            {
                case DateTimePattern.ShortDate: base.Format = DateTimePickerFormat.Short; break;
                case DateTimePattern.LongDate: base.Format = DateTimePickerFormat.Long; break;
                case DateTimePattern.LongTime: base.Format = DateTimePickerFormat.Time; break;
                case DateTimePattern.ShortDateTime:
                    base.Format = DateTimePickerFormat.Custom;
                    var f = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
                    CustomFormat = f.ShortDatePattern + " " + f.ShortTimePattern;
                    break;
                // FullDateTime, MonthDay, ShortTime, YearMonth, SortableDateTime and the other
                // patterns not listed above all end up here and show the Format string as given,
                // not the culture pattern the real SfDateTimeEdit uses for each of them.
                default:
                    base.Format = DateTimePickerFormat.Custom;
                    CustomFormat = format;
                    break;
            }
        }
    }
}
