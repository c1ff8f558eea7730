// Stand-in for QuestPDF (not served here): the layout elements behind the fluent calls. Each element is
// measured in the space it is offered and then drawn; Column and Table split over pages, the rest are
// kept whole. Drawing goes through QuestPDF.Drawing.RenderContext onto PDFsharp pages.
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using QuestPDF.Drawing;
using QuestPDF.Infrastructure;
using Size = QuestPDF.Infrastructure.Size;

namespace QuestPDF.Elements
{
    public enum SpacePlanType { Wrap, PartialRender, FullRender }

    public readonly struct SpacePlan
    {
        public SpacePlanType Type { get; }
        public Size Size { get; }
        public float Width => Size.Width;
        public float Height => Size.Height;
        SpacePlan(SpacePlanType type, float w, float h) { Type = type; Size = new Size(w, h); }
        public static SpacePlan Wrap() => new(SpacePlanType.Wrap, 0, 0);
        public static SpacePlan Partial(float w, float h) => new(SpacePlanType.PartialRender, w, h);
        public static SpacePlan Full(float w, float h) => new(SpacePlanType.FullRender, w, h);
    }

    public abstract class Element
    {
        internal const float Eps = 0.01f;
        internal const float Unbounded = 1e6f;
        /// <summary>What fits in w x h, without changing any state.</summary>
        internal abstract SpacePlan Measure(RenderContext c, float w, float h);
        /// <summary>Draws what fits in the given box (as Measure said) and moves past it.</summary>
        internal abstract void Draw(RenderContext c, float x, float y, float w, float h);
        /// <summary>Back to the start (headers, footers and table headers are drawn on every page).</summary>
        internal virtual void Reset() { }

        /// <summary>Whole-only element: does it fit, or must it be forced on an empty page.</summary>
        internal static SpacePlan Whole(RenderContext c, float w, float h, float needW, float needH) =>
            needH <= h + Eps ? SpacePlan.Full(needW, needH) : c.Force ? SpacePlan.Full(needW, Math.Max(0, h)) : SpacePlan.Wrap();
    }

    /// <summary>Holds one child; the base of every decoration.</summary>
    public class Container : Element, IContainer
    {
        public Element? Child { get; set; }
        internal override SpacePlan Measure(RenderContext c, float w, float h) => Child?.Measure(c, w, h) ?? SpacePlan.Full(0, 0);
        internal override void Draw(RenderContext c, float x, float y, float w, float h) => Child?.Draw(c, x, y, w, h);
        internal override void Reset() => Child?.Reset();
    }

    public sealed class Padding : Container
    {
        internal float Left, Top, Right, Bottom;
        internal override SpacePlan Measure(RenderContext c, float w, float h)
        {
            if (h - Top - Bottom < -Eps && !c.Force) return SpacePlan.Wrap();
            var p = base.Measure(c, Math.Max(0, w - Left - Right), Math.Max(0, h - Top - Bottom));
            if (p.Type == SpacePlanType.Wrap) return p;
            float ph = p.Height + Top + Bottom, pw = p.Width + Left + Right;
            return p.Type == SpacePlanType.FullRender ? SpacePlan.Full(pw, ph) : SpacePlan.Partial(pw, ph);
        }
        internal override void Draw(RenderContext c, float x, float y, float w, float h) =>
            base.Draw(c, x + Left, y + Top, Math.Max(0, w - Left - Right), Math.Max(0, h - Top - Bottom));
    }

    public sealed class Border : Container
    {
        internal float Left, Top, Right, Bottom;
        internal string Color = "#000000";
        internal override void Draw(RenderContext c, float x, float y, float w, float h)
        {
            base.Draw(c, x, y, w, h);
            if (Top > 0) c.Line(x, y, x + w, y, Top, Color);
            if (Bottom > 0) c.Line(x, y + h, x + w, y + h, Bottom, Color);
            if (Left > 0) c.Line(x, y, x, y + h, Left, Color);
            if (Right > 0) c.Line(x + w, y, x + w, y + h, Right, Color);
        }
    }

