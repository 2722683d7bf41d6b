// Replacement for iTextSharp's InvalidPdfException, which cannot be had here (the iTextSharp
// package is not served); PdfReader raises it where PdfPig finds no PDF.
using System.IO;

namespace iTextSharp.text.exceptions
{
    public class InvalidPdfException : IOException
    {
        public InvalidPdfException(string message) : base(message) { }
    }
}
