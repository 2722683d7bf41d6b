/*
 * Opens Tools → Preferences through the menu and checks what its controls write to the settings
 * and to the open tabs. InPreferences runs the given action on the dialog and then presses Close,
 * so every assertion after it sees the state after closing. This covers values stored on close as
 * well as those applied while the dialog is open. Tests that need a control's shown value read it
 * inside the action, before the dialog goes.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NotepadEnhanced.Properties;
using Xunit;

namespace NotepadEnhanced.Tests
{
    public class PreferenceFormTests : UiTest
    {
        /// <summary>
        /// Tools → Preferences…, acted on, then closed with its Close button.
        /// </summary>
        void InPreferences(Action<Form> act)
        {
            Ui.WithDialog(() => Menu("preferencesMenuItem"), preferences =>
            {
                act(preferences);
                Ui.Field<Button>(preferences, "btnClose").PerformClick();
            });
        }

        [Fact]
        public void LiveOptionsReachEveryOpenStripAndBox()
        {
            // A second tab is opened first, so the live options must reach more than one strip and
            // box.
            Menu("newTabMenuItem");

            InPreferences(preferences =>
            {
                Ui.Field<RadioButton>(preferences, "radioUnderlined").PerformClick();
                // Goes through the check box's Click event, as a mouse click does, rather than
                // setting Checked.
                Ui.Click(Ui.Field<CheckBox>(preferences, "chkSelectionMargin"));
                Ui.Field<NumericUpDown>(preferences, "nudNumberPadding").Value = 9;
            });

            Assert.All(Main.LineNumberStrips, strip => Assert.Equal(LineNumberStyle.Boxed, strip.Style));
            Assert.All(Main.LineNumberStrips, strip => Assert.Equal(9, strip.NumberPadding));
            Assert.All(Main.PlainTextBoxes, box => Assert.True(box.ShowSelectionMargin));
        }

        [Fact]
        public void ValuesSetInTheControlsAreStoredOnCloseAndTheRecentListIsCut()
        {
            Settings.Default.RecentFiles = new StringCollection { "c.txt", "b.txt", "a.txt" };

            InPreferences(preferences =>
            {
                Ui.Field<CheckBox>(preferences, "chkFade").Checked = true;
                Ui.Field<TextBox>(preferences, "txtSigInsert").Text = "J. Doe";
                Ui.Field<NumericUpDown>(preferences, "nudReadingWidth").Value = 321;
                // With the maximum set to 2, the three stored paths are expected to be cut to the
                // first two, c.txt and b.txt.
                Ui.Field<NumericUpDown>(preferences, "nudMaxRecents").Value = 2;
            });

            Assert.True(Settings.Default.FadeInWindows);
            Assert.Equal("J. Doe", Settings.Default.Signature);
            Assert.Equal(321, Settings.Default.ReadingWidth);
            Assert.Equal(2, Settings.Default.QueSize);
            Assert.Equal(new[] { "c.txt", "b.txt" }, Settings.Default.RecentFiles.Cast<string>());
        }

        [Fact]
        public void RestoreDefaultsKeepsCultureAndBootCountAndShowsTheDefaults()
        {
            // Culture and BootCount are expected to keep their values through Restore. Padding,
            // font colour and signature are expected to go back to their defaults: padding 4,
            // black text, and the login name as signature.
            Settings.Default.Culture = "de";
            Settings.Default.BootCount = 7;
            Settings.Default.LnNumPadding = 50;
            Settings.Default.FontColor = Color.Red;
            Settings.Default.Signature = "old";
            decimal padding = 0;
            string signature = null;

            InPreferences(preferences =>
            {
                Ui.Field<Button>(preferences, "btnRestore").PerformClick();
                // Read inside the dialog, so these show what the controls display after Restore,
                // not only what was stored.
                padding = Ui.Field<NumericUpDown>(preferences, "nudNumberPadding").Value;
                signature = Ui.Field<TextBox>(preferences, "txtSigInsert").Text;
            });

            Assert.Equal("de", Settings.Default.Culture);
            Assert.Equal(7, Settings.Default.BootCount);
            Assert.Equal(Environment.UserName, Settings.Default.Signature);
            Assert.Equal(Environment.UserName, signature);
            Assert.Equal(4, padding);
            Assert.Equal(4, Settings.Default.LnNumPadding);
            Assert.Equal(Color.Black, Main.PtbActive.ForeColor);
        }

        [Fact]
        public void ClearRecentFilesEmptiesTheList()
        {
            Settings.Default.RecentFiles = new StringCollection { "a.txt", "b.txt" };

            InPreferences(preferences => Ui.Field<Button>(preferences, "btnClearRecentList").PerformClick());

            Assert.Empty(Settings.Default.RecentFiles);
        }

        [Fact]
        public void PickingTheOtherLanguageStoresItsName()
        {
            Settings.Default.Culture = "en";
            string prompt = null;

            InPreferences(preferences =>
            {
                // Setting DialogResult closes the modal prompt with No, and the new culture is
                // still expected to be stored.
                Ui.OnDialog(box =>
                {
                    prompt = Ui.MessageText(box);
                    box.DialogResult = DialogResult.No;
                });
                // With en stored, index 1 is expected to be de.
                Ui.Field<ComboBox>(preferences, "comboLanguageSelect").SelectedIndex = 1;
            });

            Assert.Equal(Strings.RestartPrompt, prompt);
            Assert.Equal("de", Settings.Default.Culture);
        }
    }
}