    public sealed class Background : Container
    {
        internal string Color = "#FFFFFF";
        internal override void Draw(RenderContext c, float x, float y, float w, float h)
        {
            c.Fill(x, y, w, h, Color);
            base.Draw(c, x, y, w, h);
        }
    }

    /// <summary>Places its child at its natural size: Horizontal/Vertical 0 = start, 0.5 = centre, 1 = end, null = fill.</summary>
    public sealed class Alignment : Container
    {
        internal float? Horizontal, Vertical;
        internal override SpacePlan Measure(RenderContext c, float w, float h) => WithAlign(c, () => base.Measure(c, w, h));
        internal override void Draw(RenderContext c, float x, float y, float w, float h) => WithAlign(c, () =>
        {
            var p = base.Measure(c, w, h);
            float cw = Horizontal.HasValue ? Math.Min(p.Width, w) : w, ch = Vertical.HasValue ? Math.Min(p.Height, h) : h;
            base.Draw(c, x + (w - cw) * (Horizontal ?? 0), y + (h - ch) * (Vertical ?? 0), cw, ch);
            return 0;
        });
        T WithAlign<T>(RenderContext c, Func<T> f)
        {
            var old = c.TextAlign;
            if (Horizontal.HasValue) c.TextAlign = Horizontal.Value;
            try { return f(); } finally { c.TextAlign = old; }
        }
    }

    /// <summary>Default text style for every text below it.</summary>
    public sealed class DefaultTextStyle : Container
    {
        internal TextStyle Style = TextStyle.Default;
        internal override SpacePlan Measure(RenderContext c, float w, float h) => With(c, () => base.Measure(c, w, h));
        internal override void Draw(RenderContext c, float x, float y, float w, float h) => With(c, () => { base.Draw(c, x, y, w, h); return 0; });
        T With<T>(RenderContext c, Func<T> f)
        {
            var old = c.Style;
            c.Style = old.Override(Style);
            try { return f(); } finally { c.Style = old; }
        }
    }

    public sealed class Height : Container
    {
        internal float Value;
        internal override SpacePlan Measure(RenderContext c, float w, float h)
        {
            var p = base.Measure(c, w, Value);
            return Whole(c, w, h, p.Type == SpacePlanType.Wrap ? w : p.Width, Value);
        }
        internal override void Draw(RenderContext c, float x, float y, float w, float h) => base.Draw(c, x, y, w, Math.Min(h, Value));
    }

    public sealed class ExtendHorizontal : Container
    {
        internal override SpacePlan Measure(RenderContext c, float w, float h)
        {
            var p = base.Measure(c, w, h);
            return p.Type switch
            {
                SpacePlanType.FullRender => SpacePlan.Full(w, p.Height),
                SpacePlanType.PartialRender => SpacePlan.Partial(w, p.Height),
                _ => p
            };
        }
    }

    public sealed class LineHorizontal : Element
    {
        internal float Thickness = 1;
        internal string Color = "#000000";
        internal override SpacePlan Measure(RenderContext c, float w, float h) => Whole(c, w, h, w, Thickness);
        internal override void Draw(RenderContext c, float x, float y, float w, float h) => c.Line(x, y + Thickness / 2, x + w, y + Thickness / 2, Thickness, Color);
    }

    /// <summary>Ends the page the first time it is reached, then takes no space.</summary>
    public sealed class PageBreak : Element
    {
        bool passed;
        internal override SpacePlan Measure(RenderContext c, float w, float h) => passed ? SpacePlan.Full(0, 0) : SpacePlan.Partial(0, 0);
        internal override void Draw(RenderContext c, float x, float y, float w, float h) => passed = true;
        internal override void Reset() => passed = false;
    }

    /// <summary>Items one below the other, with Spacing between them; flows over pages.</summary>
    public sealed class Column : Element
    {
        internal readonly List<Container> Items = new();
        internal float Spacing;
        int cursor;

