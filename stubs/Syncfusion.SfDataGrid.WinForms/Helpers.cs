// Stand-in for Syncfusion SfDataGrid (paid licence, not served): row/record index helpers, the
// table control (scrolling, hit test) and the row/column index pair.
using Syncfusion.Data;
using Syncfusion.WinForms.GridCommon.ScrollAxis;

namespace Syncfusion.WinForms.GridCommon.ScrollAxis
{
    public struct RowColumnIndex
    {
        public RowColumnIndex(int rowIndex, int columnIndex) { RowIndex = rowIndex; ColumnIndex = columnIndex; isSet = true; }
        private readonly bool isSet;
        public int RowIndex { get; }
        public int ColumnIndex { get; }
        public bool IsEmpty => !isSet || RowIndex < 0 || ColumnIndex < 0;
        internal static RowColumnIndex Empty => new RowColumnIndex(-1, -1);
    }
}

namespace Syncfusion.WinForms.DataGrid
{
    /// <summary>Row indexes count the header as row 0; records and group captions follow in view order.</summary>
    public class TableControl
    {
        internal TableControl(SfDataGrid g) { grid = g; ScrollRows = new ScrollRowsInfo(g); }
        private readonly SfDataGrid grid;
        internal SfDataGrid Owner => grid;
        public ScrollRowsInfo ScrollRows { get; }
        public void UpdateScrollBars() => grid.Inner.PerformLayout();
        /// <summary>The row index of a record (the item or its RecordEntry), or -1.</summary>
        public int ResolveToRowIndex(object record)
        {
            var data = record is RecordEntry re ? re.Data : record;
            int i = grid.View.Rows.FindIndex(r => r is RecordEntry e ? ReferenceEquals(e.Data, data) || Equals(e.Data, data) : ReferenceEquals(r, data));
            return i < 0 ? -1 : i + 1;
        }
        public RowColumnIndex PointToCellRowColumnIndex(Point point, bool allowOutSideLines = false)
        {
            var hit = grid.Inner.HitTest(point.X, point.Y);
            if (hit.Type == DataGridViewHitTestType.Cell) return new RowColumnIndex(hit.RowIndex + 1, hit.ColumnIndex + grid.ColumnOffset);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) return new RowColumnIndex(0, hit.ColumnIndex + grid.ColumnOffset);
            return RowColumnIndex.Empty;
        }
    }

    public class ScrollRowsInfo
    {
        internal ScrollRowsInfo(SfDataGrid g) { grid = g; }
        private readonly SfDataGrid grid;
        public void ScrollInView(int rowIndex)
        {
            int r = rowIndex - 1;
            if (r >= 0 && r < grid.Inner.RowCount)
                try { grid.Inner.FirstDisplayedScrollingRowIndex = Math.Max(0, r - Math.Max(0, grid.Inner.DisplayedRowCount(false) - 1)); } catch (InvalidOperationException) { }
        }
    }

    public static class DataGridIndexResolver
    {
        /// <summary>The index in View.Records of the record at a row index, or -1.</summary>
        public static int ResolveToRecordIndex(TableControl tableControl, int rowIndex) => tableControl == null ? -1 : ResolveToRecordIndex(tableControl.Owner, rowIndex);
        private static int ResolveToRecordIndex(SfDataGrid grid, int rowIndex) =>
            grid.RowAt(rowIndex) is RecordEntry re ? grid.View.Records.Items.IndexOf(re) : -1;
        public static bool IsAddNewRowIndex(SfDataGrid grid, int rowIndex) =>
            rowIndex - 1 >= 0 && rowIndex - 1 < grid.Inner.RowCount && grid.Inner.Rows[rowIndex - 1].IsNewRow;
    }
}

namespace Syncfusion.WinForms.DataGrid
{
    /// <summary>The grid's own selection helper (grid.SelectionHelper.GetRecordAtRowIndex(rowIndex)).</summary>
    public class GridSelectionHelper
    {
        internal GridSelectionHelper(SfDataGrid g) { grid = g; }
        private readonly SfDataGrid grid;
        public object GetRecordAtRowIndex(int rowIndex) => grid.RecordAt(rowIndex);
    }
}

namespace Syncfusion.WinForms.DataGrid.Interactivity
{
    public static class SelectionHelper
    {
        /// <summary>The record (or Group, for a caption row) shown at a row index; null for other rows.</summary>
        public static object GetRecordAtRowIndex(this SfDataGrid grid, int rowIndex) => grid.RecordAt(rowIndex);
    }
}
