/*
 * Shows the application's preferences, copying Settings.Default into its controls and writing the
 * user's choices back. The constructor builds the controls, then UpdateControlStates fills them; a
 * reset to defaults runs UpdateControlStates again. Most click and value-changed handlers store
 * their setting at once and push it to every text box or line number strip held by the MainForm
 * passed in, so open editors change while the form is still up. The remaining checkboxes and
 * number boxes have no handlers and are read back only in OnClosing. Choosing another language
 * stores the culture and offers to save settings and restart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NotepadEnhanced.GUI;
using NotepadEnhanced.Helpers;
using NotepadEnhanced.Properties;
using Application = System.Windows.Forms.Application;

namespace NotepadEnhanced.GUI
{
    public class PreferenceForm : Form
    {
        #region Fields

        private IContainer components;
        private CheckBox chkFileWarning;
        private CheckBox chkAddTabOnStart;
        private CheckBox chkSingleInstance;
        private CheckBox chkFade;
        private Label lblFont;
        /// <summary>
        /// The colour "buttons" are Panels: their BackColor shows the current setting, and their
        /// Click handlers open a ColorDialog and repaint the panel with the chosen colour.
        /// </summary>
        private Panel btnBackColor;
        private Panel btnFontColor;
        private Button btnPickFont;
        private CheckBox chkRecentFilesEnabled;
        private Button btnClearRecentList;
        private NumericUpDown nudMaxRecents;
        private CheckBox chkRight;
        private CheckBox chkMiddle;
        private CheckBox chkLeft;
        private CheckBox chkAddTitle;
        private HotTrackedTextBox txtSigInsert;
        private Button btnRestore;
        private NumericUpDown nudNumberPadding;
        private RadioButton radioUnderlined;
        private RadioButton radioOffset;
        private RadioButton radioNone;
        private Panel btnNumberColor;
        private Panel btnStyleColor;
        /// <summary>
        /// Source of the PlainTextBoxes and LineNumberStrips collections that the handlers update
        /// live; it is also asked to reload settings after a reset.
        /// </summary>
        private MainForm _frmMain;
        private CheckBox chkDockRight;
        private CheckBox chkHideWhenNoLines;
        private CheckBox chkAutoCloseFindAndOpen;
        private ComboBox comboLanguageSelect;
        private ToolTip toolTip;
        private CheckBox chkRestorePrompt;
        /// <summary>
        /// Supplies both the display strings for the language combo and, by the same index, the
        /// culture whose Name is stored in Settings.Default.Culture.
        /// </summary>
        private SupportedCultures _supportedCultures = new SupportedCultures();
        /// <summary>
        /// Starts true so the SelectedIndexChanged event raised while ListAvailableLanguages fills
        /// the combo does not count as a user choice; it is cleared once the first fill finishes.
        /// </summary>
        private bool _loadingLanguages = true;
        private CheckBox chkTrackSelection;
        private CheckBox chkMultilineTabs;
        private CheckBox chkSelectionMargin;
        private NumericUpDown nudScrollSpeed;
        private NumericUpDown nudReadingWidth;
        private Panel btnReadingBackColor;
        private Panel btnReadingFontColor;
        private CheckBox chkReadingTopmost;
        private Label lblReadingFont;
        private Button btnPickReadingFont;
        private Panel btnWindowColor;
        private Label label14;
        private NumericUpDown nudVertPadding;
        private Label label13;
        private NumericUpDown nudHorizPadding;
        private Label label11;
        private RolloverButton btnLogoLink;
        private Button btnClose;
        /// <summary>
        /// Index of the language last accepted, so re-selecting the same entry does not store the
        /// culture or prompt for a restart.
        /// </summary>
        private int _lastLanguageIndex = 0;
        private CheckBox chkAutoWordSelection;

        #endregion

        #region Constructors

        /// <summary>
        /// Takes the main window whose editors this form updates.
        /// </summary>
        public PreferenceForm(MainForm frmMain)
        {
            if (Settings.Default.FadeInWindows)
            {
                var fader = new FadeIn(this);
                fader.Start();
            }
            _frmMain = frmMain;
            // InitializeComponent must run before UpdateControlStates, because that method assigns
            // to controls it creates.
            InitializeComponent();
            UpdateControlStates();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Commits the settings that have no live handler: the reading-view values, signature text,
        /// behaviour checkboxes and recent-file limit. These are written only here, so closing the
        /// form by any route is what stores them.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            Settings.Default.ReadingHorizontalPadding = (int) nudHorizPadding.Value;
            Settings.Default.ReadingVertPadding = (int) nudVertPadding.Value;
            Settings.Default.ReadingWidth = (int) nudReadingWidth.Value;
            Settings.Default.ReadingViewTopMost = chkReadingTopmost.Checked;

            Settings.Default.Signature = txtSigInsert.Text;
            Settings.Default.SingleInstance = chkSingleInstance.Checked;
            Settings.Default.AddTabOnStart = chkAddTabOnStart.Checked;
            Settings.Default.UseLargeFileWarning = chkFileWarning.Checked;
            Settings.Default.AutoClose = chkAutoCloseFindAndOpen.Checked;
            Settings.Default.PromptToRestore = chkRestorePrompt.Checked;
            Settings.Default.QueEnabled = chkRecentFilesEnabled.Checked;
            Settings.Default.AddTitleToPrint = chkAddTitle.Checked;
            Settings.Default.FadeInWindows = chkFade.Checked;
            Settings.Default.AutoWordSelection = chkAutoWordSelection.Checked;
            // AutoWordSelection is pushed to the open text boxes here, on close, not when the
            // checkbox is clicked.
            foreach (PlainTextBox plainTextBox in _frmMain.PlainTextBoxes)
            {
                plainTextBox.AutoWordSelection = Settings.Default.AutoWordSelection;
            }
           
            // QueSize is stored before RecentFileQue.LimitQue is called.
            Settings.Default.QueSize = (int) nudMaxRecents.Value;
            RecentFileQue.LimitQue();
            
            base.OnClosing(e);
        }

        /// <summary>
        /// Copies every shown setting into its control inside one SuspendLayout/ResumeLayout pair.
        /// Setting Checked in code raises no Click, so the checkbox and radio handlers do not run
        /// here. Assigning a NumericUpDown Value that differs from the current one does raise
        /// ValueChanged, so the padding and scroll-speed handlers run and write the same value back
        /// to the settings and strips. Each stored number must lie within its control's range or
        /// the assignment throws: ReadingWidth, for example, must be between 100 and 1000.
        /// </summary>
        private void UpdateControlStates()
        {
            SuspendLayout();
            
            lblFont.Text = Settings.Default.Font.GetBasicInfo();
            txtSigInsert.Text = Settings.Default.Signature;
            btnFontColor.BackColor = Settings.Default.FontColor;
            btnBackColor.BackColor = Settings.Default.BackColor;
            btnStyleColor.BackColor = Settings.Default.LnNumStyleColor;
            btnNumberColor.BackColor = Settings.Default.LnNumForeColor;

            nudMaxRecents.Value = Settings.Default.QueSize;
            nudNumberPadding.Value = Settings.Default.LnNumPadding;

            chkSingleInstance.Checked = Settings.Default.SingleInstance;
            chkAddTabOnStart.Checked = Settings.Default.AddTabOnStart;
            chkRecentFilesEnabled.Checked = Settings.Default.QueEnabled;
            chkAddTitle.Checked = Settings.Default.AddTitleToPrint;
            chkFileWarning.Checked = Settings.Default.UseLargeFileWarning;
            chkFade.Checked = Settings.Default.FadeInWindows;
            chkAutoCloseFindAndOpen.Checked = Settings.Default.AutoClose;
            chkSelectionMargin.Checked = Settings.Default.ShowSelectionMargin;
            chkMultilineTabs.Checked = Settings.Default.MultilineTabs;
            chkRestorePrompt.Checked = Settings.Default.PromptToRestore;
            chkHideWhenNoLines.Checked = Settings.Default.LnNumAutoHide;
            chkTrackSelection.Checked = Settings.Default.TrackSelection;
            chkDockRight.Checked = Settings.Default.LnNumDockRight;
            nudScrollSpeed.Value = Settings.Default.ScrollSpeed;
            chkAutoWordSelection.Checked = Settings.Default.AutoWordSelection;

            chkReadingTopmost.Checked = Settings.Default.ReadingViewTopMost;
            nudReadingWidth.Value = Settings.Default.ReadingWidth;
            btnReadingBackColor.BackColor = Settings.Default.ReadingTextBackColor;
            btnReadingFontColor.BackColor = Settings.Default.ReadingFontColor;
            btnWindowColor.BackColor = Settings.Default.ReadingFormBackColor;
            lblReadingFont.Text = Settings.Default.ReadingFont.GetBasicInfo();
            nudVertPadding.Value = Settings.Default.ReadingVertPadding;
            nudHorizPadding.Value = Settings.Default.ReadingHorizontalPadding;
            
            ListAvailableLanguages();

            // Out-of-range indexes fall back to the Offset radio. The stored index is left
            // unchanged and no strip is updated. For example, an index of 7 checks radioOffset
            // while LnNumStyleIndex stays 7.
            int index = Settings.Default.LnNumStyleIndex;
            switch (index)
            {
                case 0:
                    radioNone.Checked = true;
                    break;
                case 1:
                    radioOffset.Checked = true;
                    break;
                case 2:
                    radioUnderlined.Checked = true;
                    break;
                default:                    
                    radioOffset.Checked = true;
                    break;
            }

            // The alignment handlers are called directly because they both tick the boxes and
            // store the value. For this reason the default branch also rewrites the setting: a
            // stored 5 runs chkLeft_Click and becomes 0.
            switch (Settings.Default.PrintTitleAlign)
            {
                case 0:
                    chkLeft_Click(null, EventArgs.Empty);
                    break;
                case 1:
                    chkMiddle_Click(null, EventArgs.Empty);
                    break;
                case 2:
                    chkRight_Click(null, EventArgs.Empty);
                    break;
                default:
                    chkLeft_Click(null, EventArgs.Empty);
                    break;
            }      
            ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the combo from _supportedCultures and selects its default culture index.
        /// Setting SelectedIndex raises SelectedIndexChanged, which the still-true
        /// _loadingLanguages flag makes the handler ignore. The accepted index is recorded before
        /// the flag is cleared.
        /// </summary>
        private void ListAvailableLanguages()
        {
            comboLanguageSelect.SuspendLayout();
            comboLanguageSelect.Items.Clear();
            comboLanguageSelect.Items.AddRange(_supportedCultures.ToStringArray());
            comboLanguageSelect.SelectedIndex = _supportedCultures.DefaultCultureIndex;
            comboLanguageSelect.ResumeLayout();
            _lastLanguageIndex = comboLanguageSelect.SelectedIndex;
            _loadingLanguages = false;
        }

        /// <summary>
        /// The three alignment checkboxes have AutoCheck turned off in InitializeComponent. These
        /// handlers therefore set Checked themselves, keeping exactly one ticked like a radio
        /// group, and store 0, 1 or 2 in PrintTitleAlign.
        /// </summary>
        private void chkLeft_Click(object sender, EventArgs e)
        {
            Settings.Default.PrintTitleAlign = 0;
            chkLeft.Checked = true;
            chkMiddle.Checked = chkRight.Checked = false;
        }

        private void chkMiddle_Click(object sender, EventArgs e)
        {
            Settings.Default.PrintTitleAlign = 1;
            chkMiddle.Checked = true;
            chkRight.Checked = chkLeft.Checked = false;
        }

        private void chkRight_Click(object sender, EventArgs e)
        {
            Settings.Default.PrintTitleAlign = 2;
            chkRight.Checked = true;
            chkLeft.Checked = chkMiddle.Checked = false;
        }

        /// <summary>
        /// Reacts only after loading and only when the index differs from the last accepted one.
        /// The chosen culture's Name is stored before the restart prompt, so it stays in
        /// Settings.Default even if the user declines.
        /// </summary>
        private void comboLanguageSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_loadingLanguages)
            {
                return;
            }
            if (comboLanguageSelect.SelectedIndex != _lastLanguageIndex)
            {
                var index = comboLanguageSelect.SelectedIndex;
                Settings.Default.Culture = _supportedCultures.All[index].Name;
                ShowRestartMessage();
                _lastLanguageIndex = comboLanguageSelect.SelectedIndex;
            }
        }

        /// <summary>
        /// The settings are saved right before Application.Restart. This is the only call to
        /// Settings.Default.Save in this form; declining the prompt saves nothing.
        /// </summary>
        private void ShowRestartMessage()
        {
            var result = MsgBox.Show(Strings.RestartPrompt, MessageBoxIcon.Question, MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                Settings.Default.Save();
                Application.Restart();
            }
            return;
        }

        #endregion


        /// <summary>
        /// Applies the selection-margin flag to every open text box at once, not on close.
        /// </summary>
        private void chkSelectionMargin_Click(object sender, EventArgs e)
        {
            Settings.Default.ShowSelectionMargin = chkSelectionMargin.Checked;
            for (int i = 0; i < _frmMain.PlainTextBoxes.Count; i++)
            {
                _frmMain.PlainTextBoxes[i].ShowSelectionMargin = Settings.Default.ShowSelectionMargin;
            }
        }
       
        private void chkMultilineTabs_Click(object sender, EventArgs e)
        {
            Settings.Default.MultilineTabs = chkMultilineTabs.Checked;
            // MainForm applies the new value, which is stored just before this call.
            _frmMain.SetMultilineTabbing();
        }

        /// <summary>
        /// Stored and handed to MainForm together so the running window and the next start agree.
        /// </summary>
        private void chkTrackSelection_Click(object sender, EventArgs e)
        {
            Settings.Default.TrackSelection = chkTrackSelection.Checked;
            _frmMain.TrackCaretOnTabControl = chkTrackSelection.Checked;       
        }

        /// <summary>
        /// Opens the dialog on the current editor font. On OK, the font goes to every open text
        /// box, the setting and the label. Any exception from showing the dialog or applying the
        /// font is shown in a message box instead of escaping the handler.
        /// </summary>
        private void btnPickFont_Click(object sender, EventArgs e)
        {
            using (var fd = new FontDialog())
            {
                fd.ShowEffects = false;
                fd.Font = Settings.Default.Font;
                try
                {
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        foreach (PlainTextBox box in _frmMain.PlainTextBoxes)
                        {
                            box.Font = fd.Font;
                        }
                        Settings.Default.Font = fd.Font;
                        lblFont.Text = fd.Font.GetBasicInfo();
                    }
                }
                catch (Exception ex)
                {
                    MsgBox.Show(ex.Message);
                }
            }
        }

        #region Color

        /// <summary>
        /// The dialog opens fully expanded on the current text colour. The other editor colours are
        /// offered as custom swatches so they can be matched; OK stores the colour, repaints the
        /// panel and recolours every open text box.
        /// </summary>
        private void btnFontColor_Click(object sender, EventArgs e)
        {
            using (var cd = new ColorDialog())
            {
                cd.Color = Settings.Default.FontColor;
                cd.FullOpen = true;
                cd.CustomColors = new[]
                {
                    Settings.Default.FontColor.ToRgb(),
                    Settings.Default.BackColor.ToRgb(),
                    Settings.Default.LnNumStyleColor.ToRgb(),
                    Settings.Default.LnNumForeColor.ToRgb()
                };
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.FontColor = cd.Color;
                    btnFontColor.BackColor = cd.Color;
                    for (int i = 0; i < _frmMain.PlainTextBoxes.Count; i++)
                    {
                        _frmMain.PlainTextBoxes[i].ForeColor = cd.Color;
                    }
                }                
            }
        }

        /// <summary>
        /// Same pattern as the font colour, for the editor background. The swatches start with the
        /// current background.
        /// </summary>
        private void btnBackColor_Click(object sender, EventArgs e)
        {
            using (var cd = new ColorDialog())
            {
                cd.Color = Settings.Default.BackColor;
                cd.FullOpen = true;
                cd.CustomColors = new[]
                {
                    Settings.Default.BackColor.ToRgb(),
                    Settings.Default.LnNumStyleColor.ToRgb(),
                    Settings.Default.LnNumForeColor.ToRgb(),
                    Settings.Default.FontColor.ToRgb()
                };
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.BackColor = cd.Color;
                    btnBackColor.BackColor = cd.Color;
                    for (int i = 0; i < _frmMain.PlainTextBoxes.Count; i++)
                    {
                        _frmMain.PlainTextBoxes[i].BackColor = cd.Color;
                    }
                }
            }
        }

        /// <summary>
        /// Only the setting and label change here; this file applies the reading font to no open
        /// window. Errors from the dialog are reported in a message box.
        /// </summary>
        private void btnPickReadingFont_Click(object sender, EventArgs e)
        {
            using (var fd = new FontDialog())
            {
                fd.ShowEffects = false;
                fd.Font = Settings.Default.ReadingFont;
                try
                {
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        Settings.Default.ReadingFont = fd.Font;
                        lblReadingFont.Text = fd.Font.GetBasicInfo();
                    }
                }
                catch (Exception ex)
                {
                    MsgBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// The reading-view colours are stored and shown on their panels only; this file pushes
        /// them to no open window. Five swatches are offered, drawn from both reading and editor
        /// colours.
        /// </summary>
        private void btnReadingFontColor_Click(object sender, EventArgs e)
        {
            using (var cd = new ColorDialog())
            {
                cd.Color = Settings.Default.ReadingFontColor;
                cd.FullOpen = true;
                cd.CustomColors = new[]
                {
                    Settings.Default.ReadingTextBackColor.ToRgb(),
                    Settings.Default.FontColor.ToRgb(),
                    Settings.Default.BackColor.ToRgb(),
                    Settings.Default.LnNumStyleColor.ToRgb(),
                    Settings.Default.LnNumForeColor.ToRgb()
                };
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.ReadingFontColor = cd.Color;
                    btnReadingFontColor.BackColor = cd.Color;
                }
            }
        }
        /// <summary>
        /// Same pattern as the reading font colour, with the reading font colour first among the
        /// swatches.
        /// </summary>
        private void btnReadingBackColor_Click(object sender, EventArgs e)
        {
            using (var cd = new ColorDialog())
            {
                cd.Color = Settings.Default.ReadingTextBackColor;
                cd.FullOpen = true;
                cd.CustomColors = new[]
                {                    
                    Settings.Default.ReadingFontColor.ToRgb(),
                    Settings.Default.FontColor.ToRgb(),
                    Settings.Default.BackColor.ToRgb(),
                    Settings.Default.LnNumStyleColor.ToRgb(),
                    Settings.Default.LnNumForeColor.ToRgb()
                };
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.ReadingTextBackColor = cd.Color;
                    btnReadingBackColor.BackColor = cd.Color;
                }
            }
        }

        /// <summary>
        /// Sets the reading window's own background. The swatch list is the same as for the reading
        /// text background.
        /// </summary>
        private void btnWindowColor_Click(object sender, EventArgs e)
        {
            using (var cd = new ColorDialog())
            {
                cd.Color = Settings.Default.ReadingFormBackColor;
                cd.FullOpen = true;
                cd.CustomColors = new[]
                {                                        
                    Settings.Default.ReadingFontColor.ToRgb(),
                    Settings.Default.FontColor.ToRgb(),
                    Settings.Default.BackColor.ToRgb(),
                    Settings.Default.LnNumStyleColor.ToRgb(),
                    Settings.Default.LnNumForeColor.ToRgb()
                };
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.ReadingFormBackColor = cd.Color;
                    btnWindowColor.BackColor = cd.Color;
                }
            }
        }

        /// <summary>
        /// One style colour drives both the offset and the boxed line number looks, so both strip
        /// properties receive the chosen colour.
        /// </summary>
        private void btnStyleColor_Click(object sender, EventArgs e)
        {
            using (var cd = new ColorDialog())
            {
                cd.Color = Settings.Default.LnNumStyleColor;
                cd.FullOpen = true;
                cd.CustomColors = new[]
                {
                    Settings.Default.LnNumStyleColor.ToRgb() ,
                    Settings.Default.LnNumForeColor.ToRgb() ,
                    Settings.Default.FontColor.ToRgb() ,
                    Settings.Default.BackColor.ToRgb()
                };
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.LnNumStyleColor = cd.Color;
                    btnStyleColor.BackColor = cd.Color;
                    foreach (LineNumberStrip strip in _frmMain.LineNumberStrips)
                    {
                        strip.OffsetColor = cd.Color;
                        strip.BoxedLineColor = cd.Color;
                    }
                }
            }
        }

        /// <summary>
        /// Recolours the numbers on every open line number strip.
        /// </summary>
        private void btnNumberColor_Click(object sender, EventArgs e)
        {
            using (var cd = new ColorDialog())
            {
                cd.Color = Settings.Default.LnNumForeColor;
                cd.FullOpen = true;
                cd.CustomColors = new[]
                {
                    Settings.Default.LnNumForeColor.ToRgb() ,
                    Settings.Default.LnNumStyleColor.ToRgb() ,
                    Settings.Default.FontColor.ToRgb() ,
                    Settings.Default.BackColor.ToRgb()
                };
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.LnNumForeColor = cd.Color;
                    btnNumberColor.BackColor = cd.Color;
                    foreach (LineNumberStrip strip in _frmMain.LineNumberStrips)
                    {
                        strip.ForeColor = cd.Color;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Also runs when UpdateControlStates or InitializeComponent changes the Value, so strips
        /// get the padding again whenever the control is refreshed.
        /// </summary>
        private void nudNumberPadding_ValueChanged(object sender, EventArgs e)
        {
            Settings.Default.LnNumPadding = (int) nudNumberPadding.Value;
            foreach (LineNumberStrip strip in _frmMain.LineNumberStrips)
            {
                strip.NumberPadding = Settings.Default.LnNumPadding;
            }
        }

        private void chkHideWhenNoLines_Click(object sender, EventArgs e)
        {
            Settings.Default.LnNumAutoHide = chkHideWhenNoLines.Checked;
            foreach (LineNumberStrip strip in _frmMain.LineNumberStrips)
            {
                strip.HideWhenNoLines = Settings.Default.LnNumAutoHide;
            }
        }

        /// <summary>
        /// The three style radios store index 0, 1 or 2 and set the matching style: None,
        /// OffsetColors or Boxed. btnRestore relies on this order when it casts the stored index
        /// back to LineNumberStyle.
        /// </summary>
        private void radioNone_Click(object sender, EventArgs e)
        {
            Settings.Default.LnNumStyleIndex = 0;
            foreach (LineNumberStrip strip in _frmMain.LineNumberStrips)
            {
                strip.Style = LineNumberStyle.None;
            }
        }

        private void radioOffset_Click(object sender, EventArgs e)
        {
            Settings.Default.LnNumStyleIndex = 1;
            foreach (LineNumberStrip strip in _frmMain.LineNumberStrips)
            {
                strip.Style = LineNumberStyle.OffsetColors;
            }
        }

        private void radioUnderlined_Click(object sender, EventArgs e)
        {
            Settings.Default.LnNumStyleIndex = 2;
            foreach (LineNumberStrip strip in _frmMain.LineNumberStrips)
            {
                strip.Style = LineNumberStyle.Boxed;
            }
        }

        private void chkDockRight_Click(object sender, EventArgs e)
        {
            Settings.Default.LnNumDockRight = chkDockRight.Checked;
            foreach (LineNumberStrip strip in _frmMain.LineNumberStrips)
            {
                strip.DockToRight = Settings.Default.LnNumDockRight;
            }
        }

        /// <summary>
        /// Like the padding handler, this also fires when the Value is assigned from settings.
        /// </summary>
        private void nudScrollSpeed_ValueChanged(object sender, EventArgs e)
        {
            Settings.Default.ScrollSpeed = (int) nudScrollSpeed.Value;
            for (int i = 0; i < _frmMain.LineNumberStrips.Count; i++)
            {
                _frmMain.LineNumberStrips[i].ScrollSpeed = Settings.Default.ScrollSpeed;
            }
        }

        /// <summary>
        /// Resets every setting to its default but keeps the culture and BootCount, which are read
        /// before Reset and written back after. The recent-file queue is reinitialised, and
        /// MainForm reloads from the reset values. Each open text box and strip is then updated by
        /// hand, the signature becomes the current Windows user name, and UpdateControlStates shows
        /// the new values. The signature is assigned before that refresh so the text box picks it
        /// up; otherwise OnClosing would later write the old text back.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            var culture = Settings.Default.Culture;
            var count = Settings.Default.BootCount;
            Settings.Default.Reset();
            Settings.Default.Culture = culture;
            Settings.Default.BootCount = count;
            RecentFileQue.Initialize();
            SuspendLayout();
            _frmMain.LoadLastSettings();

            for (int i = 0; i < _frmMain.PlainTextBoxes.Count; i++)
            {
                _frmMain.PlainTextBoxes[i].ShowSelectionMargin = Settings.Default.ShowSelectionMargin;
                _frmMain.PlainTextBoxes[i].Font = Settings.Default.Font;
                _frmMain.PlainTextBoxes[i].ForeColor = Settings.Default.FontColor;
                _frmMain.PlainTextBoxes[i].BackColor = Settings.Default.BackColor;
            }
            for (int i = 0; i < _frmMain.LineNumberStrips.Count; i++)
            {
                _frmMain.LineNumberStrips[i].NumberPadding = Settings.Default.LnNumPadding;
                _frmMain.LineNumberStrips[i].OffsetColor = Settings.Default.LnNumStyleColor;
                _frmMain.LineNumberStrips[i].BoxedLineColor = Settings.Default.LnNumStyleColor;
                // The stored index is cast straight to the enum, using the same 0/1/2 order the
                // radio handlers write.
                _frmMain.LineNumberStrips[i].Style = (LineNumberStyle) Settings.Default.LnNumStyleIndex;
                _frmMain.LineNumberStrips[i].HideWhenNoLines = Settings.Default.LnNumAutoHide;
                _frmMain.LineNumberStrips[i].DockToRight = Settings.Default.LnNumDockRight;
                _frmMain.LineNumberStrips[i].ForeColor = Settings.Default.LnNumForeColor;
                _frmMain.LineNumberStrips[i].ScrollSpeed = Settings.Default.ScrollSpeed;
            }
            Settings.Default.Signature = Environment.UserName;

            UpdateControlStates();
            ResumeLayout();
        }

        /// <summary>
        /// Clears the recent-file list immediately, not on close, then disables the button.
        /// </summary>
        private void btnClearRecentList_Click(object sender, EventArgs e)
        {
            RecentFileQue.ClearRecentList();
            btnClearRecentList.Enabled = false;
        }

        private void btnLogoLink_Click(object sender, EventArgs e)
        {
            // Opens the address held in the DeveloperWebSite resource through AboutForm's helper.
            AboutForm.GotoAdress(Resources.DeveloperWebSite);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close goes through OnClosing, which commits the settings that have no live handler.
            this.Close();
        }

        #region Component Designer

        /// <summary>
        /// Disposes the container that owns the ToolTip before the base form cleans up its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and places it in one of six group boxes. Layout and text come from
        /// the form's resources via ApplyResources. Only controls with an immediate effect get
        /// Click or ValueChanged handlers; the rest are read in OnClosing. The number boxes get
        /// their ranges here: recent files at least 1, number padding up to 200, reading paddings
        /// up to 500, reading width 100 to 1000. The three alignment checkboxes are set with
        /// AutoCheck off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GroupBox groupBehavior;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferenceForm));
            GroupBox groupAppearance;
            Label label10;
            Label label8;
            GroupBox groupRecentFiles;
            Label label1;
            GroupBox groupPrintTitle;
            Label lblAlignment;
            Label lblSigInsert;
            GroupBox groupOther;
            Label label6;
            GroupBox groupLineNumbering;
            Label lblScrollSpeed;
            Label label5;
            Label label4;
            Label label2;
            Label label3;
            GroupBox groupReading;
            Label label12;
            Label label7;
            Label label9;
            this.chkAutoWordSelection = new System.Windows.Forms.CheckBox();
            this.chkRestorePrompt = new System.Windows.Forms.CheckBox();
            this.chkAutoCloseFindAndOpen = new System.Windows.Forms.CheckBox();
            this.chkFileWarning = new System.Windows.Forms.CheckBox();
            this.chkAddTabOnStart = new System.Windows.Forms.CheckBox();
            this.chkSingleInstance = new System.Windows.Forms.CheckBox();
            this.chkFade = new System.Windows.Forms.CheckBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.btnBackColor = new System.Windows.Forms.Panel();
            this.btnFontColor = new System.Windows.Forms.Panel();
            this.btnPickFont = new System.Windows.Forms.Button();
            this.chkRecentFilesEnabled = new System.Windows.Forms.CheckBox();
            this.btnClearRecentList = new System.Windows.Forms.Button();
            this.nudMaxRecents = new System.Windows.Forms.NumericUpDown();
            this.chkRight = new System.Windows.Forms.CheckBox();
            this.chkMiddle = new System.Windows.Forms.CheckBox();
            this.chkLeft = new System.Windows.Forms.CheckBox();
            this.chkAddTitle = new System.Windows.Forms.CheckBox();
            this.chkTrackSelection = new System.Windows.Forms.CheckBox();
            this.chkMultilineTabs = new System.Windows.Forms.CheckBox();
            this.chkSelectionMargin = new System.Windows.Forms.CheckBox();
            this.comboLanguageSelect = new System.Windows.Forms.ComboBox();
            this.nudScrollSpeed = new System.Windows.Forms.NumericUpDown();
            this.chkDockRight = new System.Windows.Forms.CheckBox();
            this.chkHideWhenNoLines = new System.Windows.Forms.CheckBox();
            this.nudNumberPadding = new System.Windows.Forms.NumericUpDown();
            this.radioUnderlined = new System.Windows.Forms.RadioButton();
            this.radioOffset = new System.Windows.Forms.RadioButton();
            this.radioNone = new System.Windows.Forms.RadioButton();
            this.btnNumberColor = new System.Windows.Forms.Panel();
            this.btnStyleColor = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.nudVertPadding = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.nudHorizPadding = new System.Windows.Forms.NumericUpDown();
            this.btnWindowColor = new System.Windows.Forms.Panel();
            this.lblReadingFont = new System.Windows.Forms.Label();
            this.btnPickReadingFont = new System.Windows.Forms.Button();
            this.chkReadingTopmost = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.nudReadingWidth = new System.Windows.Forms.NumericUpDown();
            this.btnReadingBackColor = new System.Windows.Forms.Panel();
            this.btnReadingFontColor = new System.Windows.Forms.Panel();
            this.btnRestore = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.btnLogoLink = new NotepadEnhanced.GUI.RolloverButton();
            this.txtSigInsert = new NotepadEnhanced.GUI.HotTrackedTextBox();
            groupBehavior = new System.Windows.Forms.GroupBox();
            groupAppearance = new System.Windows.Forms.GroupBox();
            label10 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            groupRecentFiles = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            groupPrintTitle = new System.Windows.Forms.GroupBox();
            lblAlignment = new System.Windows.Forms.Label();
            lblSigInsert = new System.Windows.Forms.Label();
            groupOther = new System.Windows.Forms.GroupBox();
            label6 = new System.Windows.Forms.Label();
            groupLineNumbering = new System.Windows.Forms.GroupBox();
            lblScrollSpeed = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            groupReading = new System.Windows.Forms.GroupBox();
            label12 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            groupBehavior.SuspendLayout();
            groupAppearance.SuspendLayout();
            groupRecentFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRecents)).BeginInit();
            groupPrintTitle.SuspendLayout();
            groupOther.SuspendLayout();
            groupLineNumbering.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScrollSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberPadding)).BeginInit();
            groupReading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVertPadding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHorizPadding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReadingWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBehavior
            // 
            resources.ApplyResources(groupBehavior, "groupBehavior");
            groupBehavior.Controls.Add(this.chkAutoWordSelection);
            groupBehavior.Controls.Add(this.chkRestorePrompt);
            groupBehavior.Controls.Add(this.chkAutoCloseFindAndOpen);
            groupBehavior.Controls.Add(this.chkFileWarning);
            groupBehavior.Controls.Add(this.chkAddTabOnStart);
            groupBehavior.Controls.Add(this.chkSingleInstance);
            groupBehavior.Name = "groupBehavior";
            groupBehavior.TabStop = false;
            this.toolTip.SetToolTip(groupBehavior, resources.GetString("groupBehavior.ToolTip"));
            // 
            // chkAutoWordSelection
            // 
            resources.ApplyResources(this.chkAutoWordSelection, "chkAutoWordSelection");
            this.chkAutoWordSelection.Name = "chkAutoWordSelection";
            this.toolTip.SetToolTip(this.chkAutoWordSelection, resources.GetString("chkAutoWordSelection.ToolTip"));
            this.chkAutoWordSelection.UseVisualStyleBackColor = true;
            // 
            // chkRestorePrompt
            // 
            resources.ApplyResources(this.chkRestorePrompt, "chkRestorePrompt");
            this.chkRestorePrompt.Name = "chkRestorePrompt";
            this.toolTip.SetToolTip(this.chkRestorePrompt, resources.GetString("chkRestorePrompt.ToolTip"));
            this.chkRestorePrompt.UseVisualStyleBackColor = true;
            // 
            // chkAutoCloseFindAndOpen
            // 
            resources.ApplyResources(this.chkAutoCloseFindAndOpen, "chkAutoCloseFindAndOpen");
            this.chkAutoCloseFindAndOpen.Name = "chkAutoCloseFindAndOpen";
            this.toolTip.SetToolTip(this.chkAutoCloseFindAndOpen, resources.GetString("chkAutoCloseFindAndOpen.ToolTip"));
            this.chkAutoCloseFindAndOpen.UseVisualStyleBackColor = true;
            // 
            // chkFileWarning
            // 
            resources.ApplyResources(this.chkFileWarning, "chkFileWarning");
            this.chkFileWarning.Name = "chkFileWarning";
            this.toolTip.SetToolTip(this.chkFileWarning, resources.GetString("chkFileWarning.ToolTip"));
            this.chkFileWarning.UseVisualStyleBackColor = true;
            // 
            // chkAddTabOnStart
            // 
            resources.ApplyResources(this.chkAddTabOnStart, "chkAddTabOnStart");
            this.chkAddTabOnStart.Name = "chkAddTabOnStart";
            this.toolTip.SetToolTip(this.chkAddTabOnStart, resources.GetString("chkAddTabOnStart.ToolTip"));
            this.chkAddTabOnStart.UseVisualStyleBackColor = true;
            // 
            // chkSingleInstance
            // 
            resources.ApplyResources(this.chkSingleInstance, "chkSingleInstance");
            this.chkSingleInstance.Name = "chkSingleInstance";
            this.toolTip.SetToolTip(this.chkSingleInstance, resources.GetString("chkSingleInstance.ToolTip"));
            this.chkSingleInstance.UseVisualStyleBackColor = true;
            // 
            // groupAppearance
            // 
            resources.ApplyResources(groupAppearance, "groupAppearance");
            groupAppearance.Controls.Add(this.chkFade);
            groupAppearance.Controls.Add(this.lblFont);
            groupAppearance.Controls.Add(label10);
            groupAppearance.Controls.Add(this.btnBackColor);
            groupAppearance.Controls.Add(this.btnFontColor);
            groupAppearance.Controls.Add(label8);
            groupAppearance.Controls.Add(this.btnPickFont);
            groupAppearance.Name = "groupAppearance";
            groupAppearance.TabStop = false;
            this.toolTip.SetToolTip(groupAppearance, resources.GetString("groupAppearance.ToolTip"));
            // 
            // chkFade
            // 
            resources.ApplyResources(this.chkFade, "chkFade");
            this.chkFade.Name = "chkFade";
            this.toolTip.SetToolTip(this.chkFade, resources.GetString("chkFade.ToolTip"));
            this.chkFade.UseVisualStyleBackColor = true;
            // 
            // lblFont
            // 
            resources.ApplyResources(this.lblFont, "lblFont");
            this.lblFont.AutoEllipsis = true;
            this.lblFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFont.Name = "lblFont";
            this.toolTip.SetToolTip(this.lblFont, resources.GetString("lblFont.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label10.Name = "label10";
            this.toolTip.SetToolTip(label10, resources.GetString("label10.ToolTip"));
            // 
            // btnBackColor
            // 
            resources.ApplyResources(this.btnBackColor, "btnBackColor");
            this.btnBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackColor.Name = "btnBackColor";
            this.toolTip.SetToolTip(this.btnBackColor, resources.GetString("btnBackColor.ToolTip"));
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // btnFontColor
            // 
            resources.ApplyResources(this.btnFontColor, "btnFontColor");
            this.btnFontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFontColor.Name = "btnFontColor";
            this.toolTip.SetToolTip(this.btnFontColor, resources.GetString("btnFontColor.ToolTip"));
            this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label8.Name = "label8";
            this.toolTip.SetToolTip(label8, resources.GetString("label8.ToolTip"));
            // 
            // btnPickFont
            // 
            resources.ApplyResources(this.btnPickFont, "btnPickFont");
            this.btnPickFont.Name = "btnPickFont";
            this.toolTip.SetToolTip(this.btnPickFont, resources.GetString("btnPickFont.ToolTip"));
            this.btnPickFont.UseVisualStyleBackColor = true;
            this.btnPickFont.Click += new System.EventHandler(this.btnPickFont_Click);
            // 
            // groupRecentFiles
            // 
            resources.ApplyResources(groupRecentFiles, "groupRecentFiles");
            groupRecentFiles.Controls.Add(this.chkRecentFilesEnabled);
            groupRecentFiles.Controls.Add(this.btnClearRecentList);
            groupRecentFiles.Controls.Add(this.nudMaxRecents);
            groupRecentFiles.Controls.Add(label1);
            groupRecentFiles.Name = "groupRecentFiles";
            groupRecentFiles.TabStop = false;
            this.toolTip.SetToolTip(groupRecentFiles, resources.GetString("groupRecentFiles.ToolTip"));
            // 
            // chkRecentFilesEnabled
            // 
            resources.ApplyResources(this.chkRecentFilesEnabled, "chkRecentFilesEnabled");
            this.chkRecentFilesEnabled.Name = "chkRecentFilesEnabled";
            this.toolTip.SetToolTip(this.chkRecentFilesEnabled, resources.GetString("chkRecentFilesEnabled.ToolTip"));
            this.chkRecentFilesEnabled.UseVisualStyleBackColor = true;
            // 
            // btnClearRecentList
            // 
            resources.ApplyResources(this.btnClearRecentList, "btnClearRecentList");
            this.btnClearRecentList.Name = "btnClearRecentList";
            this.toolTip.SetToolTip(this.btnClearRecentList, resources.GetString("btnClearRecentList.ToolTip"));
            this.btnClearRecentList.UseVisualStyleBackColor = true;
            this.btnClearRecentList.Click += new System.EventHandler(this.btnClearRecentList_Click);
            // 
            // nudMaxRecents
            // 
            resources.ApplyResources(this.nudMaxRecents, "nudMaxRecents");
            this.nudMaxRecents.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxRecents.Name = "nudMaxRecents";
            this.toolTip.SetToolTip(this.nudMaxRecents, resources.GetString("nudMaxRecents.ToolTip"));
            this.nudMaxRecents.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            this.toolTip.SetToolTip(label1, resources.GetString("label1.ToolTip"));
            // 
            // groupPrintTitle
            // 
            resources.ApplyResources(groupPrintTitle, "groupPrintTitle");
            groupPrintTitle.Controls.Add(this.chkRight);
            groupPrintTitle.Controls.Add(this.chkMiddle);
            groupPrintTitle.Controls.Add(this.chkLeft);
            groupPrintTitle.Controls.Add(lblAlignment);
            groupPrintTitle.Controls.Add(this.chkAddTitle);
            groupPrintTitle.Name = "groupPrintTitle";
            groupPrintTitle.TabStop = false;
            this.toolTip.SetToolTip(groupPrintTitle, resources.GetString("groupPrintTitle.ToolTip"));
            // 
            // chkRight
            // 
            resources.ApplyResources(this.chkRight, "chkRight");
            this.chkRight.AutoCheck = false;
            this.chkRight.FlatAppearance.BorderSize = 0;
            this.chkRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRight.Image = global::NotepadEnhanced.Properties.Resources.AlignTextRight;
            this.chkRight.Name = "chkRight";
            this.toolTip.SetToolTip(this.chkRight, resources.GetString("chkRight.ToolTip"));
            this.chkRight.UseVisualStyleBackColor = true;
            this.chkRight.Click += new System.EventHandler(this.chkRight_Click);
            // 
            // chkMiddle
            // 
            resources.ApplyResources(this.chkMiddle, "chkMiddle");
            this.chkMiddle.AutoCheck = false;
            this.chkMiddle.FlatAppearance.BorderSize = 0;
            this.chkMiddle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkMiddle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkMiddle.Image = global::NotepadEnhanced.Properties.Resources.AlignTextCenter;
            this.chkMiddle.Name = "chkMiddle";
            this.toolTip.SetToolTip(this.chkMiddle, resources.GetString("chkMiddle.ToolTip"));
            this.chkMiddle.UseVisualStyleBackColor = true;
            this.chkMiddle.Click += new System.EventHandler(this.chkMiddle_Click);
            // 
            // chkLeft
            // 
            resources.ApplyResources(this.chkLeft, "chkLeft");
            this.chkLeft.AutoCheck = false;
            this.chkLeft.FlatAppearance.BorderSize = 0;
            this.chkLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkLeft.Image = global::NotepadEnhanced.Properties.Resources.AlignTextLeft;
            this.chkLeft.Name = "chkLeft";
            this.toolTip.SetToolTip(this.chkLeft, resources.GetString("chkLeft.ToolTip"));
            this.chkLeft.UseVisualStyleBackColor = true;
            this.chkLeft.Click += new System.EventHandler(this.chkLeft_Click);
            // 
            // lblAlignment
            // 
            resources.ApplyResources(lblAlignment, "lblAlignment");
            lblAlignment.Name = "lblAlignment";
            this.toolTip.SetToolTip(lblAlignment, resources.GetString("lblAlignment.ToolTip"));
            // 
            // chkAddTitle
            // 
            resources.ApplyResources(this.chkAddTitle, "chkAddTitle");
            this.chkAddTitle.Name = "chkAddTitle";
            this.toolTip.SetToolTip(this.chkAddTitle, resources.GetString("chkAddTitle.ToolTip"));
            this.chkAddTitle.UseVisualStyleBackColor = true;
            // 
            // lblSigInsert
            // 
            resources.ApplyResources(lblSigInsert, "lblSigInsert");
            lblSigInsert.Name = "lblSigInsert";
            this.toolTip.SetToolTip(lblSigInsert, resources.GetString("lblSigInsert.ToolTip"));
            // 
            // groupOther
            // 
            resources.ApplyResources(groupOther, "groupOther");
            groupOther.Controls.Add(this.chkTrackSelection);
            groupOther.Controls.Add(this.chkMultilineTabs);
            groupOther.Controls.Add(this.chkSelectionMargin);
            groupOther.Controls.Add(label6);
            groupOther.Controls.Add(this.comboLanguageSelect);
            groupOther.Controls.Add(lblSigInsert);
            groupOther.Controls.Add(this.txtSigInsert);
            groupOther.Name = "groupOther";
            groupOther.TabStop = false;
            this.toolTip.SetToolTip(groupOther, resources.GetString("groupOther.ToolTip"));
            // 
            // chkTrackSelection
            // 
            resources.ApplyResources(this.chkTrackSelection, "chkTrackSelection");
            this.chkTrackSelection.Name = "chkTrackSelection";
            this.toolTip.SetToolTip(this.chkTrackSelection, resources.GetString("chkTrackSelection.ToolTip"));
            this.chkTrackSelection.UseVisualStyleBackColor = true;
            this.chkTrackSelection.Click += new System.EventHandler(this.chkTrackSelection_Click);
            // 
            // chkMultilineTabs
            // 
            resources.ApplyResources(this.chkMultilineTabs, "chkMultilineTabs");
            this.chkMultilineTabs.Name = "chkMultilineTabs";
            this.toolTip.SetToolTip(this.chkMultilineTabs, resources.GetString("chkMultilineTabs.ToolTip"));
            this.chkMultilineTabs.UseVisualStyleBackColor = true;
            this.chkMultilineTabs.Click += new System.EventHandler(this.chkMultilineTabs_Click);
            // 
            // chkSelectionMargin
            // 
            resources.ApplyResources(this.chkSelectionMargin, "chkSelectionMargin");
            this.chkSelectionMargin.Name = "chkSelectionMargin";
            this.toolTip.SetToolTip(this.chkSelectionMargin, resources.GetString("chkSelectionMargin.ToolTip"));
            this.chkSelectionMargin.UseVisualStyleBackColor = true;
            this.chkSelectionMargin.Click += new System.EventHandler(this.chkSelectionMargin_Click);
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            this.toolTip.SetToolTip(label6, resources.GetString("label6.ToolTip"));
            // 
            // comboLanguageSelect
            // 
            resources.ApplyResources(this.comboLanguageSelect, "comboLanguageSelect");
            this.comboLanguageSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLanguageSelect.FormattingEnabled = true;
            this.comboLanguageSelect.Name = "comboLanguageSelect";
            this.toolTip.SetToolTip(this.comboLanguageSelect, resources.GetString("comboLanguageSelect.ToolTip"));
            this.comboLanguageSelect.SelectedIndexChanged += new System.EventHandler(this.comboLanguageSelect_SelectedIndexChanged);
            // 
            // groupLineNumbering
            // 
            resources.ApplyResources(groupLineNumbering, "groupLineNumbering");
            groupLineNumbering.Controls.Add(lblScrollSpeed);
            groupLineNumbering.Controls.Add(this.nudScrollSpeed);
            groupLineNumbering.Controls.Add(this.chkDockRight);
            groupLineNumbering.Controls.Add(this.chkHideWhenNoLines);
            groupLineNumbering.Controls.Add(label5);
            groupLineNumbering.Controls.Add(this.nudNumberPadding);
            groupLineNumbering.Controls.Add(label4);
            groupLineNumbering.Controls.Add(this.radioUnderlined);
            groupLineNumbering.Controls.Add(this.radioOffset);
            groupLineNumbering.Controls.Add(this.radioNone);
            groupLineNumbering.Controls.Add(label2);
            groupLineNumbering.Controls.Add(this.btnNumberColor);
            groupLineNumbering.Controls.Add(this.btnStyleColor);
            groupLineNumbering.Controls.Add(label3);
            groupLineNumbering.Name = "groupLineNumbering";
            groupLineNumbering.TabStop = false;
            this.toolTip.SetToolTip(groupLineNumbering, resources.GetString("groupLineNumbering.ToolTip"));
            // 
            // lblScrollSpeed
            // 
            resources.ApplyResources(lblScrollSpeed, "lblScrollSpeed");
            lblScrollSpeed.Name = "lblScrollSpeed";
            this.toolTip.SetToolTip(lblScrollSpeed, resources.GetString("lblScrollSpeed.ToolTip"));
            // 
            // nudScrollSpeed
            // 
            resources.ApplyResources(this.nudScrollSpeed, "nudScrollSpeed");
            this.nudScrollSpeed.Name = "nudScrollSpeed";
            this.toolTip.SetToolTip(this.nudScrollSpeed, resources.GetString("nudScrollSpeed.ToolTip"));
            this.nudScrollSpeed.ValueChanged += new System.EventHandler(this.nudScrollSpeed_ValueChanged);
            // 
            // chkDockRight
            // 
            resources.ApplyResources(this.chkDockRight, "chkDockRight");
            this.chkDockRight.Name = "chkDockRight";
            this.toolTip.SetToolTip(this.chkDockRight, resources.GetString("chkDockRight.ToolTip"));
            this.chkDockRight.UseVisualStyleBackColor = true;
            this.chkDockRight.Click += new System.EventHandler(this.chkDockRight_Click);
            // 
            // chkHideWhenNoLines
            // 
            resources.ApplyResources(this.chkHideWhenNoLines, "chkHideWhenNoLines");
            this.chkHideWhenNoLines.Name = "chkHideWhenNoLines";
            this.toolTip.SetToolTip(this.chkHideWhenNoLines, resources.GetString("chkHideWhenNoLines.ToolTip"));
            this.chkHideWhenNoLines.UseVisualStyleBackColor = true;
            this.chkHideWhenNoLines.Click += new System.EventHandler(this.chkHideWhenNoLines_Click);
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            this.toolTip.SetToolTip(label5, resources.GetString("label5.ToolTip"));
            // 
            // nudNumberPadding
            // 
            resources.ApplyResources(this.nudNumberPadding, "nudNumberPadding");
            this.nudNumberPadding.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudNumberPadding.Name = "nudNumberPadding";
            this.toolTip.SetToolTip(this.nudNumberPadding, resources.GetString("nudNumberPadding.ToolTip"));
            this.nudNumberPadding.ValueChanged += new System.EventHandler(this.nudNumberPadding_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            this.toolTip.SetToolTip(label4, resources.GetString("label4.ToolTip"));
            // 
            // radioUnderlined
            // 
            resources.ApplyResources(this.radioUnderlined, "radioUnderlined");
            this.radioUnderlined.Name = "radioUnderlined";
            this.radioUnderlined.TabStop = true;
            this.toolTip.SetToolTip(this.radioUnderlined, resources.GetString("radioUnderlined.ToolTip"));
            this.radioUnderlined.UseVisualStyleBackColor = true;
            this.radioUnderlined.Click += new System.EventHandler(this.radioUnderlined_Click);
            // 
            // radioOffset
            // 
            resources.ApplyResources(this.radioOffset, "radioOffset");
            this.radioOffset.Name = "radioOffset";
            this.radioOffset.TabStop = true;
            this.toolTip.SetToolTip(this.radioOffset, resources.GetString("radioOffset.ToolTip"));
            this.radioOffset.UseVisualStyleBackColor = true;
            this.radioOffset.Click += new System.EventHandler(this.radioOffset_Click);
            // 
            // radioNone
            // 
            resources.ApplyResources(this.radioNone, "radioNone");
            this.radioNone.Name = "radioNone";
            this.radioNone.TabStop = true;
            this.toolTip.SetToolTip(this.radioNone, resources.GetString("radioNone.ToolTip"));
            this.radioNone.UseVisualStyleBackColor = true;
            this.radioNone.Click += new System.EventHandler(this.radioNone_Click);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label2.Name = "label2";
            this.toolTip.SetToolTip(label2, resources.GetString("label2.ToolTip"));
            // 
            // btnNumberColor
            // 
            resources.ApplyResources(this.btnNumberColor, "btnNumberColor");
            this.btnNumberColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnNumberColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNumberColor.Name = "btnNumberColor";
            this.toolTip.SetToolTip(this.btnNumberColor, resources.GetString("btnNumberColor.ToolTip"));
            this.btnNumberColor.Click += new System.EventHandler(this.btnNumberColor_Click);
            // 
            // btnStyleColor
            // 
            resources.ApplyResources(this.btnStyleColor, "btnStyleColor");
            this.btnStyleColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnStyleColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStyleColor.Name = "btnStyleColor";
            this.toolTip.SetToolTip(this.btnStyleColor, resources.GetString("btnStyleColor.ToolTip"));
            this.btnStyleColor.Click += new System.EventHandler(this.btnStyleColor_Click);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label3.Name = "label3";
            this.toolTip.SetToolTip(label3, resources.GetString("label3.ToolTip"));
            // 
            // groupReading
            // 
            resources.ApplyResources(groupReading, "groupReading");
            groupReading.Controls.Add(this.label14);
            groupReading.Controls.Add(this.nudVertPadding);
            groupReading.Controls.Add(this.label13);
            groupReading.Controls.Add(this.nudHorizPadding);
            groupReading.Controls.Add(label12);
            groupReading.Controls.Add(this.btnWindowColor);
            groupReading.Controls.Add(this.lblReadingFont);
            groupReading.Controls.Add(this.btnPickReadingFont);
            groupReading.Controls.Add(this.chkReadingTopmost);
            groupReading.Controls.Add(this.label11);
            groupReading.Controls.Add(this.nudReadingWidth);
            groupReading.Controls.Add(label7);
            groupReading.Controls.Add(this.btnReadingBackColor);
            groupReading.Controls.Add(label9);
            groupReading.Controls.Add(this.btnReadingFontColor);
            groupReading.Name = "groupReading";
            groupReading.TabStop = false;
            this.toolTip.SetToolTip(groupReading, resources.GetString("groupReading.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.toolTip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // nudVertPadding
            // 
            resources.ApplyResources(this.nudVertPadding, "nudVertPadding");
            this.nudVertPadding.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudVertPadding.Name = "nudVertPadding";
            this.toolTip.SetToolTip(this.nudVertPadding, resources.GetString("nudVertPadding.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.toolTip.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // nudHorizPadding
            // 
            resources.ApplyResources(this.nudHorizPadding, "nudHorizPadding");
            this.nudHorizPadding.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudHorizPadding.Name = "nudHorizPadding";
            this.toolTip.SetToolTip(this.nudHorizPadding, resources.GetString("nudHorizPadding.ToolTip"));
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label12.Name = "label12";
            this.toolTip.SetToolTip(label12, resources.GetString("label12.ToolTip"));
            // 
            // btnWindowColor
            // 
            resources.ApplyResources(this.btnWindowColor, "btnWindowColor");
            this.btnWindowColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnWindowColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWindowColor.Name = "btnWindowColor";
            this.toolTip.SetToolTip(this.btnWindowColor, resources.GetString("btnWindowColor.ToolTip"));
            this.btnWindowColor.Click += new System.EventHandler(this.btnWindowColor_Click);
            // 
            // lblReadingFont
            // 
            resources.ApplyResources(this.lblReadingFont, "lblReadingFont");
            this.lblReadingFont.AutoEllipsis = true;
            this.lblReadingFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReadingFont.Name = "lblReadingFont";
            this.toolTip.SetToolTip(this.lblReadingFont, resources.GetString("lblReadingFont.ToolTip"));
            // 
            // btnPickReadingFont
            // 
            resources.ApplyResources(this.btnPickReadingFont, "btnPickReadingFont");
            this.btnPickReadingFont.Name = "btnPickReadingFont";
            this.toolTip.SetToolTip(this.btnPickReadingFont, resources.GetString("btnPickReadingFont.ToolTip"));
            this.btnPickReadingFont.UseVisualStyleBackColor = true;
            this.btnPickReadingFont.Click += new System.EventHandler(this.btnPickReadingFont_Click);
            // 
            // chkReadingTopmost
            // 
            resources.ApplyResources(this.chkReadingTopmost, "chkReadingTopmost");
            this.chkReadingTopmost.Name = "chkReadingTopmost";
            this.toolTip.SetToolTip(this.chkReadingTopmost, resources.GetString("chkReadingTopmost.ToolTip"));
            this.chkReadingTopmost.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // nudReadingWidth
            // 
            resources.ApplyResources(this.nudReadingWidth, "nudReadingWidth");
            this.nudReadingWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudReadingWidth.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudReadingWidth.Name = "nudReadingWidth";
            this.toolTip.SetToolTip(this.nudReadingWidth, resources.GetString("nudReadingWidth.ToolTip"));
            this.nudReadingWidth.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label7.Name = "label7";
            this.toolTip.SetToolTip(label7, resources.GetString("label7.ToolTip"));
            // 
            // btnReadingBackColor
            // 
            resources.ApplyResources(this.btnReadingBackColor, "btnReadingBackColor");
            this.btnReadingBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnReadingBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReadingBackColor.Name = "btnReadingBackColor";
            this.toolTip.SetToolTip(this.btnReadingBackColor, resources.GetString("btnReadingBackColor.ToolTip"));
            this.btnReadingBackColor.Click += new System.EventHandler(this.btnReadingBackColor_Click);
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label9.Name = "label9";
            this.toolTip.SetToolTip(label9, resources.GetString("label9.ToolTip"));
            // 
            // btnReadingFontColor
            // 
            resources.ApplyResources(this.btnReadingFontColor, "btnReadingFontColor");
            this.btnReadingFontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnReadingFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReadingFontColor.Name = "btnReadingFontColor";
            this.toolTip.SetToolTip(this.btnReadingFontColor, resources.GetString("btnReadingFontColor.ToolTip"));
            this.btnReadingFontColor.Click += new System.EventHandler(this.btnReadingFontColor_Click);
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.Name = "btnRestore";
            this.toolTip.SetToolTip(this.btnRestore, resources.GetString("btnRestore.ToolTip"));
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.toolTip.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLogoLink
            // 
            resources.ApplyResources(this.btnLogoLink, "btnLogoLink");
            this.btnLogoLink.BackColor = System.Drawing.Color.Transparent;
            this.btnLogoLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogoLink.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnLogoLink.FlatAppearance.BorderSize = 0;
            this.btnLogoLink.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLogoLink.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLogoLink.Image = global::NotepadEnhanced.Properties.Resources.ObriVex;
            this.btnLogoLink.MouseEnterImage = global::NotepadEnhanced.Properties.Resources.ObriVex_Illum;
            this.btnLogoLink.MouseLeaveImage = global::NotepadEnhanced.Properties.Resources.ObriVex;
            this.btnLogoLink.Name = "btnLogoLink";
            this.toolTip.SetToolTip(this.btnLogoLink, resources.GetString("btnLogoLink.ToolTip"));
            this.btnLogoLink.UseVisualStyleBackColor = true;
            this.btnLogoLink.Click += new System.EventHandler(this.btnLogoLink_Click);
            // 
            // txtSigInsert
            // 
            resources.ApplyResources(this.txtSigInsert, "txtSigInsert");
            this.txtSigInsert.Name = "txtSigInsert";
            this.toolTip.SetToolTip(this.txtSigInsert, resources.GetString("txtSigInsert.ToolTip"));
            // 
            // PreferenceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLogoLink);
            this.Controls.Add(groupReading);
            this.Controls.Add(groupLineNumbering);
            this.Controls.Add(groupOther);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(groupPrintTitle);
            this.Controls.Add(groupRecentFiles);
            this.Controls.Add(groupAppearance);
            this.Controls.Add(groupBehavior);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferenceForm";
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            groupBehavior.ResumeLayout(false);
            groupBehavior.PerformLayout();
            groupAppearance.ResumeLayout(false);
            groupAppearance.PerformLayout();
            groupRecentFiles.ResumeLayout(false);
            groupRecentFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRecents)).EndInit();
            groupPrintTitle.ResumeLayout(false);
            groupPrintTitle.PerformLayout();
            groupOther.ResumeLayout(false);
            groupOther.PerformLayout();
            groupLineNumbering.ResumeLayout(false);
            groupLineNumbering.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScrollSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberPadding)).EndInit();
            groupReading.ResumeLayout(false);
            groupReading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVertPadding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHorizPadding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReadingWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
