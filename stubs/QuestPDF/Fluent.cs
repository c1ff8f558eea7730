// Stand-in for QuestPDF (not served here): the fluent API CyleRel's reports call (Document.Create, pages,
// Column/Row/Table/Text descriptors and the container extensions). It builds QuestPDF.Elements trees that
// QuestPDF.Drawing lays out on PDFsharp pages. The previewer is not served: ShowInPreviewer writes the
// PDF to a temporary file and opens nothing.
using QuestPDF.Drawing;
using QuestPDF.Elements;
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace QuestPDF.Fluent
{
    public interface IDocumentContainer
    {
        void Page(Action<PageDescriptor> handler);
    }

    public sealed class Document
    {
        readonly List<PageDescriptor> pages = new();

        sealed class DocumentContainer : IDocumentContainer
        {
            internal Document Doc = null!;
            public void Page(Action<PageDescriptor> handler)
            {
                var page = new PageDescriptor();
                handler(page);
                Doc.pages.Add(page);
            }
        }

        public static Document Create(Action<IDocumentContainer> handler)
        {
            var doc = new Document();
            handler(new DocumentContainer { Doc = doc });
            return doc;
        }

        public void GeneratePdf(Stream stream) => DocumentRenderer.Render(pages, stream);

        public byte[] GeneratePdf()
        {
            using var ms = new MemoryStream();
            GeneratePdf(ms);
            return ms.ToArray();
        }

        public void GeneratePdf(string filePath)
        {
            using var fs = File.Create(filePath);
            GeneratePdf(fs);
        }

        /// <summary>No previewer here: the PDF goes to a temporary file, whose path is returned.</summary>
        public string ShowInPreviewer(int port = 12500) => Previewer.PreviewerFile.Write(this);

        /// <summary>
        /// The port and cancellationToken are ignored, and the file is written before an already
        /// completed task is returned; in QuestPDF this method sends the document to the previewer
        /// app listening on that port.
        /// </summary>
        public Task ShowInPreviewerAsync(int port = 12500, CancellationToken cancellationToken = default) =>
            Task.FromResult(ShowInPreviewer(port));
    }

    public sealed class PageDescriptor
    {
        internal PageSize PageSize = PageSizes.A4;
        internal float MarginLeft, MarginTop, MarginRight, MarginBottom;
        internal string? Color;
        internal readonly Container HeaderEl = new(), ContentEl = new(), FooterEl = new();

        public void Size(PageSize pageSize) => PageSize = pageSize;
        public void Margin(float value, Unit unit = Unit.Point) => MarginLeft = MarginTop = MarginRight = MarginBottom = value.ToPoints(unit);
        public void PageColor(string color) => Color = color;
        public IContainer Header() => HeaderEl;
        public IContainer Content() => ContentEl;
        public IContainer Footer() => FooterEl;
    }

    public sealed class ColumnDescriptor
    {
        internal readonly Column Column = new();
        public IContainer Item() { var c = new Container(); Column.Items.Add(c); return c; }
        public void Spacing(float value, Unit unit = Unit.Point) => Column.Spacing = value.ToPoints(unit);
    }

    public sealed class RowDescriptor
    {
        internal readonly Row Row = new();
        IContainer Add(Row.Kind kind, float size) { var c = new Container(); Row.Items.Add((kind, size, c)); return c; }
        public IContainer RelativeItem(float size = 1) => Add(Row.Kind.Relative, size);
        public IContainer ConstantItem(float size, Unit unit = Unit.Point) => Add(Row.Kind.Constant, size.ToPoints(unit));
        public IContainer AutoItem() => Add(Row.Kind.Auto, 0);
        public void Spacing(float value, Unit unit = Unit.Point) => Row.Spacing = value.ToPoints(unit);
    }

    public sealed class TableColumnsDefinitionDescriptor
    {
        internal Table Table = null!;
        public void RelativeColumn(float size = 1) => Table.Columns.Add((false, size));
        public void ConstantColumn(float size, Unit unit = Unit.Point) => Table.Columns.Add((true, size.ToPoints(unit)));
    }

    public sealed class TableCellDescriptor
    {
        internal List<Container> Cells = null!;
        public IContainer Cell() { var c = new Container(); Cells.Add(c); return c; }
    }

    public sealed class TableDescriptor
    {
        internal readonly Table Table = new();
        public void ColumnsDefinition(Action<TableColumnsDefinitionDescriptor> handler) => handler(new TableColumnsDefinitionDescriptor { Table = Table });
        public void Header(Action<TableCellDescriptor> handler) => handler(new TableCellDescriptor { Cells = Table.HeaderCells });
        public IContainer Cell() => new TableCellDescriptor { Cells = Table.Cells }.Cell();
    }

    /// <summary>Styles one span (or all the text of a Text(...) call).</summary>
    public class TextSpanDescriptor
    {
        internal readonly TextBlock.Span Span;
        internal TextSpanDescriptor(TextBlock.Span span) => Span = span;
        TextSpanDescriptor Set(Func<TextStyle, TextStyle> f) { Span.Style = f(Span.Style); return this; }
        public TextSpanDescriptor FontSize(float value) => Set(s => s.FontSize(value));
        public TextSpanDescriptor FontFamily(params string[] values) => Set(s => s.FontFamily(values));
        public TextSpanDescriptor FontColor(string color) => Set(s => s.FontColor(color));
        public TextSpanDescriptor Bold(bool value = true) => Set(s => s.Bold(value));
        /// <summary>
        /// SemiBold ends up identical to Bold in this stub, because TextStyle.SemiBold calls Bold;
        /// QuestPDF sets the semi-bold font weight (600) instead.
        /// </summary>
        public TextSpanDescriptor SemiBold() => Set(s => s.SemiBold());
        public TextSpanDescriptor Italic(bool value = true) => Set(s => s.Italic(value));
    }

    public sealed class TextDescriptor
    {
        internal readonly TextBlock Block = new();
        TextSpanDescriptor Add(string? text, TextBlock.SpanKind kind)
        {
            var span = new TextBlock.Span { Text = text ?? "", Kind = kind };
            Block.Spans.Add(span);
            return new TextSpanDescriptor(span);
        }
        public TextSpanDescriptor Span(string? text) => Add(text, TextBlock.SpanKind.Text);
        public TextSpanDescriptor CurrentPageNumber() => Add(null, TextBlock.SpanKind.PageNumber);
        public TextSpanDescriptor TotalPages() => Add(null, TextBlock.SpanKind.TotalPages);
        public void DefaultTextStyle(TextStyle style) => Block.DefaultStyle = (Block.DefaultStyle ?? TextStyle.Default).Override(style);
        public void DefaultTextStyle(Func<TextStyle, TextStyle> handler) => DefaultTextStyle(handler(TextStyle.Default));
    }

    public sealed class LineDescriptor
    {
        internal LineHorizontal Line = null!;
        public LineDescriptor LineColor(string color) { Line.Color = color; return this; }
    }

    public static class ElementExtensions
    {
        /// <summary>
        /// Setting Child silently replaces any child the container already had; QuestPDF throws a
        /// DocumentComposeException when a single-child container is given a second child.
        /// </summary>
        static T Add<T>(this IContainer container, T element) where T : Element
        {
            container.Child = element;
            return element;
        }

        public static void Element(this IContainer container, Action<IContainer> handler) => handler(container.Add(new Container()));
        public static IContainer Element(this IContainer container, Func<IContainer, IContainer> handler) => handler(container.Add(new Container()));

        public static void Column(this IContainer container, Action<ColumnDescriptor> handler)
        {
            var d = new ColumnDescriptor();
            handler(d);
            container.Add(d.Column);
        }

        public static void Row(this IContainer container, Action<RowDescriptor> handler)
        {
            var d = new RowDescriptor();
            handler(d);
            container.Add(d.Row);
        }

        public static void Table(this IContainer container, Action<TableDescriptor> handler)
        {
            var d = new TableDescriptor();
            handler(d);
            container.Add(d.Table);
        }

        public static TextSpanDescriptor Text(this IContainer container, object? text)
        {
            var d = new TextDescriptor();
            container.Add(d.Block);
            return d.Span(text?.ToString());
        }

        public static void Text(this IContainer container, Action<TextDescriptor> content)
        {
            var d = new TextDescriptor();
            content?.Invoke(d);
            container.Add(d.Block);
        }

        public static IContainer DefaultTextStyle(this IContainer container, TextStyle style) => container.Add(new DefaultTextStyle { Style = style });
        public static IContainer DefaultTextStyle(this IContainer container, Func<TextStyle, TextStyle> handler) => container.DefaultTextStyle(handler(TextStyle.Default));

        public static IContainer Border(this IContainer container, float value) => container.Add(new Border { Left = value, Top = value, Right = value, Bottom = value });
        public static IContainer BorderBottom(this IContainer container, float value) => container.Add(new Border { Bottom = value });
        /// <summary>
        /// Only a container that is itself a Border takes the colour; any other container comes
        /// back unchanged. So in this stub BorderColor called before Border loses the colour, while
        /// QuestPDF adds or reuses a Border element in either order.
        /// </summary>
        public static IContainer BorderColor(this IContainer container, string color)
        {
            if (container is Border b) b.Color = color;
            return container;
        }

        public static IContainer Background(this IContainer container, string color) => container.Add(new Background { Color = color });

        public static IContainer Padding(this IContainer container, float value, Unit unit = Unit.Point) =>
            container.Add(new Padding { Left = value.ToPoints(unit), Top = value.ToPoints(unit), Right = value.ToPoints(unit), Bottom = value.ToPoints(unit) });
        public static IContainer PaddingVertical(this IContainer container, float value, Unit unit = Unit.Point) =>
            container.Add(new Padding { Top = value.ToPoints(unit), Bottom = value.ToPoints(unit) });
        public static IContainer PaddingBottom(this IContainer container, float value, Unit unit = Unit.Point) =>
            container.Add(new Padding { Bottom = value.ToPoints(unit) });

        public static IContainer AlignLeft(this IContainer container) => container.Add(new Alignment { Horizontal = 0 });
        /// <summary>
        /// AlignStart always aligns left in this stub; QuestPDF aligns to the start of the content
        /// direction, which is the right edge in right-to-left content.
        /// </summary>
        public static IContainer AlignStart(this IContainer container) => container.AlignLeft();
        public static IContainer AlignCenter(this IContainer container) => container.Add(new Alignment { Horizontal = 0.5f });
        public static IContainer AlignRight(this IContainer container) => container.Add(new Alignment { Horizontal = 1 });
        public static IContainer AlignMiddle(this IContainer container) => container.Add(new Alignment { Vertical = 0.5f });

        public static IContainer Height(this IContainer container, float value, Unit unit = Unit.Point) => container.Add(new Height { Value = value.ToPoints(unit) });
        public static IContainer ExtendHorizontal(this IContainer container) => container.Add(new ExtendHorizontal());

        public static LineDescriptor LineHorizontal(this IContainer container, float size, Unit unit = Unit.Point) =>
            new() { Line = container.Add(new LineHorizontal { Thickness = size.ToPoints(unit) }) };

        public static void PageBreak(this IContainer container) => container.Add(new PageBreak());
    }
}
