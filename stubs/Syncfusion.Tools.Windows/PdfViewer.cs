// Stand-in for Syncfusion Syncfusion.PdfViewer.Windows (paid licence, not served): a viewer is a
// renderer, so PdfViewerControl only keeps the loaded document and shows "PDF loaded, N pages".
// The page count is read with PDFsharp, or by counting /Type /Page objects if PDFsharp cannot.
using System.Text.RegularExpressions;

namespace Syncfusion.Windows.Forms.PdfViewer
{
    public enum PdfViewerCursorMode { SelectTool, HandTool, Marquee }
    public enum VisualStyle { Default, Metro, Office2016Colorful, Office2016White, Office2016Black, Office2016DarkGray }
    public enum ZoomMode { Default, FitPage, FitWidth }

    public class MessageBoxSettings
    {
        public bool EnableNotification { get; set; }
    }

    public class TextSearchSettings
    {
        public Color CurrentInstanceColor { get; set; }
        public bool HighlightAllInstance { get; set; }
        public Color OtherInstanceColor { get; set; }
    }

    public class PdfViewerControl : UserControl
    {
        readonly Label status = new() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "No PDF loaded" };
        byte[] document;

        public PdfViewerControl() { Controls.Add(status); }

        /// <summary>Keeps the PDF in the stream (read from its start) and shows its page count.</summary>
        public new void Load(Stream stream)
        {
            if (stream.CanSeek) stream.Position = 0;
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            document = copy.ToArray();
            status.Text = $"PDF loaded, {CountPages(document)} pages";
        }

        static int CountPages(byte[] pdf)
        {
            try
            {
                using var ms = new MemoryStream(pdf);
                return PdfSharp.Pdf.IO.PdfReader.Open(ms, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount;
            }
            catch
            {
                var text = System.Text.Encoding.ASCII.GetString(pdf);
                return Regex.Matches(text, @"/Type\s*/Page(?![a-zA-Z])").Count;
            }
        }

        /// <summary>
        /// Every property from here down is only stored and changes nothing on screen, unlike the
        /// real viewer, where for instance ZoomMode, ShowToolBar and the scroll-bar settings change
        /// how the pages are shown.
        /// </summary>
        public PdfViewerCursorMode CursorMode { get; set; }
        public bool EnableContextMenu { get; set; }
        public bool EnableNotificationBar { get; set; }
        public int HorizontalScrollOffset { get; set; }
        public bool IsBookmarkEnabled { get; set; }
        public bool IsTextSearchEnabled { get; set; }
        public bool IsTextSelectionEnabled { get; set; }
        public MessageBoxSettings MessageBoxSettings { get; set; }
        public int MinimumZoomPercentage { get; set; }
        public int PageBorderThickness { get; set; }
        public Syncfusion.Windows.PdfViewer.PdfViewerPrinterSettings PrinterSettings { get; set; }
        public string ReferencePath { get; set; }
        public int ScrollDisplacementValue { get; set; }
        public bool ShowHorizontalScrollBar { get; set; }
        public bool ShowToolBar { get; set; }
        public bool ShowVerticalScrollBar { get; set; }
        public int SpaceBetweenPages { get; set; }
        public TextSearchSettings TextSearchSettings { get; set; }
        public string ThemeName { get; set; }
        public int VerticalScrollOffset { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public ZoomMode ZoomMode { get; set; }
    }
}

namespace Syncfusion.Windows.PdfViewer
{
    public enum PdfViewerPrintOrientation { Auto, Portrait, Landscape }
    public enum PdfViewerPrintSize { ActualSize, FitSize, CustomScale }

    public class PdfViewerPrinterSettings
    {
        public int Copies { get; set; } = 1;
        public PdfViewerPrintOrientation PageOrientation { get; set; }
        public PdfViewerPrintSize PageSize { get; set; }
        public PointF PrintLocation { get; set; }
        public bool ShowPrintStatusDialog { get; set; }
    }
}
