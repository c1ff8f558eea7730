// Stand-in for QuestPDF (not served here): the drawing side. Pages are laid out twice (once to count
// them for TotalPages, once to draw) and written with PDFsharp; fonts come from Debian's fonts-dejavu-core.
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using QuestPDF.Elements;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;

namespace QuestPDF.Drawing
{
    /// <summary>Maps every family to DejaVu Sans Condensed (close to Arial/Tahoma widths).</summary>
    public sealed class DejaVuFontResolver : IFontResolver
    {
        static readonly string[] Dirs = { "/usr/share/fonts/truetype/dejavu/", AppDomain.CurrentDomain.BaseDirectory };

        /// <summary>
        /// Ignores familyName: every family resolves to a DejaVu Sans Condensed face, so text is
        /// set and measured in a different font from the one QuestPDF would use for the requested
        /// family, and line breaks can fall in different places.
        /// </summary>
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) =>
            new("DejaVuSansCondensed" + (bold && italic ? "-BoldOblique" : bold ? "-Bold" : italic ? "-Oblique" : ""));

        public byte[]? GetFont(string faceName)
        {
            foreach (var dir in Dirs)
                if (File.Exists(Path.Combine(dir, faceName + ".ttf"))) return File.ReadAllBytes(Path.Combine(dir, faceName + ".ttf"));
            throw new FileNotFoundException("Font " + faceName + ".ttf not found (apt-get install fonts-dejavu-core)");
        }

