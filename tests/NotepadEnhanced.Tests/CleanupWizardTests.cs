/*
 * Drives the cleanup wizard from the main form's menu and checks the active tab's text afterwards.
 * Cleanup sets the text, lets WithDialog catch the modal wizard, checks each named option and
 * presses OK, then reads the text back after the dialog has closed.
 */
using System.Windows.Forms;
using Xunit;

namespace NotepadEnhanced.Tests
{
    public class CleanupWizardTests : UiTest
    {
        /// <summary>
        /// Edit → Cleanup on the active tab's text with the options checked, then OK.
        /// </summary>
        string Cleanup(string text, params string[] options)
        {
            Main.PtbActive.Text = text;
            Ui.WithDialog(() => Menu("cleanupMenuItem"), wizard =>
            {
                foreach (var option in options)
                {
                    Ui.Check(wizard, option);
                }
                Ui.Field<Button>(wizard, "btnOk").PerformClick();
            });
            return Main.PtbActive.Text;
        }

        [Fact]
        public void ChosenOptionsChangeTheActiveText()
        {
            // Traced through the options: double spaces and tabs shrink to one, é is dropped, each
            // sentence start gets a capital, can't becomes cannot, and the three newlines become
            // one.
            var result = Cleanup("hello  world. a cat sat.\t\tthis is caf\u00e9 time.\n\n\nwe can't stop.",
                "chkRemoveSpaces", "chkRemoveTabbing", "chkRemoveExtended", "chkCapitalize", "chkExpand", "radioRemoveEmpty");

            Assert.Equal("Hello world. A cat sat.\tThis is caf time.\nWe cannot stop.", result);
        }

        [Fact]
        public void ContractionsExpandAsWholeWordsOnlyAndKeepALeadingCapital()
        {
            // Only the whole words change: pdon't and don'ts stay, and DON'T becomes Do not.
            Assert.Equal("Do not say pdon't, Do not or don'ts.", Cleanup("Don't say pdon't, DON'T or don'ts.", "chkExpand"));
        }

        [Fact]
        public void AnEmptyBoxSurvivesCapitalize()
        {
            Assert.Equal(string.Empty, Cleanup(string.Empty, "chkCapitalize"));
        }
    }
}
