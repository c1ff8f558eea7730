// Stand-in for Syncfusion PDF (Syncfusion.Pdf.Base, paid licence, not served): PdfDocument with pages,
// top/bottom page templates, page-number fields and the grid that ExportToPdfGrid fills, handed on to
// PDFsharp 6. Drawing is recorded and laid out on Save, so templates set after the grid still go on
// every page and a grid longer than a page runs on over new pages.
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Grid;

namespace Syncfusion.Pdf
{
    public enum PdfPageOrientation { Portrait, Landscape }

    public class PdfPageSettings
    {
        public PdfPageOrientation Orientation { get; set; }
        /// <summary>
        /// Margins are fixed at 40 points on every side in this stub and cannot be changed, unlike
        /// Syncfusion's PdfPageSettings, which has settable Margins.
        /// </summary>
        internal const float Margin = 40;
        /// <summary>
        /// The size is always A4, turned with Orientation, and has no setter, unlike Syncfusion's
        /// PdfPageSettings, whose Size can be set.
        /// </summary>
        internal SizeF Size => Orientation == PdfPageOrientation.Landscape ? new SizeF(842, 595) : new SizeF(595, 842);
    }

    public class PdfDocumentTemplate
    {
        public PdfPageTemplateElement Top { get; set; }
        public PdfPageTemplateElement Bottom { get; set; }
    }

    public class PdfPageTemplateElement
    {
        public PdfPageTemplateElement(RectangleF bounds) { Bounds = bounds; }
        public RectangleF Bounds { get; set; }
        public PdfGraphics Graphics { get; } = new PdfGraphics();
    }

    public class PdfPage
    {
        internal readonly PdfDocument Document;
        internal readonly List<(PdfGrid Grid, PointF At)> Grids = new();
        internal PdfPage(PdfDocument document) { Document = document; }
        /// <summary>The page size less the margins on every side.</summary>
        public SizeF GetClientSize() => Document.PageSettings.Size - new SizeF(2 * PdfPageSettings.Margin, 2 * PdfPageSettings.Margin);
    }

    public class PdfPageCollection : List<PdfPage>
    {
        private readonly PdfDocument document;
        internal PdfPageCollection(PdfDocument document) { this.document = document; }
        public PdfPage Add() { var page = new PdfPage(document); Add(page); return page; }
    }

    public class PdfDocument
    {
        public PdfDocument() { Pages = new PdfPageCollection(this); }
        public PdfPageSettings PageSettings { get; } = new PdfPageSettings();
        public PdfPageCollection Pages { get; }
        public PdfDocumentTemplate Template { get; } = new PdfDocumentTemplate();

        public void Save(Stream stream)
        {
            PdfFonts.Ensure();
            SizeF size = PageSettings.Size;
            float m = PdfPageSettings.Margin, top = Template.Top?.Bounds.Height ?? 0, bottom = Template.Bottom?.Bounds.Height ?? 0;
            var content = new RectangleF(m, m + top, size.Width - 2 * m, size.Height - 2 * m - top - bottom);
            // Lay out first: each output page is a list of drawing steps; a grid may add pages.
            var pages = new List<List<Action<XGraphics>>>();
            var measure = XGraphics.CreateMeasureContext(new XSize(size.Width, size.Height), XGraphicsUnit.Point, XPageDirection.Downwards);
            foreach (var page in Pages)
            {
                pages.Add(new List<Action<XGraphics>>());
                foreach (var (grid, at) in page.Grids) grid.Layout(measure, pages, content, at);
            }
            var doc = new PdfSharp.Pdf.PdfDocument();
            for (int i = 0; i < pages.Count; i++)
            {
                var p = doc.AddPage();
                p.Width = XUnit.FromPoint(size.Width);
                p.Height = XUnit.FromPoint(size.Height);
                using var gfx = XGraphics.FromPdfPage(p);
                Template.Top?.Graphics.Render(gfx, new XPoint(m, m), i + 1, pages.Count);
                Template.Bottom?.Graphics.Render(gfx, new XPoint(m, size.Height - m - bottom), i + 1, pages.Count);
                foreach (var step in pages[i]) step(gfx);
            }
            doc.Save(stream, false);
        }
    }

    /// <summary>Shows the current page number.</summary>
    public class PdfPageNumberField : PdfAutomaticField
    {
        public PdfPageNumberField(PdfFont font, PdfBrush brush) : base(font, brush) { }
        internal override string Text(int page, int count) => page.ToString();
    }

