/*
 * Builds small PDFs with PdfPig and imports them through the PDF form, checking the new tab's text
 * and how the form handles a page it cannot read or a file that is not a PDF. WritePdf writes one
 * Helvetica page per string at a fixed point. Import picks the file in the nested file dialog and
 * presses Begin. The failure tests wait for the message box that the form is expected to show.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace NotepadEnhanced.Tests
{
    public class PdfImportTests : UiTest
    {
        /// <summary>
        /// Writes a PDF with one page for each text.
        /// </summary>
        static string WritePdf(params string[] pages)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            foreach (var text in pages)
            {
                builder.AddPage(PageSize.A4).AddText(text, 12, new PdfPoint(50, 700), font);
            }
            // A GUID name keeps each test's file apart in the shared temp folder.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        /// <summary>
        /// File → Import PDF…: picks the file, lets setUp choose options, then Begin.
        /// </summary>
        void Import(string path, Action<Form> setUp)
        {
            Ui.WithDialog(() => Menu("importPdfMenuItem"), pdfForm =>
            {
                // The file dialog opens from within the Pick click, so the wait for it must be set
                // before the button is pressed.
                Ui.OnDialog(fileDialog => Ui.PickFile(fileDialog, path));
                Ui.Field<Button>(pdfForm, "btnPick").PerformClick();
                setUp(pdfForm);
                Ui.Field<Button>(pdfForm, "btnBeginParsing").PerformClick();
            });
        }

        [Fact]
        public void AllPagesComeIntoANewTabWithTheChosenCleanups()
        {
            // £ is outside ASCII, the tests' system code page (test.runsettings sets LANG=C).
            var path = WritePdf("first page here. a cat sat.", "second page here.", "third page here, £5.");

            Import(path, pdfForm => Ui.Check(pdfForm, "chkCapitalize"));

            // One tab was there from the start, so a count of two means the import added exactly
            // one, and its page's Tag is expected to hold the file name.
            Assert.Equal(2, Main.PlainTextBoxes.Count);
            Assert.Equal(Path.GetFileName(path), Main.PtbActive.Parent.Tag);
            // The form joins the pages as extracted, so the later pages' sentences stand after no whitespace.
            Assert.Equal("First page here. A cat sat.second page here.third page here, £5.", Main.PtbActive.Text);
        }

        [Fact]
        public void APageRangeCountsBothEnds()
        {
            var path = WritePdf("one", "two", "three", "four");

            Import(path, pdfForm =>
            {
                Ui.Check(pdfForm, "radioRange");
                // From 2 to 3 takes both ends, so two pages are joined: two and three.
                Ui.Field<NumericUpDown>(pdfForm, "nudFromPage").Value = 2;
                Ui.Field<NumericUpDown>(pdfForm, "nudToPage").Value = 3;
            });

            Assert.Equal("twothree", Main.PtbActive.Text);
        }

        [Fact]
        public void ParsingErrorFixJoinsSpreadChapterWordsAndLeavesACorrectOne()
        {
            var path = WritePdf("C HAPTER 1 and C h a p t e r 2 and Chapter 3 in chap ters");

            Import(path, pdfForm => { });

            // The spread-out forms of Chapter are expected to close up with their case kept, while
            // "chap ters" is left alone.
            Assert.Equal("CHAPTER 1 and Chapter 2 and Chapter 3 in chap ters", Main.PtbActive.Text);
        }

        [Fact]
        public void APageThatCannotBeReadShowsTheErrorAndAddsNoTab()
        {
            // The second page names a font that its resources do not hold (same length, so the
            // file's offsets stay right).
            var path = WritePdf("page one", "page two");
            // Latin-1 maps each byte to one char and back, so the file's non-ASCII bytes survive
            // the round trip and a string index equals a byte offset.
            var latin1 = Encoding.GetEncoding(28591);
            var text = latin1.GetString(File.ReadAllBytes(path));
            // The last font reference is taken as the second page's, and three characters are
            // swapped for three.
            var at = text.LastIndexOf("/F1 1 0 R");
            File.WriteAllBytes(path, latin1.GetBytes(text.Remove(at, 3).Insert(at, "/F2")));
            string message = null;
            IDisposable waitForBox = null;

            Ui.WithDialog(() => Menu("importPdfMenuItem"), pdfForm =>
            {
                Ui.OnDialog(fileDialog => Ui.PickFile(fileDialog, path));
                Ui.Field<Button>(pdfForm, "btnPick").PerformClick();
                // The error box appears during the Begin click, so its wait is set first. Closing
                // the PDF form too lets WithDialog return.
                waitForBox = Ui.OnDialog(box =>
                {
                    message = Ui.MessageText(box);
                    box.Close();
                    pdfForm.Close();
                });
                Ui.Field<Button>(pdfForm, "btnBeginParsing").PerformClick();
            });
            // Stops the wait if no box ever opened, so its timer does not outlive the test.
            waitForBox.Dispose();

            Assert.Contains("F1", message);
            Assert.Single(Main.PlainTextBoxes);
        }

        [Fact]
        public void AFileThatIsNotAPdfShowsInvalidPdfAndWaitsForAnotherPick()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            File.WriteAllText(path, "plain text, not a PDF");
            string message = null;
            bool beginEnabled = true;

            Ui.WithDialog(() => Menu("importPdfMenuItem"), pdfForm =>
            {
                Ui.OnDialog(fileDialog =>
                {
                    // The message box opens from within the file dialog's Open press, so its wait
                    // is set inside the file dialog's handler, before PickFile.
                    Ui.OnDialog(box =>
                    {
                        message = Ui.MessageText(box);
                        box.Close();
                    });
                    Ui.PickFile(fileDialog, path);
                });
                Ui.Field<Button>(pdfForm, "btnPick").PerformClick();
                // Read while the form is still open. After a failed pick, Begin is expected to
                // stay disabled.
                beginEnabled = Ui.Field<Button>(pdfForm, "btnBeginParsing").Enabled;
                pdfForm.Close();
            });

            Assert.Equal(Strings.InvalidPDF, message);
            Assert.False(beginEnabled);
            Assert.Single(Main.PlainTextBoxes);
        }
    }
}
