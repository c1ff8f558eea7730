// Stand-in for Syncfusion XlsIO (Syncfusion.XlsIO.Base, paid licence, not served): the workbook that
// DataGridConverter's ExportToExcel returns, handed on to ClosedXML. SaveAs(stream) writes a real .xlsx
// (also for Excel97to2003: ClosedXML writes no .xls), SaveAs(path, separator) a CSV, SaveAsHtml a table.
using System.IO;
using System.Net;
using System.Text;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO;

public enum ExcelVersion { Excel97to2003, Excel2010, Excel2013 }
public enum ExcelGroupBy { ByRows }
public enum ExpandCollapseFlags { IncludeSubgroups }

public class HtmlSaveOptions { public static HtmlSaveOptions Default { get; } = new HtmlSaveOptions(); }

public class ExcelEngine
{
    public IApplication Excel { get; } = new IApplication();
}

// The callers only read members, never implement these, so plain classes keep the names.
public class IApplication
{
    public IWorkbooks Workbooks { get; } = new IWorkbooks();
}

public class IWorkbooks : List<IWorkbook>
{
    internal IWorkbook Create() { var wb = new IWorkbook(); Add(wb); return wb; }
}

public class IWorksheets : List<IWorksheet> { }

public class IWorkbook
{
    internal readonly XLWorkbook Book = new XLWorkbook();
    public ExcelVersion Version { get; set; } = ExcelVersion.Excel2013;
    public IWorksheets Worksheets { get; } = new IWorksheets();

    internal IWorksheet AddSheet(string name) { var ws = new IWorksheet(Book.Worksheets.Add(name)); Worksheets.Add(ws); return ws; }

    public void SaveAs(Stream stream) => Book.SaveAs(stream);

    /// <summary>Writes the first worksheet's used range as text, one line a row, cells joined by separator.</summary>
    public void SaveAs(string fileName, string separator)
    {
        var sb = new StringBuilder();
        foreach (var row in Rows())
            sb.AppendLine(string.Join(separator, row.Select(v => v.Contains(separator) || v.Contains("\"") || v.Contains("\n") ? "\"" + v.Replace("\"", "\"\"") + "\"" : v)));
        File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));
    }

    /// <summary>Writes the first worksheet's used range as a plain HTML table, the first row as headers.</summary>
    public void SaveAsHtml(Stream stream, HtmlSaveOptions options)
    {
        var sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"></head><body>\n<table border=\"1\">\n");
        bool first = true;
        foreach (var row in Rows())
        {
            string tag = first ? "th" : "td";
            sb.Append("<tr>").Append(string.Concat(row.Select(v => $"<{tag}>{WebUtility.HtmlEncode(v)}</{tag}>"))).Append("</tr>\n");
            first = false;
        }
        sb.Append("</table>\n</body></html>\n");
        var bytes = Encoding.UTF8.GetBytes(sb.ToString());
        stream.Write(bytes, 0, bytes.Length);
    }

    private IEnumerable<string[]> Rows()
    {
        var used = Book.Worksheets.First().RangeUsed();
        if (used == null) yield break;
        foreach (var row in used.Rows())
            yield return row.Cells().Select(Text).ToArray();
    }

    internal static string Text(IXLCell c) => c.DataType switch
    {
        XLDataType.DateTime => c.GetDateTime().ToString(c.Style.DateFormat.Format is { Length: > 0 } f ? f : "g"),
        XLDataType.TimeSpan => c.GetTimeSpan().ToString(),
        XLDataType.Text => c.GetString(),
        _ => c.GetFormattedString(),
    };
}

public class IWorksheet
{
    internal readonly IXLWorksheet Sheet;
    internal IWorksheet(IXLWorksheet sheet) { Sheet = sheet; }
    /// <summary>The used range of the sheet.</summary>
    public IRange Range => new IRange(Sheet.RangeUsed() ?? Sheet.Range("A1"));
}

public class IRange
{
    internal readonly IXLRange XlRange;
    internal IRange(IXLRange range) { XlRange = range; }

    public IRange[] Cells => XlRange.Cells().Select(c => new IRange(c.AsRange())).ToArray();

    /// <summary>The first cell's text; a string set here is kept as text.</summary>
    public string Value
    {
        get => IWorkbook.Text(XlRange.FirstCell());
        set => XlRange.FirstCell().SetValue(value);
    }

    /// <summary>The export writes no collapsed outline, so every row is already shown.</summary>
    public void ExpandGroup(ExcelGroupBy groupBy, ExpandCollapseFlags flags) => XlRange.Worksheet.Rows().Unhide();
}
