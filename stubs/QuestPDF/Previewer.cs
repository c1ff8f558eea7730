// Stand-in for QuestPDF's previewer and companion app (not served here): they open nothing; the document
// is written as a PDF to a temporary file instead, and its path is returned and printed.
using QuestPDF.Fluent;

namespace QuestPDF.Previewer
{
    public static class PreviewerFile
    {
        public static string Write(Document document)
        {
            string path = Path.Combine(Path.GetTempPath(), "questpdf_preview_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
            document.GeneratePdf(path);
            Console.WriteLine("QuestPDF stand-in: preview written to " + path);
            return path;
        }
    }
}

namespace QuestPDF.Companion
{
    public static class CompanionExtensions
    {
        public static string ShowInCompanion(this Document document, int port = 12500) => Previewer.PreviewerFile.Write(document);
        public static Task ShowInCompanionAsync(this Document document, int port = 12500, CancellationToken cancellationToken = default) =>
            Task.FromResult(ShowInCompanion(document, port));
    }
}