        /// <summary>Sets this resolver unless another one is already in place.</summary>
        public static void Install()
        {
            try { if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new DejaVuFontResolver(); }
            catch (InvalidOperationException) { }
        }
    }

    /// <summary>Where and how elements draw: the current page (null while only counting pages), page numbers, inherited text style.</summary>
    public sealed class RenderContext
    {
        internal XGraphics? Gfx;
        internal int PageNumber, TotalPages;
        internal TextStyle Style = TextStyle.Default;
        internal float TextAlign;
        internal bool Force;

        static XGraphics? measurer;
        static readonly Dictionary<string, XFont> fonts = new();
        static XGraphics Measurer => measurer ??= XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);

        internal XFont Font(TextStyle s)
        {
            string family = s.Family?.FirstOrDefault() ?? "Lato";
            float size = s.Size ?? 12;
            var style = (s.IsBold == true ? XFontStyleEx.Bold : 0) | (s.IsItalic == true ? XFontStyleEx.Italic : 0);
            string key = family + "|" + size + "|" + style;
            lock (fonts)
            {
                if (fonts.TryGetValue(key, out var f)) return f;
                try { f = new XFont(family, size, style); }
                catch (Exception) { f = new XFont("DejaVu Sans", size, style); } // another stand-in's resolver may not know the family
                return fonts[key] = f;
            }
        }

        static readonly Dictionary<(string, XFont), float> widths = new();

        internal float Width(string text, XFont font)
        {
            lock (fonts)
            {
                if (!widths.TryGetValue((text, font), out var w)) widths[(text, font)] = w = (float)Measurer.MeasureString(text, font).Width;
                if (widths.Count > 200000) widths.Clear();
                return w;
            }
        }

        static XColor Color(string hex)
        {
            hex = (hex ?? "#000000").TrimStart('#');
            uint v = Convert.ToUInt32(hex, 16);
            return hex.Length == 8 ? XColor.FromArgb((int)(v >> 24), (int)(v >> 16) & 255, (int)(v >> 8) & 255, (int)v & 255)
                                   : XColor.FromArgb((int)(v >> 16) & 255, (int)(v >> 8) & 255, (int)v & 255);
        }

        internal void Line(float x1, float y1, float x2, float y2, float width, string color) =>
            Gfx?.DrawLine(new XPen(Color(color), width), x1, y1, x2, y2);

        internal void Fill(float x, float y, float w, float h, string color) =>
            Gfx?.DrawRectangle(new XSolidBrush(Color(color)), x, y, w, h);

        internal void Text(string text, XFont font, string color, float x, float y) =>
            Gfx?.DrawString(text, font, new XSolidBrush(Color(color)), x, y, XStringFormats.TopLeft);
    }

    /// <summary>Lays the pages of a document out and writes them with PDFsharp.</summary>
    internal static class DocumentRenderer
    {
        const int MaxPages = 20000;

        internal static void Render(IEnumerable<PageDescriptor> pageSets, Stream output)
        {
            DejaVuFontResolver.Install();
            var sets = pageSets.ToList();
            var ctx = new RenderContext();
            int total = Run(ctx, sets, null);          // first pass: count pages
            var pdf = new PdfDocument();
            ctx = new RenderContext { TotalPages = total };
            Run(ctx, sets, pdf);
            if (pdf.PageCount == 0) pdf.AddPage();
            pdf.Save(output, false);
        }

        static int Run(RenderContext ctx, List<PageDescriptor> sets, PdfDocument? pdf)
        {
            foreach (var set in sets)
            {
                set.HeaderEl.Reset(); set.ContentEl.Reset(); set.FooterEl.Reset();
                float w = set.PageSize.Width - set.MarginLeft - set.MarginRight;
                int pagesOfSet = 0;
                // Layout stops without error once MaxPages pages exist, whereas QuestPDF throws a
                // DocumentLayoutException when content keeps producing pages.
                while (ctx.PageNumber < MaxPages)
                {
                    ctx.PageNumber++;
                    float hh = Fixed(ctx, set.HeaderEl, w, set.PageSize.Height), fh = Fixed(ctx, set.FooterEl, w, set.PageSize.Height);
                    float ch = Math.Max(0, set.PageSize.Height - set.MarginTop - set.MarginBottom - hh - fh);
                    var plan = set.ContentEl.Measure(ctx, w, ch);
                    if (pagesOfSet > 0 && plan.Type == SpacePlanType.FullRender && plan.Height <= 0) { ctx.PageNumber--; break; }
                    // Content that does not fit even on an empty page is forced onto it and
                    // clipped here, where QuestPDF throws a DocumentLayoutException instead.
                    if (plan.Type == SpacePlanType.Wrap)
                    {
                        // Nothing fits even on an empty page: place it anyway, cut at the page end.
                        ctx.Force = true;
                        plan = set.ContentEl.Measure(ctx, w, ch);
                    }
                    XGraphics? gfx = null;
                    if (pdf != null)
                    {
                        var page = pdf.AddPage();
                        page.Width = XUnit.FromPoint(set.PageSize.Width);
                        page.Height = XUnit.FromPoint(set.PageSize.Height);
                        gfx = XGraphics.FromPdfPage(page);
                    }
                    ctx.Gfx = gfx;
                    if (set.Color != null && set.Color.ToUpperInvariant() != "#FFFFFF") ctx.Fill(0, 0, set.PageSize.Width, set.PageSize.Height, set.Color);
                    set.HeaderEl.Reset();
                    set.HeaderEl.Draw(ctx, set.MarginLeft, set.MarginTop, w, hh);
                    set.FooterEl.Reset();
                    set.FooterEl.Draw(ctx, set.MarginLeft, set.PageSize.Height - set.MarginBottom - fh, w, fh);
                    set.ContentEl.Draw(ctx, set.MarginLeft, set.MarginTop + hh, w, Math.Min(plan.Height, ch));
                    ctx.Force = false;
                    ctx.Gfx = null;
                    gfx?.Dispose();
                    pagesOfSet++;
                    if (plan.Type == SpacePlanType.FullRender) break;
                }
            }
            return ctx.PageNumber;
        }

        static float Fixed(RenderContext ctx, Element e, float w, float h)
        {
            e.Reset();
            var p = e.Measure(ctx, w, h);
            return p.Type == SpacePlanType.Wrap ? 0 : p.Height;
        }
    }
}
