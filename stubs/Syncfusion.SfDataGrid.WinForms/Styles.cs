// Stand-in for Syncfusion SfDataGrid (paid licence, not served): the grid's style objects. The
// grid paints header, selection, current cell and cell styles with these.
using System.Windows.Forms.VisualStyles;

namespace Syncfusion.WinForms.DataGrid.Styles
{
    public enum GridBorderWeight { None, ExtraThin, Thin, Medium, Thick, Thicker, ExtraThick }
    public class GridBorder
    {
        public GridBorder(Color color, GridBorderWeight weight) { Color = color; Weight = weight; }
        public Color Color { get; }
        public GridBorderWeight Weight { get; }
    }

    public class GridBordersInfo
    {
        public GridBorder All { get; set; }
    }

    public class GridFontInfo
    {
        public GridFontInfo() { }
        public GridFontInfo(Font font) { Facename = font.FontFamily.Name; Size = font.Size; Bold = font.Bold; Italic = font.Italic; Underline = font.Underline; }
        internal string Facename;
        internal bool Italic, Underline;
        public float Size { get; set; }
        public bool Bold { get; set; }
        internal bool IsSet => Facename != null || Size > 0 || Bold || Italic || Underline;
        internal Font ToFont(Font baseFont)
        {
            var st = (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0);
            return new Font(Facename ?? baseFont.FontFamily.Name, Size > 0 ? Size : baseFont.Size, st | (baseFont.Style & ~(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)));
        }
    }

    /// <summary>The style of a cell: set by columns and by QueryCellStyle/DrawCell handlers.</summary>
    public class CellStyleInfo
    {
        public Color BackColor { get; set; }
        public Color TextColor { get; set; }
        public GridFontInfo Font { get; set; } = new GridFontInfo();
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; } = VerticalAlignment.Center;
        public GridBordersInfo Borders { get; set; } = new GridBordersInfo();
        internal CellStyleInfo Clone() => new CellStyleInfo { BackColor = BackColor, TextColor = TextColor, HorizontalAlignment = HorizontalAlignment, VerticalAlignment = VerticalAlignment,
            Font = new GridFontInfo { Facename = Font.Facename, Size = Font.Size, Bold = Font.Bold, Italic = Font.Italic, Underline = Font.Underline }, Borders = Borders };
    }

    public class HeaderStyleInfo
    {
        public Color BackColor { get; set; }
        public Color TextColor { get; set; }
        public Color HoverBackColor { get; set; }
        public Color HoverTextColor { get; set; }
        public Color PressedBackColor { get; set; }
        public Color PressedTextColor { get; set; }
        public Color FilterIconColor { get; set; }
        public Color HoverFilterIconColor { get; set; }
        public Color PressedFilterIconColor { get; set; }
        public Color SortIconColor { get; set; }
        public Color HoverSortIconColor { get; set; }
        public Color PressedSortIconColor { get; set; }
    }

    public class CheckBoxStyleInfo
    {
        public Color CheckedBackColor { get; set; }
        public Color CheckedBorderColor { get; set; }
        public Color IndeterminateBorderColor { get; set; }
    }

    public class HyperlinkStyleInfo
    {
        public Color DefaultLinkColor { get; set; }
    }

    public class SelectionStyleInfo
    {
        public Color BackColor { get; set; }
        public Color TextColor { get; set; }
    }

    public class CurrentCellStyleInfo
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public GridBorderWeight BorderThickness { get; set; }
    }

    public class ButtonStyleInfo
    {
        public Color BackColor { get; set; }
        public Color TextColor { get; set; }
        public Color HoverBackColor { get; set; }
        public Color HoverTextColor { get; set; }
        public Color PressedBackColor { get; set; }
        public Color PressedTextColor { get; set; }
    }

    public class DataGridStyle
    {
        public Color BorderColor { get; set; }
        public HeaderStyleInfo HeaderStyle { get; } = new();
        public CheckBoxStyleInfo CheckBoxStyle { get; } = new();
        public HyperlinkStyleInfo HyperlinkStyle { get; } = new();
        public SelectionStyleInfo SelectionStyle { get; } = new();
        public CurrentCellStyleInfo CurrentCellStyle { get; } = new();
        public ButtonStyleInfo ButtonStyle { get; } = new();
    }
}
