// Stand-in for Syncfusion SfDataGrid (paid licence, not served): the column types of the grid,
// the column collection, sort/group descriptions and the details-view definition.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using Syncfusion.Data;
using Syncfusion.WinForms.DataGrid.Styles;
using Syncfusion.WinForms.GridCommon;

namespace Syncfusion.WinForms.DataGrid
{
    /// <summary>What every column has; the grid shows the property named by MappingName.</summary>
    public abstract class GridColumnBase
    {
        internal SfDataGrid Owner;
        private string headerText;
        private bool visible = true;
        private double width = double.NaN;
        internal bool? allowEditing;

        public string MappingName { get; set; }
        public string HeaderText { get => headerText ?? MappingName; set { headerText = value; Owner?.ColumnChanged(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.ColumnChanged(); } }
        public double Width { get => width; set { width = value; Owner?.ColumnChanged(); } }
        /// <summary>Null leaves it to the grid's AllowEditing.</summary>
        public bool AllowEditing { get => allowEditing ?? Owner?.AllowEditing ?? false; set => allowEditing = value; }
        public bool AllowSorting { get; set; } = true;
        public bool AllowFiltering { get; set; } = true;
        public bool AllowGrouping { get; set; } = true;
        public bool AllowResizing { get; set; } = true;
        public bool AllowHiding { get; set; } = true;
        public bool AllowHeaderTextWrapping { get; set; }
        public bool TextWrapping { get; set; }
        public string Format { get; set; }
        public CellStyleInfo CellStyle { get; set; } = new CellStyleInfo();
        public FilterPopupMode FilterPopupMode { get; set; }
        public Enums.GridValidationMode ValidationMode { get; set; }
        public ObservableCollection<FilterPredicate> FilterPredicates { get; } = new();
        /// <summary>The kind of cell, as the callers pass it on to the database update.</summary>
        public virtual string CellType => "TextBox";
        internal virtual string FormatValue(object value) =>
            value == null ? "" : !string.IsNullOrEmpty(Format) && value is IFormattable f ? f.ToString(Format, CultureInfo.CurrentCulture) : value.ToString();
    }

    public abstract class GridColumn : GridColumnBase { }

    public class GridTextColumn : GridColumn { }

    public class GridNumericColumn : GridColumn
    {
        public override string CellType => "Numeric";
        public Syncfusion.WinForms.Input.Enums.FormatMode FormatMode { get; set; }
        public NumberFormatInfo NumberFormatInfo { get; set; }
        public Syncfusion.Windows.Forms.Grid.GridTextAlignment TextAlignment { get; set; }
        public Syncfusion.Windows.Forms.Grid.GridTextBreakMode TextBreakMode { get; set; }
        public string LogicalMappingName { get; set; }
        internal override string FormatValue(object value)
        {
            if (value is IFormattable f && !string.IsNullOrEmpty(Format)) return f.ToString(Format, NumberFormatInfo ?? NumberFormatInfo.CurrentInfo);
            // Only Currency gets its own format string here. Any other FormatMode, Percent
            // included, gives N0 for whole-number types and N otherwise, while Syncfusion's
            // Percent mode shows the value as a percentage.
            if (value is IFormattable n && NumberFormatInfo != null)
                return n.ToString(FormatMode.ToString() == "Currency" ? "C" : value is int or long or short or byte ? "N0" : "N", NumberFormatInfo);
            return base.FormatValue(value);
        }
    }

    public class GridDateTimeColumn : GridColumn
    {
        public override string CellType => "DateTime";
        public Syncfusion.WinForms.Input.Enums.DateTimePattern Pattern { get; set; }
        public bool AllowNull { get; set; }
        internal override string FormatValue(object value) =>
            value is DateTime d ? d.ToString(string.IsNullOrEmpty(Format) ? "d" : Format, CultureInfo.CurrentCulture) : base.FormatValue(value);
    }

    public class GridCheckBoxColumn : GridColumn
    {
        public override string CellType => "CheckBox";
    }

    /// <summary>A check box per row that shows and sets whether the row is selected.</summary>
    public class GridCheckBoxSelectorColumn : GridColumn
    {
        public override string CellType => "CheckBoxSelector";
        public Size CheckBoxSize { get; set; } = new Size(14, 14);
        public bool AllowCheckBoxOnHeader { get; set; }
    }