        internal override SpacePlan Measure(RenderContext c, float w, float h) => Run(c, 0, 0, w, h, false);
        internal override void Draw(RenderContext c, float x, float y, float w, float h) => Run(c, x, y, w, h, true);
        internal override void Reset() { cursor = 0; Items.ForEach(i => i.Reset()); }

        SpacePlan Run(RenderContext c, float x, float y, float w, float h, bool draw)
        {
            float used = 0, maxW = 0;
            bool any = false, force = c.Force;
            try
            {
            for (int i = cursor; i < Items.Count; i++)
            {
                float sp = any ? Spacing : 0;
                var p = h - used - sp < -Eps ? SpacePlan.Wrap() : Items[i].Measure(c, w, Math.Max(0, h - used - sp));
                if (p.Type == SpacePlanType.Wrap) return any ? SpacePlan.Partial(maxW, used) : SpacePlan.Wrap();
                if (draw) Items[i].Draw(c, x, y + used + sp, w, p.Height);
                used += sp + p.Height;
                maxW = Math.Max(maxW, p.Width);
                any = true;
                c.Force = false; // only the first item placed on a page may be forced
                if (p.Type == SpacePlanType.PartialRender) return SpacePlan.Partial(maxW, used);
                if (draw) cursor = i + 1;
            }
            return SpacePlan.Full(maxW, used);
            }
            finally { if (!draw) c.Force = force; }
        }
    }

    /// <summary>Items side by side: constant, automatic (natural width) or relative widths. Kept whole.</summary>
    public sealed class Row : Element
    {
        internal enum Kind { Relative, Constant, Auto }
        internal readonly List<(Kind kind, float size, Container item)> Items = new();
        internal float Spacing;

        float[] Widths(RenderContext c, float w, float h)
        {
            var widths = new float[Items.Count];
            float fixedW = Spacing * Math.Max(0, Items.Count - 1), rel = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                var (kind, size, item) = Items[i];
                if (kind == Kind.Constant) widths[i] = size;
                else if (kind == Kind.Auto) widths[i] = Math.Min(item.Measure(c, Math.Max(0, w - fixedW), Unbounded).Width, Math.Max(0, w - fixedW));
                else { rel += size; continue; }
                fixedW += widths[i];
            }
            for (int i = 0; i < Items.Count; i++)
                if (Items[i].kind == Kind.Relative) widths[i] = rel > 0 ? Math.Max(0, w - fixedW) * Items[i].size / rel : 0;
            return widths;
        }

        /// <summary>
        /// Because the result goes through Whole, a row whose tallest item exceeds h wraps to the
        /// next page as a unit, whereas QuestPDF's Row can render its items partially and continue
        /// them on the next page.
        /// </summary>
        internal override SpacePlan Measure(RenderContext c, float w, float h)
        {
            var widths = Widths(c, w, h);
            float height = 0;
            for (int i = 0; i < Items.Count; i++)
                height = Math.Max(height, Items[i].item.Measure(c, widths[i], Unbounded).Height);
            bool fill = Items.Any(i => i.kind == Kind.Relative);
            return Whole(c, w, h, fill ? w : widths.Sum() + Spacing * Math.Max(0, Items.Count - 1), height);
        }

