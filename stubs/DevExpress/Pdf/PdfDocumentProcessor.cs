// Stand-in for the commercial suite's PDF processor (DevExpress.Pdf): merges PDF files through
// PDFsharp. CreateEmptyDocument names the output, AppendDocument adds every page of a file, and
// the merged document is written when the processor is disposed.
using System;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DevExpress.Pdf
{
    public class PdfDocumentProcessor : IDisposable
    {
        private PdfDocument mDoc;
        private string mPath;

        public void CreateEmptyDocument(string path)
        {
            mDoc = new PdfDocument();
            mPath = path;
        }

        public void AppendDocument(string path)
        {
            using (var xIn = PdfReader.Open(path, PdfDocumentOpenMode.Import))
                foreach (PdfPage xPage in xIn.Pages) mDoc.AddPage(xPage);
        }

        public void Dispose()
        {
            if (mDoc == null) return;
            try { if (mDoc.PageCount > 0) mDoc.Save(mPath); }
            finally { mDoc.Dispose(); mDoc = null; }
        }
    }
}
