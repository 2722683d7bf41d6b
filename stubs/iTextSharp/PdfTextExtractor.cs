// Replacement for iTextSharp's PdfTextExtractor, which cannot be had here (the iTextSharp package
// is not served); PdfPig's ContentOrderTextExtractor does the extraction.
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace iTextSharp.text.pdf.parser
{
    public static class PdfTextExtractor
    {
        /// The text of a page (1-based) in reading order, its lines separated by '\n'.
        public static string GetTextFromPage(PdfReader reader, int pageNumber)
        {
            return ContentOrderTextExtractor.GetText(reader.Document.GetPage(pageNumber));
        }
    }
}
