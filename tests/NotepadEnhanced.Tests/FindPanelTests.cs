/*
 * Opens the find panel on "Cat and cat" with match case off and checks how Find Next walks the
 * matches. The constructor sets the text and the stored setting before the menu opens the panel.
 * It then reaches the panel and its button through their private fields and types the pattern, so
 * every test starts from the same search.
 */
using System.Drawing;
using System.Windows.Forms;
using NotepadEnhanced.Properties;
using Xunit;

namespace NotepadEnhanced.Tests
{
    public class FindPanelTests : UiTest
    {
        readonly FindPanel _panel;
        readonly Button _findNext;

        public FindPanelTests()
        {
            Main.PtbActive.Text = "Cat and cat";
            Settings.Default.IsFindMatchCase = false;
            Menu("findMenuItem");
            _panel = Ui.Field<FindPanel>(Main, "_findPanel");
            _findNext = Ui.Field<Button>(_panel, "btnFindNext");
            _panel.PatternBox.Text = "cat";
        }

        [Fact]
        public void FindNextSelectsMatchesRespectingMatchCaseAndColoursThePatternBox()
        {
            _findNext.PerformClick();
            Assert.Equal(0, Main.PtbActive.SelectionStart);
            Assert.Equal(3, Main.PtbActive.SelectionLength);
            Assert.Equal(Settings.Default.SearchDoneColor, _panel.PatternBox.BackColor);

            _findNext.PerformClick();
            Assert.Equal(8, Main.PtbActive.SelectionStart);

            // Past the match at 8, a third press finds nothing further, and the pattern box is
            // expected to go back to the window colour.
            _findNext.PerformClick();
            Assert.Equal(SystemColors.Window, _panel.PatternBox.BackColor);

            // With match case on, only the lowercase cat at 8 matches, so the Cat at 0 is passed
            // over.
            Ui.Click(Ui.Field<CheckBox>(_panel, "chkMatchCase"));
            Assert.True(Settings.Default.IsFindMatchCase);
            _findNext.PerformClick();
            Assert.Equal(8, Main.PtbActive.SelectionStart);
        }

        [Fact]
        public void FindNextStartsAgainAtTheTopAfterTheLastMatch()
        {
            _findNext.PerformClick();
            _findNext.PerformClick();
            _findNext.PerformClick();
            Assert.Equal(0, Main.PtbActive.SelectionStart);

            // The press after the miss is expected to begin again from the top and select the Cat
            // at 0.
            _findNext.PerformClick();
            Assert.Equal(0, Main.PtbActive.SelectionStart);
            Assert.Equal(3, Main.PtbActive.SelectionLength);
        }

        [Fact]
        public void HoveringThePatternBoxKeepsItsWindow()
        {
            var handle = _panel.PatternBox.Handle;
            // The hover methods are called directly, and an unchanged handle shows the box's
            // window was not recreated.
            Ui.Raise(_panel.PatternBox, "OnMouseEnter");
            Ui.Raise(_panel.PatternBox, "OnMouseLeave");
            Assert.Equal(handle, _panel.PatternBox.Handle);
        }
    }
}