    public abstract class PdfAutomaticField
    {
        protected PdfAutomaticField(PdfFont font, PdfBrush brush) { Font = font; Brush = brush; }
        internal PdfFont Font { get; }
        internal PdfBrush Brush { get; }
        public RectangleF Bounds { get; set; }
        internal abstract string Text(int page, int count);
        /// <summary>Draws the field's text, worked out on each page, at location.</summary>
        public void Draw(PdfGraphics graphics, PointF location) =>
            graphics.Steps.Add((g, o, page, count) => g.DrawString(Text(page, count), Font.X, Brush.X, o.X + location.X, o.Y + location.Y, XStringFormats.TopLeft));
    }

    /// <summary>A format text ("Pag. {0}") filled with its fields' values on each page.</summary>
    public class PdfCompositeField : PdfAutomaticField
    {
        private readonly string text;
        private readonly PdfAutomaticField[] fields;
        public PdfCompositeField(PdfFont font, PdfBrush brush, string text, params PdfAutomaticField[] list) : base(font, brush) { this.text = text; fields = list; }
        internal override string Text(int page, int count) => string.Format(text, fields.Select(f => (object)f.Text(page, count)).ToArray());
    }

    internal static class PdfFonts
    {
        /// <summary>PDFsharp 6 finds no system fonts on Linux: every family resolves to DejaVu Sans.</summary>
        public static void Ensure()
        {
            lock (typeof(PdfFonts))
                try { if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new DejaVuResolver(); }
                catch (InvalidOperationException) { } // another stand-in set one first
        }

        private class DejaVuResolver : IFontResolver
        {
            /// <summary>
            /// Every family, Helvetica included, is drawn with DejaVu Sans read from a fixed system
            /// path and embedded, unlike Syncfusion's standard fonts, which use the PDF's built-in
            /// Helvetica and need no font file.
            /// </summary>
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) =>
                new FontResolverInfo("DejaVuSans" + (bold && italic ? "-BoldOblique" : bold ? "-Bold" : italic ? "-Oblique" : ""));
            public byte[] GetFont(string faceName) => File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
        }
    }
}

namespace Syncfusion.Pdf.Graphics
{
    /// <summary>
    /// Only Helvetica exists in this stub; Syncfusion's PdfFontFamily also has Courier, TimesRoman,
    /// Symbol and ZapfDingbats.
    /// </summary>
    public enum PdfFontFamily { Helvetica }
    /// <summary>
    /// Only Regular and Bold exist in this stub; Syncfusion's PdfFontStyle also has Italic,
    /// Underline and Strikeout.
    /// </summary>
    [Flags] public enum PdfFontStyle { Regular = 0, Bold = 1 }

    public abstract class PdfFont
    {
        private XFont x;
        protected PdfFont(string family, float size, PdfFontStyle style) { Family = family; Size = size; Style = style; }
        internal string Family { get; }
        internal float Size { get; }
        internal PdfFontStyle Style { get; }
        internal XFont X
        {
            get
            {
                PdfFonts.Ensure();
                return x ??= new XFont(Family, Size, Style.HasFlag(PdfFontStyle.Bold) ? XFontStyleEx.Bold : XFontStyleEx.Regular);
            }
        }
    }

    public class PdfStandardFont : PdfFont
    {
        public PdfStandardFont(PdfFontFamily fontFamily, float size, PdfFontStyle style = PdfFontStyle.Regular) : base(fontFamily.ToString(), size, style) { }
    }

    public abstract class PdfBrush
    {
        internal abstract XBrush X { get; }
    }

    public class PdfSolidBrush : PdfBrush
    {
        public PdfSolidBrush(Color color) { Color = color; }
        internal Color Color { get; }
        internal override XBrush X => new XSolidBrush(XColor.FromArgb(Color.ToArgb()));
    }

    /// <summary>
    /// Only White and WhiteSmoke exist in this stub; Syncfusion's PdfBrushes has a property for
    /// many more named colours.
    /// </summary>
    public static class PdfBrushes
    {
        public static PdfBrush White => new PdfSolidBrush(Color.White);
        public static PdfBrush WhiteSmoke => new PdfSolidBrush(Color.WhiteSmoke);
    }

    public class PdfPen
    {
        public PdfPen(Color color) { Color = color; }
        internal Color Color { get; }
    }

    /// <summary>
    /// Only Black exists in this stub; Syncfusion's PdfPens has many more named colours.
    /// </summary>
    public static class PdfPens
    {
        public static PdfPen Black => new PdfPen(Color.Black);
    }

    /// <summary>Records what is drawn on it; a template's graphics are replayed on every page.</summary>
    public class PdfGraphics
    {
        internal readonly List<Action<XGraphics, XPoint, int, int>> Steps = new();

        /// <summary>Text at (x, y) from the top left, filled in the pen's colour.</summary>
        public void DrawString(string s, PdfFont font, PdfPen pen, float x, float y) =>
            Steps.Add((g, o, page, count) => g.DrawString(s, font.X, new XSolidBrush(XColor.FromArgb(pen.Color.ToArgb())), o.X + x, o.Y + y, XStringFormats.TopLeft));