        internal override void Draw(RenderContext c, float x, float y, float w, float h)
        {
            var widths = Widths(c, w, h);
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].item.Draw(c, x, y, widths[i], h);
                x += widths[i] + Spacing;
            }
        }

        internal override void Reset() => Items.ForEach(i => i.item.Reset());
    }

    /// <summary>Cells fill the columns left to right, row by row; the header is repeated on every page.</summary>
    public sealed class Table : Element
    {
        internal readonly List<(bool constant, float size)> Columns = new();
        internal readonly List<Container> HeaderCells = new();
        internal readonly List<Container> Cells = new();
        int cursor;

        internal override SpacePlan Measure(RenderContext c, float w, float h) => Run(c, 0, 0, w, h, false);
        internal override void Draw(RenderContext c, float x, float y, float w, float h) => Run(c, x, y, w, h, true);
        internal override void Reset() { cursor = 0; HeaderCells.ForEach(i => i.Reset()); Cells.ForEach(i => i.Reset()); }

        float[] Widths(float w)
        {
            float constW = Columns.Where(x => x.constant).Sum(x => x.size), rel = Columns.Where(x => !x.constant).Sum(x => x.size);
            return Columns.Select(x => x.constant ? x.size : rel > 0 ? Math.Max(0, w - constW) * x.size / rel : 0).ToArray();
        }

        List<List<Container>> Rows(List<Container> cells)
        {
            var rows = new List<List<Container>>();
            for (int i = 0; i < cells.Count; i += Columns.Count) rows.Add(cells.Skip(i).Take(Columns.Count).ToList());
            return rows;
        }

        static float RowHeight(RenderContext c, List<Container> row, float[] widths) =>
            row.Select((cell, i) => cell.Measure(c, widths[i], Unbounded).Height).DefaultIfEmpty(0).Max();

        void DrawRow(RenderContext c, List<Container> row, float[] widths, float x, float y, float rh, bool reset)
        {
            for (int i = 0; i < row.Count; i++)
            {
                if (reset) row[i].Reset();
                row[i].Draw(c, x, y, widths[i], rh);
                x += widths[i];
            }
        }

        SpacePlan Run(RenderContext c, float x, float y, float w, float h, bool draw)
        {
            if (Columns.Count == 0) return SpacePlan.Full(0, 0);
            var widths = Widths(w);
            float tableW = widths.Sum();
            var rows = Rows(Cells);
            if (cursor >= rows.Count && (cursor > 0 || HeaderCells.Count == 0)) return SpacePlan.Full(tableW, 0);
            float used = 0;
            foreach (var hr in Rows(HeaderCells))
            {
                float rh = RowHeight(c, hr, widths);
                if (draw) DrawRow(c, hr, widths, x, y + used, rh, true);
                used += rh;
            }
            if (used > h + Eps && !c.Force) return SpacePlan.Wrap();
            int r = cursor;
            for (; r < rows.Count; r++)
            {
                float rh = RowHeight(c, rows[r], widths);
                if (used + rh > h + Eps && !(c.Force && r == cursor)) break;
                if (draw) DrawRow(c, rows[r], widths, x, y + used, rh, false);
                used += rh;
            }
            if (r == cursor && rows.Count > 0) return SpacePlan.Wrap();
            if (draw) cursor = r;
            used = Math.Min(used, c.Force ? h : used);
            return r >= rows.Count ? SpacePlan.Full(tableW, used) : SpacePlan.Partial(tableW, used);
        }
    }

    /// <summary>A paragraph of spans (text or page numbers), wrapped at word boundaries. Kept whole.</summary>
    public sealed class TextBlock : Element
    {
        internal enum SpanKind { Text, PageNumber, TotalPages }
        internal sealed class Span { internal string Text = ""; internal SpanKind Kind; internal TextStyle Style = TextStyle.Default; }
        internal readonly List<Span> Spans = new();
        internal TextStyle? DefaultStyle;

        sealed class Seg { internal string Text = ""; internal XFont Font = null!; internal string Color = ""; internal float W; internal bool Space; }
        sealed class Line { internal readonly List<Seg> Segs = new(); internal float H; internal float W => Segs.Sum(s => s.W); }

        static readonly Regex Tokens = new(@"[^\S\n]+|\S+|\n");

        (string key, List<Line> lines)? last;

        List<Line> Layout(RenderContext c, float maxW)
        {
            // The same paragraph is measured several times per page: the last layout is reused while
            // width and inherited style stay the same (page numbers change, so those are not kept).
            var st = c.Style;
            string key = maxW + "|" + st.Size + "|" + string.Join(",", st.Family ?? new string[0]) + "|" + st.IsBold + "|" + st.IsItalic + "|" + st.Color;
            if (last?.key == key) return last.Value.lines;
            var lines = DoLayout(c, maxW);
            if (Spans.All(s => s.Kind == SpanKind.Text)) last = (key, lines);
            return lines;
        }

        List<Line> DoLayout(RenderContext c, float maxW)
        {
            var lines = new List<Line> { new() };
            foreach (var span in Spans)
            {
                var style = c.Style.Override(DefaultStyle).Override(span.Style);
                var font = c.Font(style);
                float lh = (style.Size ?? 12) * 1.2f;
                string color = style.Color ?? "#000000";
                string text = span.Kind switch
                {
                    SpanKind.PageNumber => c.PageNumber.ToString(),
                    SpanKind.TotalPages => c.TotalPages.ToString(),
                    _ => (span.Text ?? "").Replace("\r\n", "\n").Replace('\r', '\n')
                };
                foreach (Match m in Tokens.Matches(text))
                {
                    var line = lines[lines.Count - 1];
                    line.H = Math.Max(line.H, lh);
                    if (m.Value == "\n") { lines.Add(new Line { H = lh }); continue; }
                    bool space = char.IsWhiteSpace(m.Value[0]);
                    if (space && line.Segs.Count == 0 && lines.Count > 1) continue;
                    var seg = new Seg { Text = m.Value, Font = font, Color = color, W = c.Width(m.Value, font), Space = space };
                    if (!space && line.W + seg.W > maxW + Eps && line.Segs.Any(s => !s.Space))
                    {
                        while (line.Segs.Count > 0 && line.Segs[line.Segs.Count - 1].Space) line.Segs.RemoveAt(line.Segs.Count - 1);
                        lines.Add(line = new Line { H = lh });
                    }
                    // A word wider than the whole line is cut where it no longer fits.
                    while (!space && seg.W > maxW - line.W + Eps && seg.Text.Length > 1)
                    {
                        int n = seg.Text.Length - 1;
                        while (n > 1 && c.Width(seg.Text.Substring(0, n), font) > maxW - line.W) n--;
                        line.Segs.Add(new Seg { Text = seg.Text.Substring(0, n), Font = font, Color = color, W = c.Width(seg.Text.Substring(0, n), font) });
                        lines.Add(line = new Line { H = lh });
                        seg.Text = seg.Text.Substring(n);
                        seg.W = c.Width(seg.Text, font);
                    }
                    line.Segs.Add(seg);
                }
            }
            return lines;
        }

        /// <summary>
        /// Because the result goes through Whole, a paragraph taller than the space left moves
        /// entirely to the next page, whereas QuestPDF splits text between lines across pages.
        /// </summary>
        internal override SpacePlan Measure(RenderContext c, float w, float h)
        {
            var lines = Layout(c, w);
            return Whole(c, w, h, lines.Select(l => l.W).DefaultIfEmpty(0).Max(), lines.Sum(l => l.H));
        }

        internal override void Draw(RenderContext c, float x, float y, float w, float h)
        {
            foreach (var line in Layout(c, w))
            {
                float lx = x + Math.Max(0, w - line.W) * c.TextAlign;
                // Consecutive pieces in the same font and colour are written as one string.
                for (int i = 0; i < line.Segs.Count;)
                {
                    var s = line.Segs[i];
                    string text = s.Text;
                    float sw = s.W;
                    int j = i + 1;
                    for (; j < line.Segs.Count && line.Segs[j].Font == s.Font && line.Segs[j].Color == s.Color; j++) { text += line.Segs[j].Text; sw += line.Segs[j].W; }
                    c.Text(text, s.Font, s.Color, lx, y + (line.H - (float)s.Font.Size * 1.2f) / 2);
                    lx += sw;
                    i = j;
                }
                y += line.H;
            }
        }
    }
}
