/*
 * Checks the main form's tab lists and its recent files list. Each new tab is expected to add one
 * text box and one line number strip under the same parent. Opening files through the menu is
 * expected to keep the recent list newest first, free of duplicates, and no longer than QueSize.
 * The settings are reset to an empty list with a size of 3 so the counts below hold.
 */
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using NotepadEnhanced.Properties;
using Xunit;

namespace NotepadEnhanced.Tests
{
    public class MainFormTests : UiTest
    {
        [Fact]
        public void StartsWithOneTabAndNewTabJoinsTheLists()
        {
            Assert.Single(Main.PlainTextBoxes);
            Assert.Single(Main.LineNumberStrips);
            Assert.Same(Main.PlainTextBoxes[0], Main.PtbActive);

            Menu("newTabMenuItem");

            Assert.Equal(2, Main.PlainTextBoxes.Count);
            Assert.Equal(2, Main.LineNumberStrips.Count);
            Assert.Same(Main.PlainTextBoxes[1], Main.PtbActive);
            Assert.Equal(Main.PtbActive.Parent, Main.LineNumberStrips[1].Parent);
        }

        [Fact]
        public void OpenMovesARepeatedPathToTheFrontAndKeepsQueSize()
        {
            Settings.Default.QueEnabled = true;
            Settings.Default.QueSize = 3;
            Settings.Default.RecentFiles = new StringCollection();
            var a = Path.GetTempFileName();
            var b = Path.GetTempFileName();
            var c = Path.GetTempFileName();
            var d = Path.GetTempFileName();
            File.WriteAllText(a, "first file");

            // Opening a, b, then a again is expected to move a back to the front once, giving a,
            // b, and to load a's text.
            foreach (var path in new[] { a, b, a })
            {
                Ui.WithDialog(() => Menu("openMenuItem"), dialog => Ui.PickFile(dialog, path));
            }
            Assert.Equal(new[] { a, b }, Settings.Default.RecentFiles.Cast<string>());
            Assert.Equal("first file", Main.PtbActive.Text);

            // c and d join at the front, and with QueSize 3 the oldest entry, b, drops out.
            foreach (var path in new[] { c, d })
            {
                Ui.WithDialog(() => Menu("openMenuItem"), dialog => Ui.PickFile(dialog, path));
            }
            Assert.Equal(new[] { d, c, a }, Settings.Default.RecentFiles.Cast<string>());
        }
    }
}
