/*
 * Builds the editor window and keeps one PlainTextBox and one LineNumberStrip for each tab, in two
 * lists whose positions match the tab indices, so PtbActive and the caret tracking can find a
 * tab's box by its position. The constructor, New Tab, Open and PDF import all create tabs through
 * AddTab, which styles the new box and strip from Settings.Default. The menu handlers open the
 * find panel and the preferences dialog on the form itself, and the cleanup wizard on the selected
 * box. Closing saves the settings, and under Mono a close caused by Application.Exit also ends the
 * process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using NotepadEnhanced.GUI;
using NotepadEnhanced.Properties;

namespace NotepadEnhanced
{
    /// <summary>
    /// The editor's window: one tab for each text, each with its box and line-number strip.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The name of a tab that holds no file.
        /// </summary>
        private const string UntitledName = "Untitled";

        /// <summary>
        /// Index i of this list and of the strip list belongs to tab i, which is why AddTab appends
        /// to both lists as it adds each page.
        /// </summary>
        private readonly List<PlainTextBox> _plainTextBoxes = new List<PlainTextBox>();
        private readonly List<LineNumberStrip> _lineNumberStrips = new List<LineNumberStrip>();
        /// <summary>
        /// Created the first time Find is chosen and reused after that.
        /// </summary>
        private FindPanel _findPanel;
        private bool _trackCaretOnTabControl;

        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem newTabMenuItem;
        private ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem importPdfMenuItem;
        private ToolStripMenuItem recentFilesMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem editMenu;
        private ToolStripMenuItem findMenuItem;
        private ToolStripMenuItem cleanupMenuItem;
        private ToolStripMenuItem toolsMenu;
        private ToolStripMenuItem preferencesMenuItem;
        private TabControl tabControl;

        public MainForm()
        {
            InitializeComponent();
            // Starts with one empty untitled tab, so PtbActive has a box before any file is
            // opened.
            AddTab(UntitledName, string.Empty);
            // Runs after the first tab exists, because setting TrackCaretOnTabControl rewrites
            // every tab's header.
            LoadLastSettings();
        }

        /// <summary>
        /// One box for each tab, in tab order.
        /// </summary>
        public List<PlainTextBox> PlainTextBoxes
        {
            get { return _plainTextBoxes; }
        }

        /// <summary>
        /// One strip for each tab, in tab order.
        /// </summary>
        public List<LineNumberStrip> LineNumberStrips
        {
            get { return _lineNumberStrips; }
        }

        /// <summary>
        /// The selected tab's box.
        /// </summary>
        public PlainTextBox PtbActive
        {
            // This depends on the lists following the tab order, and the constructor's first tab
            // ensures there is a selected index.
            get { return _plainTextBoxes[tabControl.SelectedIndex]; }
        }

        /// <summary>
        /// While true each tab's header shows the caret's line and column beside its name.
        /// </summary>
        public bool TrackCaretOnTabControl
        {
            get { return _trackCaretOnTabControl; }
            set
            {
                // Stored before the loop, because UpdateTabText reads the field to choose between
                // the plain name and the name with the caret position.
                _trackCaretOnTabControl = value;
                // Every header is refreshed, not only the selected one, so turning tracking off
                // removes the positions from all tabs.
                for (int i = 0; i < tabControl.TabPages.Count; i++)
                {
                    UpdateTabText(tabControl.TabPages[i], _plainTextBoxes[i]);
                }
            }
        }

        public void SetMultilineTabbing()
        {
            tabControl.Multiline = Settings.Default.MultilineTabs;
        }

        /// <summary>
        /// Applies to the window what Settings.Default holds for it.
        /// </summary>
        public void LoadLastSettings()
        {
            SetMultilineTabbing();
            TrackCaretOnTabControl = Settings.Default.TrackSelection;
        }

        /// <summary>
        /// Adds a tab holding the text in a new box and its strip, both set from Settings.Default,
        /// and selects it.
        /// </summary>
        private void AddTab(string name, string text)
        {
            // Settings.Default is read only here, when the tab is made.
            var box = new PlainTextBox
            {
                Dock = DockStyle.Fill,
                Text = text,
                Font = Settings.Default.Font,
                ForeColor = Settings.Default.FontColor,
                BackColor = Settings.Default.BackColor,
                ShowSelectionMargin = Settings.Default.ShowSelectionMargin,
                AutoWordSelection = Settings.Default.AutoWordSelection
            };
            var strip = new LineNumberStrip(box)
            {
                NumberPadding = Settings.Default.LnNumPadding,
                OffsetColor = Settings.Default.LnNumStyleColor,
                BoxedLineColor = Settings.Default.LnNumStyleColor,
                Style = (LineNumberStyle) Settings.Default.LnNumStyleIndex,
                HideWhenNoLines = Settings.Default.LnNumAutoHide,
                DockToRight = Settings.Default.LnNumDockRight,
                ForeColor = Settings.Default.LnNumForeColor,
                ScrollSpeed = Settings.Default.ScrollSpeed
            };
            // Tag keeps the bare name, because UpdateTabText rebuilds Text from it and Text may
            // carry the caret suffix.
            var page = new TabPage(name) { Tag = name };
            page.Controls.Add(box);
            // Adding the strip after the Fill-docked box places it behind the box in z-order,
            // which Windows Forms docks first, so the strip takes its edge and the box fills the
            // rest.
            page.Controls.Add(strip);
            _plainTextBoxes.Add(box);
            _lineNumberStrips.Add(strip);
            tabControl.TabPages.Add(page);
            // Selecting the new tab makes its box PtbActive.
            tabControl.SelectedTab = page;
            // The lambda captures this page and this box, so each header follows only its own
            // box's caret.
            box.SelectionChanged += (sender, e) => UpdateTabText(page, box);
            UpdateTabText(page, box);
        }

        private void UpdateTabText(TabPage page, PlainTextBox box)
        {
            if (!_trackCaretOnTabControl)
            {
                page.Text = (string) page.Tag;
                return;
            }
            // For example, a caret at char 12 on a line that starts at char 10 gives line index 1
            // and column 2, shown as "(2:3)".
            int line = box.GetLineFromCharIndex(box.SelectionStart);
            int column = box.SelectionStart - box.GetFirstCharIndexFromLine(line);
            page.Text = string.Format("{0} ({1}:{2})", page.Tag, line + 1, column + 1);
        }

        private void OpenFile(string path)
        {
            // The tab is named by the file name alone; if reading fails it throws before any tab
            // or recent entry is added.
            AddTab(Path.GetFileName(path), File.ReadAllText(path));
            // The path is recorded only while the recent-file queue is enabled.
            if (Settings.Default.QueEnabled)
            {
                RecentFileQue.Add(path);
            }
        }

        private void newTabMenuItem_Click(object sender, EventArgs e)
        {
            AddTab(UntitledName, string.Empty);
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                // A cancelled dialog opens nothing.
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFile(ofd.FileName);
                }
            }
        }

        private void importPdfMenuItem_Click(object sender, EventArgs e)
        {
            using (var pdfForm = new PDFParsingForm())
            {
                if (pdfForm.ShowDialog(this) == DialogResult.OK)
                {
                    // The new tab takes its name and text from the dialog.
                    AddTab(pdfForm.PdfSafeFileName, pdfForm.PDFText);
                }
            }
        }

        /// <summary>
        /// Lists the recent files, newest first; the submenu is disabled while there are none.
        /// </summary>
        private void fileMenu_DropDownOpening(object sender, EventArgs e)
        {
            // The submenu is rebuilt on each opening, so it matches RecentFileQue at that moment.
            recentFilesMenuItem.DropDownItems.Clear();
            foreach (string path in RecentFileQue.Files)
            {
                // Each handler captures its own path; opening that path moves it to the front
                // again while the queue is enabled.
                recentFilesMenuItem.DropDownItems.Add(path, null, (s, a) => OpenFile(path));
            }
            recentFilesMenuItem.Enabled = recentFilesMenuItem.DropDownItems.Count > 0;
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            // This goes through OnFormClosing, which saves the settings.
            Close();
        }

        private void findMenuItem_Click(object sender, EventArgs e)
        {
            if (_findPanel == null)
            {
                _findPanel = new FindPanel(this);
                Controls.Add(_findPanel);
            }
            _findPanel.Show();
            // The focus moves to the pattern box so the pattern can be typed at once.
            _findPanel.PatternBox.Focus();
        }

        private void cleanupMenuItem_Click(object sender, EventArgs e)
        {
            // The wizard works on the box of the tab that was selected when the menu item was
            // chosen.
            using (var cleanupForm = new CleanupWizardForm(PtbActive))
            {
                cleanupForm.ShowDialog(this);
            }
        }

        private void preferencesMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the form itself, which gives it every tab's box and strip
            // through the public lists.
            using (var preferenceForm = new PreferenceForm(this))
            {
                preferenceForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Saves the settings, so what PreferenceForm set is there at the next start.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Saving comes first for every close reason, so the settings are written even when the
            // exit timer ends the process.
            Settings.Default.Save();
            // Under Mono, Application.Exit called from a dialog (the restart after the language
            // prompt) closes the windows but leaves the message loop, and so the process, running.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                // A 1 ms timer defers Environment.Exit to a later tick of the message loop,
                // letting the close finish first.
                var exitTimer = new Timer { Interval = 1 };
                exitTimer.Tick += (sender, args) => Environment.Exit(0);
                exitTimer.Start();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Menu captions and layout come from the form's resources, which follow the UI culture
        /// that Program.Main sets.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new MenuStrip();
            this.fileMenu = new ToolStripMenuItem();
            this.newTabMenuItem = new ToolStripMenuItem();
            this.openMenuItem = new ToolStripMenuItem();
            this.importPdfMenuItem = new ToolStripMenuItem();
            this.recentFilesMenuItem = new ToolStripMenuItem();
            this.exitMenuItem = new ToolStripMenuItem();
            this.editMenu = new ToolStripMenuItem();
            this.findMenuItem = new ToolStripMenuItem();
            this.cleanupMenuItem = new ToolStripMenuItem();
            this.toolsMenu = new ToolStripMenuItem();
            this.preferencesMenuItem = new ToolStripMenuItem();
            this.tabControl = new TabControl();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenu, this.editMenu, this.toolsMenu });
            this.menuStrip.Name = "menuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.newTabMenuItem, this.openMenuItem, this.importPdfMenuItem, this.recentFilesMenuItem, this.exitMenuItem });
            this.fileMenu.Name = "fileMenu";
            resources.ApplyResources(this.fileMenu, "fileMenu");
            this.fileMenu.DropDownOpening += new EventHandler(this.fileMenu_DropDownOpening);
            // 
            // newTabMenuItem
            // 
            this.newTabMenuItem.Name = "newTabMenuItem";
            resources.ApplyResources(this.newTabMenuItem, "newTabMenuItem");
            this.newTabMenuItem.Click += new EventHandler(this.newTabMenuItem_Click);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            resources.ApplyResources(this.openMenuItem, "openMenuItem");
            this.openMenuItem.Click += new EventHandler(this.openMenuItem_Click);
            // 
            // importPdfMenuItem
            // 
            this.importPdfMenuItem.Name = "importPdfMenuItem";
            resources.ApplyResources(this.importPdfMenuItem, "importPdfMenuItem");
            this.importPdfMenuItem.Click += new EventHandler(this.importPdfMenuItem_Click);
            // 
            // recentFilesMenuItem
            // 
            this.recentFilesMenuItem.Name = "recentFilesMenuItem";
            resources.ApplyResources(this.recentFilesMenuItem, "recentFilesMenuItem");
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            resources.ApplyResources(this.exitMenuItem, "exitMenuItem");
            this.exitMenuItem.Click += new EventHandler(this.exitMenuItem_Click);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new ToolStripItem[] { this.findMenuItem, this.cleanupMenuItem });
            this.editMenu.Name = "editMenu";
            resources.ApplyResources(this.editMenu, "editMenu");
            // 
            // findMenuItem
            // 
            this.findMenuItem.Name = "findMenuItem";
            resources.ApplyResources(this.findMenuItem, "findMenuItem");
            this.findMenuItem.Click += new EventHandler(this.findMenuItem_Click);
            // 
            // cleanupMenuItem
            // 
            this.cleanupMenuItem.Name = "cleanupMenuItem";
            resources.ApplyResources(this.cleanupMenuItem, "cleanupMenuItem");
            this.cleanupMenuItem.Click += new EventHandler(this.cleanupMenuItem_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new ToolStripItem[] { this.preferencesMenuItem });
            this.toolsMenu.Name = "toolsMenu";
            resources.ApplyResources(this.toolsMenu, "toolsMenu");
            // 
            // preferencesMenuItem
            // 
            this.preferencesMenuItem.Name = "preferencesMenuItem";
            resources.ApplyResources(this.preferencesMenuItem, "preferencesMenuItem");
            this.preferencesMenuItem.Click += new EventHandler(this.preferencesMenuItem_Click);
            // 
            // tabControl
            // 
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
