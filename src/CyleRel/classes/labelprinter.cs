/*
 * Lays out registration records as a 4 by 10 grid of 52.5 by 29.7 mm labels on A4 pages, and
 * offers them both as a print preview with printing and as a saved PDF. The constructor sorts a
 * copy of the records by numeric bib value. PrintLabels builds the PrintDocument, whose PrintPage
 * handler draws forty labels per call through PrintLabel and advances the shared page counter.
 * SaveToPdf repeats the same grid with PdfSharp through PrintPdfLabel. Both label drawers read
 * fields through GetColumnValue and apply the same status mapping and 30-character team limit. The
 * preview's print button is rewired through reflection, so a print dialog with a page range comes
 * first and the counter is set before printing.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using CyleRel.Properties;
using System.Data;

namespace CyleRel.classes
{
    public class LabelPrinter
    {
        /// <summary>
        /// Sorted list built in the constructor, which pages and PDF index by position: record i
        /// lands on page i / 40, row (i % 40) / 4 and column i % 4.
        /// </summary>
        private BindingList<db_ralmetec.iscrizioni> dataSource;
        private const float LABEL_WIDTH_MM = 52.5f;
        private const float LABEL_HEIGHT_MM = 29.7f;
        private const int LABELS_PER_ROW = 4;    // 4 labels across
        private const int LABELS_PER_COLUMN = 10; // 10 labels down
        /// <summary>
        /// Must stay equal to LABELS_PER_ROW times LABELS_PER_COLUMN, because page start indexes
        /// use this value while the grid loops use the other two.
        /// </summary>
        private const int LABELS_PER_PAGE = 40;   // 4 x 10 = 40
        private const float INTERNAL_MARGIN_X = 6;
        private const float INTERNAL_MARGIN_Y = 6;
        private const float MM_TO_INCH = 0.03937008f;
        /// <summary>
        /// Converts millimetres to hundredths of an inch, the unit of the PrintPageEventArgs
        /// bounds: 1 mm is 1/25.4 inch, about 3.937 hundredths.
        /// </summary>
        private const float MM_TO_THOU = 3.937008f;

        // Label dimensions in hundredths of an inch
        private const float LABEL_WIDTH_THOU = 206.69292f;
        /// <summary>
        /// Both values are the millimetre sizes times MM_TO_THOU: 52.5 × 3.937008 ≈ 206.69 and 29.7
        /// × 3.937008 ≈ 116.93.
        /// </summary>
        private const float LABEL_HEIGHT_THOU = 116.92914f;


        /// <summary>
        /// Zero-based index of the next page PrintPage will draw. Preview rendering and real
        /// printing both use it, so it is reset at the start of PrintLabels and again before each
        /// print job.
        /// </summary>
        private int currentPage = 0;

        public LabelPrinter(BindingList<db_ralmetec.iscrizioni> source)
        {
            // Order by numeric pettorale
            var listSorted = source.OrderBy(x => {
                // TryParse leaves 0 for a null or non-numeric bib, so such records sort before bib
                // 1. For bibs "12", "3" and "abc" the order becomes "abc", "3", "12". OrderBy is
                // stable, so equal keys keep their source order.
                int.TryParse(x.pettorale, out int num);
                return num;
            }).ToList();

            // ToList already produced a new list, so the caller's collection keeps its own order.
            dataSource = new BindingList<db_ralmetec.iscrizioni>(listSorted);
        }
        /// <summary>
        /// Shows a maximized print preview of all labels. Printing from the preview goes through
        /// the rewired print button, and a PDF button is added to whichever toolbar the preview
        /// exposes.
        /// </summary>
        public void PrintLabels()
        {
            // The preview renders from page 0, so the counter restarts here when the method is
            // called again on the same instance.
            currentPage = 0;
            PrintDocument pd = new PrintDocument();

            // A4 paper dimensions in hundredths of inch
            pd.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
            pd.DefaultPageSettings.Margins = new Margins(5, 5, 5, 5);

            // Removing before adding keeps exactly one PrintPage subscription on the document.
            pd.PrintPage -= PrintPage;
            pd.PrintPage += PrintPage;

            using (PrintPreviewDialog previewDialog = new PrintPreviewDialog())
            {
                previewDialog.Document = pd;
                previewDialog.WindowState = FormWindowState.Maximized;
                // Runs before ShowDialog so the button already has its new handler when the dialog
                // appears.
                ModifyPrintButtonBehavior(previewDialog, pd);
                // The code expects the ToolStrip as the second child control. The cast yields null
                // for anything else, and control then moves to the ToolBar branch.
                var toolStrip = previewDialog.Controls[1] as ToolStrip;
                if (toolStrip != null)
                {
                    var pdfButton = new ToolStripButton();
                    pdfButton.Text = resource.salva_pdf;
                    // SaveToPdf draws the PDF anew from the sorted records, independent of the
                    // pages rendered in the preview.
                    pdfButton.Click += (s, e) => SaveToPdf(pd);
                    toolStrip.Items.Add(pdfButton);
                }
                // Mono's preview has a ToolBar (index 0) instead of the ToolStrip: the PDF button goes there.
                else if (previewDialog.Controls[0] is ToolBar toolBar)
                {
                    var pdfButton = new ToolBarButton(resource.salva_pdf);
                    toolBar.Buttons.Add(pdfButton);
                    // ToolBar raises a single ButtonClick for all its buttons, so the handler
                    // compares the clicked button with the one added here.
                    toolBar.ButtonClick += (s, e) => { if (e.Button == pdfButton) SaveToPdf(pd); };
                }

                previewDialog.ShowDialog();
            }

        }

        /// <summary>
        /// Called once per page by the print system. It draws up to forty labels starting at record
        /// currentPage * 40 and uses HasMorePages to decide whether another call follows. With 95
        /// records, the pages start at records 0, 40 and 80, and the third call draws 15 labels and
        /// stops.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                int startRecord = currentPage * LABELS_PER_PAGE;
                // Guards against a call past the last record, such as an empty list or a counter
                // already beyond the data: nothing is drawn and the job ends.
                if (startRecord >= dataSource.Count)
                {
                    e.HasMorePages = false;
                    return;
                }

                // A 0.5 mm offset from the page corner, about 1.97 hundredths of an inch on each
                // axis.
                float startX = 0.5f * MM_TO_THOU;
                float startY = 0.5f * MM_TO_THOU;

                // Calculate usable area
                float pageWidth = e.PageBounds.Width - (startX * 2);
                float pageHeight = e.PageBounds.Height - (startY * 2);

                float labelWidth = LABEL_WIDTH_THOU;
                float labelHeight = LABEL_HEIGHT_THOU;

                using (Font normalFont = new Font("Arial", 8))
                using (Font boldFont = new Font("Arial", 11, FontStyle.Bold))
                using (Font mediumFont = new Font("Arial", 9, FontStyle.Bold))
                {

                    for (int row = 0; row < LABELS_PER_COLUMN; row++)
                    {
                        for (int col = 0; col < LABELS_PER_ROW; col++)
                        {
                            // Fills left to right, then top to bottom. On page 1 the label at row
                            // 2, column 3 shows record 40 + 8 + 3 = 51.
                            int recordIndex = startRecord + (row * LABELS_PER_ROW) + col;
                            // break leaves only the column loop. Every later row starts at a
                            // higher index and breaks at once, so a partial last page simply ends
                            // early.
                            if (recordIndex >= dataSource.Count) break;

                            db_ralmetec.iscrizioni record = dataSource[recordIndex];

                            // Labels are plain multiples of the label size with no gap between
                            // them: column 3 starts at 1.97 + 3 × 206.69 ≈ 622.05 hundredths of an
                            // inch.
                            float x = startX + (col * labelWidth);
                            float y = startY + (row * labelHeight);

                            RectangleF labelRect = new RectangleF(x, y, labelWidth, labelHeight);

                            PrintLabel(e.Graphics, record, labelRect, normalFont, boldFont, mediumFont);
                        }
                    }
                }

                // Advanced before HasMorePages is computed, so the range check below compares the
                // number of pages already drawn with ToPage.
                currentPage++;
                // Another page follows only if records remain after this page's forty and, for a
                // SomePages range, fewer than ToPage pages have been drawn. With FromPage 2 and
                // ToPage 3 the counter starts at 1, pages 2 and 3 are drawn, and printing stops
                // once the counter reaches 3.
                e.HasMorePages = (startRecord + LABELS_PER_PAGE < dataSource.Count) &&
                    !(e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages &&
                      currentPage >= e.PageSettings.PrinterSettings.ToPage);
            }
            catch (Exception ex)
            {
                // A drawing error is shown to the user and ends the job, so the print system does
                // not request further pages.
                MessageBox.Show(resource.msg_errore_stampa + ex.Message);
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Draws one label as six stacked lines: bib, full name, team, certificate status, card
        /// status and payment. Each line sits in a box one font height tall, and the next line
        /// starts that height plus 0.6 mm lower. An exception is logged and leaves the label partly
        /// drawn without stopping the page.
        /// </summary>
        private void PrintLabel(Graphics g, db_ralmetec.iscrizioni record, RectangleF labelRect,
                               Font normalFont, Font boldFont, Font mediumFont)
        {
            try
            {
                // Enable high-quality text rendering
                g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                // Define margins in hundredths of an inch
                float internalMargin = 9.84252f;           // 2.5 mm
                // 2 mm × 3.937008 ≈ 7.87 hundredths of an inch. The 2.5 mm side margin above
                // leaves 206.69 − 2 × 9.84 ≈ 187.01 for the text width.
                float topMargin = 2 * MM_TO_THOU;          // 2 mm

                float currentY = labelRect.Y + topMargin;
                float textX = labelRect.X + internalMargin;
                float textWidth = labelRect.Width - (internalMargin * 2);

                // Measure line height using Arial 9pt
                using (Font measureFont = new Font("Arial", 9, FontStyle.Bold))
                using (Font boldFontMedium = new Font("Arial", 7, FontStyle.Bold))
                using (Font smallFont = new Font("Arial", 6))
                {
                    // 0.6 mm × 3.937008 ≈ 2.36 hundredths of an inch, added after every line.
                    float lineSpacing = 2.3622048f;  // 0.6 mm

                    // Print pettorale (Arial 9pt, bold, black)
                    string pettorale = GetColumnValue(record, "pettorale");
                    g.DrawString(pettorale, measureFont, Brushes.Black,
                                new RectangleF(textX, currentY, textWidth, measureFont.Height));
                    currentY += measureFont.Height + lineSpacing;

                    // Print nome + cognome (Arial 7pt, bold, black)
                    string nome = GetColumnValue(record, "nome");
                    string cognome = GetColumnValue(record, "cognome");
                    string atleta = nome + " " + cognome;
                    g.DrawString(atleta, boldFontMedium, Brushes.Black,
                                new RectangleF(textX, currentY, textWidth, boldFontMedium.Height));
                    currentY += boldFontMedium.Height + lineSpacing;

                    // Print team (Arial 6pt, black)
                    string team = GetColumnValue(record, "nome_team");
                    // A team name longer than 30 characters becomes its first 27 characters plus
                    // "...", which keeps the line at 30 characters. A name of exactly 30
                    // characters is left whole.
                    if (team.Length > 30)
                        team = team.Substring(0, 27) + "...";
                    g.DrawString(team, smallFont, Brushes.Black,
                                new RectangleF(textX, currentY, textWidth, smallFont.Height));
                    currentY += smallFont.Height + lineSpacing;

                    // Print certificato (Arial 6pt, black)
                    string certStatus = GetColumnValue(record, "stato_certificato");
                    string certText = resource.certificato_medico + ": ";

                    // "1" maps to certificato_stato_ok and "2" to certificato_stato_ko. Every
                    // other value, including an empty one, maps to
                    // certificato_stato_da_verificare.
                    switch (certStatus)
                    {
                        case "1":
                            certText += resource.certificato_stato_ok;
                            break;
                        case "2":
                            certText += resource.certificato_stato_ko;
                            break;
                        default:
                            certText += resource.certificato_stato_da_verificare;
                            break;
                    }

                    g.DrawString(certText, smallFont, Brushes.Black,
                                new RectangleF(textX, currentY, textWidth, smallFont.Height));
                    currentY += smallFont.Height + lineSpacing;

                    // Print stato_tessera (Arial 6pt, black)
                    string tesseraStatus = GetColumnValue(record, "stato_tessera");
                    string tesseraText = resource.anagrafica_n_tessera + ": ";

                    // Same three-way mapping as the certificate: "1", "2", and everything else
                    // including an empty value.
                    switch (tesseraStatus)
                    {
                        case "1":
                            tesseraText += resource.tessera_ok;
                            break;
                        case "2":
                            tesseraText += resource.tessera_non_valida;
                            break;
                        default:
                            tesseraText += resource.tessera_da_verificare;
                            break;
                    }

                    g.DrawString(tesseraText, smallFont, Brushes.Black,
                                new RectangleF(textX, currentY, textWidth, smallFont.Height));
                    currentY += smallFont.Height + lineSpacing;

                    // Print pagamento (Arial 6pt, black)
                    string pagamento = GetColumnValue(record, "pagato");
                    string pagamentoText = resource.pagamento + ": ";

                    // Lower-casing lets the check match the "True" text a boolean's ToString
                    // produces. Any other value, including an empty one, counts as unpaid.
                    if (pagamento.ToLower() == "true")
                    {
                        pagamentoText += "Ok";
                    }
                    else
                    {
                        pagamentoText += resource.non_pagato;
                    }

                    g.DrawString(pagamentoText, smallFont, Brushes.Black,
                                new RectangleF(textX, currentY, textWidth, smallFont.Height));
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("PrintLabel: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the text unchanged if it fits maxWidth. Otherwise it drops one character at a
        /// time from the end and returns the first prefix plus "..." that fits. For a 40-character
        /// text it measures prefixes of 39, 38 and so on, and null or empty input gives an empty
        /// string.
        /// </summary>
        private string TruncateString(Graphics g, string text, Font font, float maxWidth)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;

            string ellipsis = "...";
            if (g.MeasureString(text, font).Width <= maxWidth)
                return text;

            int length = text.Length;
            while (length > 0)
            {
                length--;
                string testString = text.Substring(0, length) + ellipsis;
                if (g.MeasureString(testString, font).Width <= maxWidth)
                    return testString;
            }

            // Reached after the empty prefix has been tried, so the result can still be wider than
            // maxWidth.
            return ellipsis;
        }

        /// <summary>
        /// Asks for a file name, rebuilds every page from the sorted records with PdfSharp, saves
        /// the document and then tries to open it. The PDF always holds every record, whatever
        /// range was chosen for printing.
        /// </summary>
        private void SaveToPdf(PrintDocument printDoc)
        {
          
            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                saveDialog.Filter = "PDF files (*.pdf)|*.pdf";
                saveDialog.FilterIndex = 1;
                saveDialog.RestoreDirectory = true;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
                    document.Info.Title = "Etichette Iscritti";

                    // Create pages exactly like in PrintPage but using PDF coordinates
                    int totalPages = (int)Math.Ceiling(dataSource.Count / (double)LABELS_PER_PAGE);
                    for (int page = 0; page < totalPages; page++)
                    {
                        var pdfPage = document.AddPage();
                        pdfPage.Size = PdfSharp.PageSize.A4;
                        PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfPage);

                        // The fonts are made per page. Their order in the PrintPdfLabel call
                        // decides which font each row gets.
                        PdfSharp.Drawing.XFont normalFont = new PdfSharp.Drawing.XFont("Arial", 6);
                        PdfSharp.Drawing.XFont boldFont = new PdfSharp.Drawing.XFont("Arial", 7, PdfSharp.Drawing.XFontStyleEx.Bold);
                        PdfSharp.Drawing.XFont mediumFont = new PdfSharp.Drawing.XFont("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Bold);

                        // Label dimensions in points (1 inch = 72 points)
                        double labelWidth = 148.8188976377953;    // 52.5 mm
                        // PdfSharp works in points: 52.5 mm ÷ 25.4 × 72 ≈ 148.82 and 29.7 mm ÷
                        // 25.4 × 72 ≈ 84.19.
                        double labelHeight = 84.18897854061578;   // 29.7 mm

                        // Starting position with 3 mm margin, in points
                        double startX = 8.503937007874017;
                        // 3 mm ÷ 25.4 × 72 ≈ 8.50 points, a larger offset than the 0.5 mm used in
                        // PrintPage.
                        double startY = 8.503937007874017;
                        // Draw labels
                        int startRecord = page * LABELS_PER_PAGE;
                        for (int row = 0; row < LABELS_PER_COLUMN; row++)
                        {
                            for (int col = 0; col < LABELS_PER_ROW; col++)
                            {
                                // Same indexing as PrintPage, so each record sits at the same grid
                                // cell in the PDF as on paper.
                                int recordIndex = startRecord + (row * LABELS_PER_ROW) + col;
                                if (recordIndex >= dataSource.Count) break;

                                db_ralmetec.iscrizioni record = dataSource[recordIndex];
                                double x = startX + (col * labelWidth);
                                double y = startY + (row * labelHeight);

                                var labelRect = new PdfSharp.Drawing.XRect(x, y, labelWidth, labelHeight);
                                PrintPdfLabel(gfx, record, labelRect, normalFont, boldFont, mediumFont);
                            }
                        }
                    }

                    // Save the document
                    try
                    {
                        // The success message appears only after Save returns. An exception from
                        // saving skips it and goes to the error box below.
                        document.Save(saveDialog.FileName);
                        MessageBox.Show(resource.msg_salvataggio_dati_ok, resource.successo,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                        try
                        {
                            // UseShellExecute opens the saved file with the application the system
                            // associates with .pdf. A failure to open it is ignored because the
                            // file is already saved.
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(saveDialog.FileName) { UseShellExecute = true });
                        }
                        catch { }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(resource.msg_errore_file + ex.Message,
                            resource.errore, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Draws the same six lines as PrintLabel, in points. Arguments bind by position, so with
        /// SaveToPdf's call the parameter named mediumFont holds the 7pt bold font and boldFont
        /// holds the 9pt bold font. That gives the bib row 9pt and the name row 7pt.
        /// </summary>
        private void PrintPdfLabel(PdfSharp.Drawing.XGraphics gfx, db_ralmetec.iscrizioni record,
                                 PdfSharp.Drawing.XRect labelRect, PdfSharp.Drawing.XFont normalFont,
                                 PdfSharp.Drawing.XFont mediumFont, PdfSharp.Drawing.XFont boldFont)
        {
            try
            {
                // Define margins in points
                double internalMargin = 7.086614173228347;  // 2.5 mm
                // The side and top margins in points: 2.5 ÷ 25.4 × 72 ≈ 7.09 and 2 ÷ 25.4 × 72 ≈
                // 5.67.
                double topMargin = 5.669291338582678;       // 2 mm

                double currentY = labelRect.Y + topMargin;
                // Every row's layout box uses the 6pt font's height. Each step down uses the
                // height of the font actually drawn, plus 1.5 points.
                double lineHeight = normalFont.Height;
                double lineSpacing = 1.5; 
                double textWidth = labelRect.Width - (internalMargin * 2);
                double textX = labelRect.X + internalMargin;

                // Row 1: pettorale (9pt, bold, black)
                string pettorale = GetColumnValue(record, "pettorale");
                gfx.DrawString(pettorale, boldFont, PdfSharp.Drawing.XBrushes.Black,
                              new PdfSharp.Drawing.XRect(textX, currentY, textWidth, lineHeight),
                              PdfSharp.Drawing.XStringFormats.TopLeft);
                currentY += boldFont.Height + lineSpacing;

                // Row 2: nome cognome (7pt, bold, black)
                string nome = GetColumnValue(record, "nome");
                string cognome = GetColumnValue(record, "cognome");
                string atleta = nome + " " + cognome;
                gfx.DrawString(atleta, mediumFont, PdfSharp.Drawing.XBrushes.Black,
                              new PdfSharp.Drawing.XRect(textX, currentY, textWidth, lineHeight),
                              PdfSharp.Drawing.XStringFormats.TopLeft);
                currentY += mediumFont.Height + lineSpacing;

                // Row 3: team name (6pt, black)
                string team = GetColumnValue(record, "nome_team");
                // Same 30-character limit as the printed label, so paper and PDF show the same
                // team text.
                if (team.Length > 30)
                    team = team.Substring(0, 27) + "...";
                gfx.DrawString(team, normalFont, PdfSharp.Drawing.XBrushes.Black,
                              new PdfSharp.Drawing.XRect(textX, currentY, textWidth, lineHeight),
                              PdfSharp.Drawing.XStringFormats.TopLeft);
                currentY += normalFont.Height + lineSpacing;

                // print certificato (Arial 6pt, black)
                string certStatus = GetColumnValue(record, "stato_certificato");
                string certText = resource.certificato_medico + ": ";

                // Same mapping as on the printed label: "1", "2", and everything else including an
                // empty value.
                switch (certStatus)
                {
                    case "1":
                        certText += resource.certificato_stato_ok;
                        break;
                    case "2":
                        certText += resource.certificato_stato_ko;
                        break;
                    default:
                        certText += resource.certificato_stato_da_verificare;
                        break;
                }

                gfx.DrawString(certText, normalFont, PdfSharp.Drawing.XBrushes.Black,
                              new PdfSharp.Drawing.XRect(textX, currentY, textWidth, lineHeight),
                              PdfSharp.Drawing.XStringFormats.TopLeft);
                currentY += normalFont.Height + lineSpacing;
                // Print stato_tessera (Arial 6pt, black)
                string tesseraStatus = GetColumnValue(record, "stato_tessera");
                string tesseraText = resource.anagrafica_n_tessera + ": ";

                switch (tesseraStatus)
                {
                    case "1":
                        tesseraText += resource.tessera_ok;
                        break;
                    case "2":
                        tesseraText += resource.tessera_non_valida;
                        break;
                    default:
                        tesseraText += resource.tessera_da_verificare;
                        break;
                }

                gfx.DrawString(tesseraText, normalFont, PdfSharp.Drawing.XBrushes.Black,
                              new PdfSharp.Drawing.XRect(textX, currentY, textWidth, lineHeight),
                              PdfSharp.Drawing.XStringFormats.TopLeft);
                currentY += normalFont.Height + lineSpacing;

                // Print pagamento (Arial 6pt, black)
                string pagamento = GetColumnValue(record, "pagato");
                string pagamentoText = resource.pagamento + ": ";

                // Same case-insensitive "true" test as the printed label. Any other text counts as
                // unpaid.
                if (pagamento.ToLower() == "true")
                {
                    pagamentoText += "Ok";
                }
                else
                {
                    pagamentoText += resource.non_pagato;
                }

                gfx.DrawString(pagamentoText, normalFont, PdfSharp.Drawing.XBrushes.Black,
                              new PdfSharp.Drawing.XRect(textX, currentY, textWidth, lineHeight),
                              PdfSharp.Drawing.XStringFormats.TopLeft);
                

            }
            catch(Exception ex)
            {
                globals.log.Error("PrintPdfLabel: " + ex.Message);
            }
        }
       

        /// <summary>
        /// Maps a column name, compared case-insensitively, to the record's text. Null text fields
        /// and unknown names give "", and exceptions are logged and also give "". No path returns
        /// null, so callers can use Length and ToLower directly.
        /// </summary>
        private string GetColumnValue(db_ralmetec.iscrizioni record, string columnName)
        {
            try
            {
                switch (columnName.ToLower())
                {
                    case "pettorale":
                        return record.pettorale?.ToString() ?? "";
                    case "nome":
                        return record.nome ?? "";
                    case "cognome":
                        return record.cognome ?? "";
                    case "nome_team":
                        return record.nome_team ?? "";
                    case "stato_certificato":
                        // Status codes are returned as their text form, which is what the "1" and
                        // "2" cases in the label switches compare against.
                        return record.stato_certificato.ToString() ?? "";
                    case "stato_tessera":
                        return record.stato_tessera.ToString() ?? "";
                    case "pagato":
                        return record.pagato.ToString();
                }
                return "";
            }
            catch (Exception ex)
            {
                globals.log.Error("LabelPrinter get column: " + columnName + " " + ex.Message);
                return "";
            }
           
        }

        /// <summary>
        /// Finds the preview's print button on the ToolStrip, removes the handlers it already had
        /// and installs one that shows a PrintDialog allowing a page range. The user can therefore
        /// choose pages before anything reaches the printer. Exceptions are logged.
        /// </summary>
        private void ModifyPrintButtonBehavior(PrintPreviewDialog previewDialog, PrintDocument printDocument)
        {
            try
            {
                
                ToolStrip printToolStrip;
                if (previewDialog.Controls.Count > 1 && (printToolStrip = previewDialog.Controls[1] as ToolStrip) != null)
                {                  
                    foreach (ToolStripItem item in printToolStrip.Items)
                    {                       
                        // The first ToolStripButton matching any of the tests is taken. The
                        // index-0 test makes the first item qualify whenever it is a button, even
                        // if its tag, tooltip and name say nothing about printing.
                        if (item is ToolStripButton printButton &&
                                (printButton.Tag?.ToString() == "Print" ||
                                 printButton.ToolTipText?.Contains("Stampa") == true ||
                                 printButton.Name?.Contains("Print") == true ||
                                 printToolStrip.Items.IndexOf(item) == 0))
                        {
                            // Cleared first, so a click runs only the handler added below and none
                            // of the button's earlier ones.
                            RemoveExistingClickHandlers(printButton);
                            printButton.Click += (sender, e) =>
                            {
                                using (PrintDialog dialog = new PrintDialog())
                                {
                                    dialog.Document = printDocument;
                                    // AllowSomePages enables the From and To fields. PrintPage
                                    // reads ToPage, and the handler below reads FromPage.
                                    dialog.AllowSomePages = true;
                                    dialog.UseEXDialog = true;
                                    if (dialog.ShowDialog() == DialogResult.OK)
                                    {
                                        // The preview has already moved the shared counter
                                        // forward, so it must be set here to the first chosen
                                        // page or printing would begin past the end.
                                        currentPage = dialog.PrinterSettings.PrintRange == PrintRange.SomePages
                                            ? Math.Max(0, dialog.PrinterSettings.FromPage - 1) : 0;
                                        // With FromPage 3 the counter is 2 at this point, so the
                                        // first printed page starts at record 80.
                                        printDocument.Print();
                                    }
                                }
                            };
                            break; // Found and modified the button, no need to continue
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("ModifyPrintButtonBehavior: " + ex.Message);
            }
        }

        /// <summary>
        /// Removes the delegate stored under the button's Click key in its Component event list,
        /// using reflection for both the list and the key. If either is not found, nothing changes.
        /// Exceptions are logged.
        /// </summary>
        private void RemoveExistingClickHandlers(ToolStripButton button)
        {
            try
            {
                // Get the EventHandlerList from the button
                EventHandlerList eventHandlerList = GetEventHandlerList(button);
                if (eventHandlerList != null)
                {
                    // Get the Click event handler key
                    object eventKey = GetEventKey(button, "EventClick");
                    if (eventKey != null)
                    {
                        // Remove all existing handlers for this event
                        var removeMethod = typeof(EventHandlerList).GetMethod("RemoveHandler",
                            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                        // The stored delegate combines all Click subscribers, so removing it
                        // clears every one of them at once.
                        removeMethod.Invoke(eventHandlerList, new object[] { eventKey, eventHandlerList[eventKey] });
                    }
                }
            }
            catch (Exception ex)
            {
                globals.log.Error("RemoveExistingClickHandlers: " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the non-public events field declared on Component. It returns null when the field
        /// is absent or holds no list.
        /// </summary>
        private EventHandlerList GetEventHandlerList(Component component)
        {
            FieldInfo field = typeof(Component).GetField("events",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field?.GetValue(component) as EventHandlerList;
        }

        /// <summary>
        /// Walks from the runtime type up through its base types, because a private static field is
        /// found only on the type that declares it. It returns the first match's value, or null
        /// once the chain ends.
        /// </summary>
        private object GetEventKey(Component component, string fieldName)
        {
            // Traverse through the inheritance hierarchy to find the field
            Type type = component.GetType();
            while (type != null)
            {
                FieldInfo field = type.GetField(fieldName,
                    System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                if (field != null)
                {
                    return field.GetValue(null);
                }
                type = type.BaseType;
            }
            return null;
        }
    }
}
