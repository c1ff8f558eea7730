// Stand-in for Syncfusion SfDataGrid (paid licence, not served): the grid's option enums.
namespace Syncfusion.WinForms.DataGrid.Enums
{
    public enum AutoSizeColumnsMode { None, Default, AllCells, AllCellsWithLastColumnFill, Fill }
    public enum AutoSizeCalculationMode { Default, SmartFit, SmartCells, SmartAll, SmartAutoSize }
    public enum GridSelectionMode { None, Single, Multiple, Extended }
    public enum EditMode { SingleClick, DoubleClick }
    public enum NavigationMode { Cell, Row }
    public enum SortClickAction { SingleClick, DoubleClick }
    public enum GridValidationMode { InView = 1, LostFocus }
    [Flags] public enum CopyOptions { None = 0, CopyData = 1 }
    [Flags] public enum PasteOptions { None = 0, PasteData = 1 }
    /// <summary>Where the add-new row goes; any value but None gives a new row at the bottom here.</summary>
    public enum RowPosition { None, Top, FixedTop, Bottom }
    /// <summary>Kinds of row; a group caption covers its row, hence the two names for one value.</summary>
    public enum RowType { DefaultRow, AddNewRow, CaptionCoveredRow, GroupCaptionRow = CaptionCoveredRow }
}

namespace Syncfusion.WinForms.GridCommon
{
    public enum FilterPopupMode { Default, CheckBoxFilter }
}
