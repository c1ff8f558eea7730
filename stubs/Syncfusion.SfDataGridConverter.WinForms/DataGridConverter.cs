// Stand-in for Syncfusion DataGridConverter (Syncfusion.SfDataGridConverter.WinForms, paid licence, not
// served): SfDataGrid.ExportToExcel / ExportToPdfGrid with their options and cell events. Both write the
// grid's visible columns (less ExcludeColumns) in column order as headers, then the view's records in view order.
using System.Collections;
using System.Globalization;
using ClosedXML.Excel;
using Syncfusion.Data;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Grid;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGridConverter.Events;
using Syncfusion.XlsIO;

namespace Syncfusion.WinForms.DataGridConverter
{
    public enum ExportCellType { HeaderCell, RecordCell }
    /// <summary>Value writes the typed cell value, Text the text the grid shows.</summary>
    public enum ExportMode { Value, Text }

    public class ExcelExportingOptions
    {
        /// <summary>
        /// Nothing in this stub reads AllowOutlining, so a grouped view is written as flat records
        /// with no outline levels. In Syncfusion, this option groups the exported rows into Excel
        /// outlines.
        /// </summary>
        public bool AllowOutlining { get; set; }
        public ExcelVersion ExcelVersion { get; set; } = ExcelVersion.Excel2013;
        public ExportMode ExportMode { get; set; } = ExportMode.Value;
        public List<string> ExcludeColumns { get; set; } = new List<string>();
        public event EventHandler<DataGridCellExcelExportingEventArgs> CellExporting;
        internal void OnCellExporting(object sender, DataGridCellExcelExportingEventArgs e) => CellExporting?.Invoke(sender, e);
    }

    public class PdfExportingOptions
    {
        public bool AutoColumnWidth { get; set; }
        public bool FitAllColumnsInOnePage { get; set; }
        public bool RepeatHeaders { get; set; } = true;
        public bool ExportFormat { get; set; } = true;
        /// <summary>
        /// Nothing in this stub reads ExportTableSummary, so no summary rows reach the PDF grid. In
        /// Syncfusion, setting it adds the grid's table summary rows to the export.
        /// </summary>
        public bool ExportTableSummary { get; set; }
        public List<string> ExcludeColumns { get; set; } = new List<string>();
        public event EventHandler<DataGridPdfExportingEventArgs> Exporting;
        internal void OnExporting(object sender, DataGridPdfExportingEventArgs e) => Exporting?.Invoke(sender, e);
    }

    public static class DataGridExportExtensions
    {
        /// <summary>A new workbook whose first sheet holds the grid's header row and one row per record of view.</summary>
        public static ExcelEngine ExportToExcel(this SfDataGrid grid, CollectionViewAdv view, ExcelExportingOptions options)
        {
            var engine = new ExcelEngine();
            var book = engine.Excel.Workbooks.Create();
            book.Version = options.ExcelVersion;
            var sheet = book.AddSheet("Sheet1").Sheet;
            var columns = Columns(grid, options.ExcludeColumns);
            for (int c = 0; c < columns.Count; c++)
            {
                var cell = sheet.Cell(1, c + 1);
                cell.SetValue(Header(columns[c]));
                cell.Style.Font.Bold = true;
                options.OnCellExporting(grid, new DataGridCellExcelExportingEventArgs(ExportCellType.HeaderCell, columns[c].MappingName, Header(columns[c]), null, new IRange(cell.AsRange())));
            }
            int r = 2;
            foreach (var data in Records(view))
            {
                for (int c = 0; c < columns.Count; c++)
                {
                    var cell = sheet.Cell(r, c + 1);
                    object value = Value(view, data, columns[c]);
                    if (options.ExportMode == ExportMode.Text) cell.SetValue(Text(view, data, value, columns[c]));
                    else SetTyped(cell, value, columns[c]);
                    // The exporter's value is in the cell first, so a handler may overwrite it (and set Handled).
                    options.OnCellExporting(grid, new DataGridCellExcelExportingEventArgs(ExportCellType.RecordCell, columns[c].MappingName, value, data, new IRange(cell.AsRange())));
                }
                r++;
            }
            sheet.Columns(1, Math.Max(1, columns.Count)).AdjustToContents(1, 200); // widths from the first rows: measuring all is slow
            return engine;
        }

