/*
 * Shows a PDF from a memory stream in a docked viewer, loaded in the constructor.
 */
using Syncfusion.Windows.Forms.PdfViewer;
using System.IO;
using System.Windows.Forms;

namespace CyleRel.forms
{
    public partial class pdfviewer_form : Form
    {
        public pdfviewer_form(MemoryStream pdfStrem)
        {
            InitializeComponent();

            pdfViewerControl1.Load(pdfStrem);
        }
    }
}
