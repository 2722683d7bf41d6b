// Replacement for iTextSharp's PdfReader, which cannot be had here (the iTextSharp package is not
// served); PdfPig does the reading.
using UglyToad.PdfPig;
using UglyToad.PdfPig.Core;
using iTextSharp.text.exceptions;

namespace iTextSharp.text.pdf
{
    public class PdfReader
    {
        internal PdfDocument Document { get; private set; }

        public PdfReader(string filename)
        {
            try
            {
                Document = PdfDocument.Open(filename);
            }
            catch (PdfDocumentFormatException ex)
            {
                throw new InvalidPdfException(ex.Message);
            }
        }

        public int NumberOfPages
        {
            get { return Document.NumberOfPages; }
        }

        // iTextSharp drops these objects from the document it holds in memory. None of them is
        // page content, which is all this replacement reads, so they leave the text as it is.
        public void RemoveAnnotations() { }
        public void RemoveFields() { }
        public void RemoveUsageRights() { }
        public void RemoveUnusedObjects() { }

        public void Close()
        {
            if (Document != null)
            {
                Document.Dispose();
                Document = null;
            }
        }
    }
}