        /// <summary>A grid of texts (header, then one row per record of view), styled by the Exporting event.</summary>
        public static PdfGrid ExportToPdfGrid(this SfDataGrid grid, CollectionViewAdv view, PdfExportingOptions options)
        {
            var pdf = new PdfGrid { RepeatHeader = options.RepeatHeaders, AutoWidth = options.AutoColumnWidth, FitWidth = options.FitAllColumnsInOnePage };
            var columns = Columns(grid, options.ExcludeColumns);
            pdf.Header = columns.Select(col =>
            {
                var e = new DataGridPdfExportingEventArgs(ExportCellType.HeaderCell);
                e.CellStyle.Font = new PdfStandardFont(PdfFontFamily.Helvetica, 8, PdfFontStyle.Bold);
                options.OnExporting(grid, e);
                return (Header(col), e.CellStyle);
            }).ToArray();
            foreach (var data in Records(view))
                pdf.Rows.Add(columns.Select(col =>
                {
                    object value = Value(view, data, col);
                    var e = new DataGridPdfExportingEventArgs(ExportCellType.RecordCell);
                    options.OnExporting(grid, e);
                    return (options.ExportFormat ? Text(view, data, value, col) : value?.ToString() ?? "", e.CellStyle);
                }).ToArray());
            return pdf;
        }

        private static List<GridColumn> Columns(SfDataGrid grid, List<string> exclude) =>
            grid.Columns.Where(c => c.Visible && !exclude.Contains(c.MappingName)).ToList();

        private static string Header(GridColumn column) => string.IsNullOrEmpty(column.HeaderText) ? column.MappingName : column.HeaderText;

        private static IEnumerable<object> Records(CollectionViewAdv view) => view.Records.Select(r => r.Data);

        private static object Value(CollectionViewAdv view, object data, GridColumn column) =>
            string.IsNullOrEmpty(column.MappingName) ? null : view.GetPropertyAccessProvider().GetValue(data, column.MappingName);

        /// <summary>The text the grid shows: the column's Format, or a combo column's DisplayMember for the value.</summary>
        private static string Text(CollectionViewAdv view, object data, object value, GridColumn column)
        {
            if (value is IFormattable f && !string.IsNullOrEmpty(column.Format)) return f.ToString(column.Format, CultureInfo.CurrentCulture);
            if (value is DateTime d && column is GridDateTimeColumn) return d.ToString("d");
            if (value != null && column is GridComboBoxColumn combo && (combo.IDataSourceSelector?.GetDataSource(data, combo.DataSource) ?? combo.DataSource) is IEnumerable items && !(items is string))
            {
                var access = view.GetPropertyAccessProvider();
                object Member(object item, string name) => string.IsNullOrEmpty(name) ? item : access.GetValue(item, name);
                var match = items.Cast<object>().FirstOrDefault(i => Convert.ToString(Member(i, combo.ValueMember)) == Convert.ToString(value));
                if (match != null) return Convert.ToString(Member(match, combo.DisplayMember));
            }
            return value?.ToString() ?? "";
        }

        private static void SetTyped(IXLCell cell, object value, GridColumn column)
        {
            switch (value)
            {
                case null: break;
                case DateTime d when d.Year < 1900: break; // no Excel date before 1900: an unset date (MinValue) stays empty
                case DateTime d:
                    cell.SetValue(d);
                    if (!string.IsNullOrEmpty(column.Format)) cell.Style.DateFormat.Format = column.Format;
                    break;
                case TimeSpan t: cell.SetValue(t); break;
                case bool b: cell.SetValue(b); break;
                case string s: cell.SetValue(s); break;
                case Enum en: cell.SetValue(en.ToString()); break;
                case IConvertible n when n.GetTypeCode() is >= TypeCode.SByte and <= TypeCode.Decimal: cell.SetValue(Convert.ToDouble(n)); break;
                default: cell.SetValue(value.ToString()); break;
            }
        }
    }
}

namespace Syncfusion.WinForms.DataGridConverter.Events
{
    public class DataGridCellExcelExportingEventArgs : EventArgs
    {
        internal DataGridCellExcelExportingEventArgs(ExportCellType cellType, string columnName, object cellValue, object nodeEntry, IRange range)
        { CellType = cellType; ColumnName = columnName; CellValue = cellValue; NodeEntry = nodeEntry; Range = range; }
        public ExportCellType CellType { get; }
        public string ColumnName { get; }
        public object CellValue { get; }
        /// <summary>The record's data object (null for a header cell).</summary>
        public object NodeEntry { get; }
        /// <summary>The worksheet cell being written.</summary>
        public IRange Range { get; }
        /// <summary>
        /// Nothing in this stub reads Handled, so setting it changes nothing. In Syncfusion, a
        /// handled cell keeps the exporter's own value out of the cell.
        /// </summary>
        public bool Handled { get; set; }
    }

    public class DataGridPdfExportingEventArgs : EventArgs
    {
        internal DataGridPdfExportingEventArgs(ExportCellType cellType) { CellType = cellType; }
        public ExportCellType CellType { get; }
        public PdfGridCellStyle CellStyle { get; } = new PdfGridCellStyle();
    }
}