        internal void Render(XGraphics g, XPoint origin, int page, int count) { foreach (var step in Steps) step(g, origin, page, count); }
    }
}

namespace Syncfusion.Pdf.Grid
{
    public class PdfGridCellStyle
    {
        public PdfFont Font { get; set; } = new PdfStandardFont(PdfFontFamily.Helvetica, 8);
        public PdfBrush BackgroundBrush { get; set; }
    }

    /// <summary>A table of texts: a header row and record rows, each cell with its own style.</summary>
    public class PdfGrid
    {
        internal readonly List<(string Text, PdfGridCellStyle Style)[]> Rows = new();
        internal (string Text, PdfGridCellStyle Style)[] Header = new (string, PdfGridCellStyle)[0];
        internal bool RepeatHeader = true, AutoWidth = true, FitWidth = true;
        private const double Pad = 2;

        /// <summary>Draws the grid on page from location (within the page's client area), going on over new pages.</summary>
        public void Draw(PdfPage page, PointF location) => page.Grids.Add((this, location));

        /// <summary>
        /// This runs only when the document is saved, not when Draw is called. Syncfusion's
        /// PdfGrid.Draw lays the grid out at once, adds the pages it needs then, and returns a
        /// layout result. This stub's void Draw gives no such result, and the page count only grows
        /// inside Save.
        /// </summary>
        internal void Layout(XGraphics measure, List<List<Action<XGraphics>>> pages, RectangleF content, PointF at)
        {
            int n = Header.Length;
            if (n == 0) return;
            double avail = content.Width - at.X;
            var natural = new double[n];
            foreach (var row in Rows.Prepend(Header))
                for (int c = 0; c < n; c++)
                    natural[c] = Math.Max(natural[c], measure.MeasureString(row[c].Text ?? "", row[c].Style.Font.X).Width + 2 * Pad + 1);
            double total = natural.Sum();
            var widths = AutoWidth ? natural.Select(w => total > avail || FitWidth ? w * avail / total : w).ToArray() : Enumerable.Repeat(avail / n, n).ToArray();

            double y = content.Top + at.Y;
            void DrawRow((string Text, PdfGridCellStyle Style)[] row)
            {
                var lines = row.Select((cell, c) => Wrap(measure, cell.Text ?? "", cell.Style.Font.X, widths[c] - 2 * Pad)).ToArray();
                double h = Enumerable.Range(0, n).Max(c => lines[c].Count * row[c].Style.Font.X.GetHeight()) + 2 * Pad;
                if (y + h > content.Bottom && y > content.Top + 1)
                {
                    pages.Add(new List<Action<XGraphics>>());
                    y = content.Top;
                    if (RepeatHeader && row != Header) DrawRow(Header);
                }
                double x = content.Left + at.X, top = y;
                for (int c = 0; c < n; c++)
                {
                    double cx = x, w = widths[c];
                    var style = row[c].Style;
                    var cellLines = lines[c];
                    pages[pages.Count - 1].Add(g =>
                    {
                        if (style.BackgroundBrush != null) g.DrawRectangle(style.BackgroundBrush.X, cx, top, w, h);
                        g.DrawRectangle(new XPen(XColors.Black, 0.5), cx, top, w, h);
                        for (int i = 0; i < cellLines.Count; i++)
                            g.DrawString(cellLines[i], style.Font.X, XBrushes.Black, cx + Pad, top + Pad + i * style.Font.X.GetHeight(), XStringFormats.TopLeft);
                    });
                    x += w;
                }
                y += h;
            }
            DrawRow(Header);
            foreach (var row in Rows) DrawRow(row);
        }

        /// <summary>Splits text into lines no wider than width, breaking between words, or inside a word too long.</summary>
        private static List<string> Wrap(XGraphics g, string text, XFont font, double width)
        {
            var lines = new List<string>();
            foreach (var para in text.Replace("\r", "").Split('\n'))
            {
                string line = "";
                foreach (var word in para.Split(' '))
                {
                    string next = line.Length == 0 ? word : line + " " + word;
                    if (g.MeasureString(next, font).Width <= width) { line = next; continue; }
                    if (line.Length > 0) lines.Add(line);
                    line = word;
                    while (line.Length > 1 && g.MeasureString(line, font).Width > width)
                    {
                        int k = line.Length - 1;
                        while (k > 1 && g.MeasureString(line.Substring(0, k), font).Width > width) k--;
                        lines.Add(line.Substring(0, k));
                        line = line.Substring(k);
                    }
                }
                lines.Add(line);
            }
            return lines;
        }
    }
}