    public class GridButtonColumn : GridColumn
    {
        public override string CellType => "Button";
        public bool AllowDefaultButtonText { get; set; }
        public string DefaultButtonText { get; set; }
        public Image Image { get; set; }
        public Size ImageSize { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
        public bool ShowToolTip { get; set; }
    }

    public class GridHyperlinkColumn : GridColumn
    {
        public override string CellType => "Hyperlink";
    }

    /// <summary>Gives the list a combo cell offers for one record.</summary>
    public interface IDataSourceSelector
    {
        IEnumerable GetDataSource(object record, object dataSource);
    }

    /// <summary>A column whose cell picks a value from DataSource (ValueMember stored, DisplayMember shown).</summary>
    public class GridComboBoxColumn : GridColumn
    {
        public override string CellType => "ComboBox";
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public Syncfusion.WinForms.ListView.Enums.DropDownStyle DropDownStyle { get; set; }
        public IDataSourceSelector IDataSourceSelector { get; set; }
        public DataReflectionMode GroupMode { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }

        private static readonly PropertyAccess access = new();
        internal IEnumerable<object> Items(object record)
        {
            var src = IDataSourceSelector != null ? IDataSourceSelector.GetDataSource(record, DataSource) : DataSource as IEnumerable;
            return src == null || src is string ? Enumerable.Empty<object>() : src.Cast<object>();
        }
        internal object ValueOf(object item) => string.IsNullOrEmpty(ValueMember) ? item : access.GetValue(item, ValueMember);
        internal string DisplayOf(object item) => Convert.ToString(string.IsNullOrEmpty(DisplayMember) ? item : access.GetValue(item, DisplayMember));
        internal string DisplayFor(object value, object record)
        {
            if (value == null) return "";
            IEnumerable<object> items;
            try { items = IDataSourceSelector != null ? (DataSource as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>() : Items(record); }
            catch { items = Enumerable.Empty<object>(); }
            foreach (var it in items)
                if (Equals(ValueOf(it), value) || Convert.ToString(ValueOf(it)) == Convert.ToString(value)) return DisplayOf(it);
            return value.ToString();
        }
        internal override string FormatValue(object value) => DisplayFor(value, null);
    }

    /// <summary>The grid's columns; also found by MappingName.</summary>
    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
        public GridColumn this[string mappingName] => this.FirstOrDefault(c => c.MappingName == mappingName);
    }

    public class SortColumnDescription
    {
        public string ColumnName { get; set; }
        public ListSortDirection SortDirection { get; set; }
    }

    public class GroupColumnDescription
    {
        public string ColumnName { get; set; }
    }

    /// <summary>The child grid shown for a record: DataGrid is its template, filled from RelationalColumn.</summary>
    public class GridViewDefinition
    {
        public string RelationalColumn { get; set; }
        public SfDataGrid DataGrid { get; set; }
    }

    /// <summary>The column of a cell as the edit events report it.</summary>
    public class DataColumn
    {
        public int ColumnIndex { get; internal set; }
        public GridColumn GridColumn { get; internal set; }
    }

    /// <summary>The row of a cell: RowData is the record (or the Group of a caption row).</summary>
    public class DataRowBase
    {
        public int RowIndex { get; internal set; }
        public object RowData { get; internal set; }
        public Enums.RowType RowType { get; internal set; }
        public SfDataGrid DataGrid { get; internal set; }
    }

    public class CurrentCellManager
    {
        internal CurrentCellManager(SfDataGrid g) { grid = g; }
        private readonly SfDataGrid grid;
        public GridColumn Column => grid.ColumnAt(grid.Inner.CurrentCell?.ColumnIndex ?? -1);
        public int RowIndex => grid.Inner.CurrentCell == null ? -1 : grid.Inner.CurrentCell.RowIndex + 1;
        public Renderers.GridCellRendererBase CellRenderer => new(grid);
    }
}

namespace Syncfusion.WinForms.DataGrid.Renderers
{
    public class GridCellRendererBase
    {
        internal GridCellRendererBase(SfDataGrid g) { grid = g; }
        private readonly SfDataGrid grid;
        /// <summary>The value of the current cell, as last committed by the editor.</summary>
        public object GetControlValue() => grid.CurrentCellValue();
    }
}
