/*
 * Runs a dialog that pulls plain text out of a chosen PDF and cleans it up. Picking a file opens a
 * PdfReader and sets the page-range limits. Starting a parse checks the range and runs the
 * BackgroundWorker, which calls BuildStringFromPDF and then PerformSelectedCleanups. The reader,
 * _totalPagesToProcess and _pdfText are shared between the UI handlers and the worker. On success
 * the dialog result becomes OK, and the caller reads PDFText and PdfSafeFileName.
 */
using System;
using System.Windows.Forms;

using System.IO;

using System.Text;
using System.Text.RegularExpressions;

using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;
using iTextSharp.text.exceptions;

using NotepadEnhanced.Helpers;

namespace NotepadEnhanced.GUI {
    public class PDFParsingForm : Form {
        private System.ComponentModel.IContainer components;

        private Button btnPick;
        private Button btnBeginParsing;
        private GroupBox groupOptions;
        private Label lblTo;
        private NumericUpDown nudToPage;
        private NumericUpDown nudFromPage;
        private RadioButton radioRange;
        private RadioButton radioAllPages;
        private ProgressBar progressBar;
        private GroupBox groupCleanup;
        private GroupBox groupNewlineRemove;
        private RadioButton radioDeduceDouble;
        private RadioButton radioDeduceSingle;
        private RadioButton radioRemoveNone;
        private CheckBox chkRemoveExtended;
        private CheckBox chkRemoveTabbing;
        private CheckBox chkParsingErrors;
        private CheckBox chkCapitalize;
        private CheckBox chkRemoveSpaces;
        private RadioButton radioRemoveAll;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private ToolTip toolTip;

        /// <summary>
        /// Opened in btnPick_Click, where any earlier reader is closed first. BuildStringFromPDF
        /// closes it after extraction, and OnClosed closes it only while no worker is running.
        /// </summary>
        private PdfReader _pdfReader;
        /// <summary>
        /// Set in backgroundWorker_DoWork before extraction starts; BuildStringFromPDF divides by
        /// it to get the progress percentage.
        /// </summary>
        private int _totalPagesToProcess;

        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts with All pages, Remove none and the parsing-errors cleanup selected, and wires
        /// the worker to report progress and raise completion events.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDFParsingForm));
            this.btnPick = new System.Windows.Forms.Button();
            this.btnBeginParsing = new System.Windows.Forms.Button();
            this.groupOptions = new System.Windows.Forms.GroupBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.nudToPage = new System.Windows.Forms.NumericUpDown();
            this.nudFromPage = new System.Windows.Forms.NumericUpDown();
            this.radioRange = new System.Windows.Forms.RadioButton();
            this.radioAllPages = new System.Windows.Forms.RadioButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupCleanup = new System.Windows.Forms.GroupBox();
            this.groupNewlineRemove = new System.Windows.Forms.GroupBox();
            this.radioDeduceDouble = new System.Windows.Forms.RadioButton();
            this.radioRemoveAll = new System.Windows.Forms.RadioButton();
            this.radioDeduceSingle = new System.Windows.Forms.RadioButton();
            this.radioRemoveNone = new System.Windows.Forms.RadioButton();
            this.chkRemoveExtended = new System.Windows.Forms.CheckBox();
            this.chkRemoveTabbing = new System.Windows.Forms.CheckBox();
            this.chkParsingErrors = new System.Windows.Forms.CheckBox();
            this.chkCapitalize = new System.Windows.Forms.CheckBox();
            this.chkRemoveSpaces = new System.Windows.Forms.CheckBox();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromPage)).BeginInit();
            this.groupCleanup.SuspendLayout();
            this.groupNewlineRemove.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPick
            // 
            resources.ApplyResources(this.btnPick, "btnPick");
            this.btnPick.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.btnPick.Name = "btnPick";
            this.btnPick.UseVisualStyleBackColor = true;
            this.btnPick.Click += new System.EventHandler(this.btnPick_Click);
            // 
            // btnBeginParsing
            // 
            resources.ApplyResources(this.btnBeginParsing, "btnBeginParsing");
            this.btnBeginParsing.Name = "btnBeginParsing";
            this.btnBeginParsing.UseVisualStyleBackColor = true;
            this.btnBeginParsing.Click += new System.EventHandler(this.btnBeginParsing_Click);
            // 
            // groupOptions
            // 
            resources.ApplyResources(this.groupOptions, "groupOptions");
            this.groupOptions.Controls.Add(this.lblTo);
            this.groupOptions.Controls.Add(this.nudToPage);
            this.groupOptions.Controls.Add(this.nudFromPage);
            this.groupOptions.Controls.Add(this.radioRange);
            this.groupOptions.Controls.Add(this.radioAllPages);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.TabStop = false;
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // nudToPage
            // 
            resources.ApplyResources(this.nudToPage, "nudToPage");
            this.nudToPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudToPage.Name = "nudToPage";
            this.nudToPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudFromPage
            // 
            resources.ApplyResources(this.nudFromPage, "nudFromPage");
            this.nudFromPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFromPage.Name = "nudFromPage";
            this.nudFromPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // radioRange
            // 
            resources.ApplyResources(this.radioRange, "radioRange");
            this.radioRange.Name = "radioRange";
            this.radioRange.UseVisualStyleBackColor = true;
            this.radioRange.CheckedChanged += new System.EventHandler(this.radioRange_CheckedChanged);
            // 
            // radioAllPages
            // 
            resources.ApplyResources(this.radioAllPages, "radioAllPages");
            this.radioAllPages.Checked = true;
            this.radioAllPages.Name = "radioAllPages";
            this.radioAllPages.TabStop = true;
            this.radioAllPages.UseVisualStyleBackColor = true;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // groupCleanup
            // 
            resources.ApplyResources(this.groupCleanup, "groupCleanup");
            this.groupCleanup.Controls.Add(this.groupNewlineRemove);
            this.groupCleanup.Controls.Add(this.chkRemoveExtended);
            this.groupCleanup.Controls.Add(this.chkRemoveTabbing);
            this.groupCleanup.Controls.Add(this.chkParsingErrors);
            this.groupCleanup.Controls.Add(this.chkCapitalize);
            this.groupCleanup.Controls.Add(this.chkRemoveSpaces);
            this.groupCleanup.Name = "groupCleanup";
            this.groupCleanup.TabStop = false;
            // 
            // groupNewlineRemove
            // 
            resources.ApplyResources(this.groupNewlineRemove, "groupNewlineRemove");
            this.groupNewlineRemove.Controls.Add(this.radioDeduceDouble);
            this.groupNewlineRemove.Controls.Add(this.radioRemoveAll);
            this.groupNewlineRemove.Controls.Add(this.radioDeduceSingle);
            this.groupNewlineRemove.Controls.Add(this.radioRemoveNone);
            this.groupNewlineRemove.Name = "groupNewlineRemove";
            this.groupNewlineRemove.TabStop = false;
            this.groupNewlineRemove.UseCompatibleTextRendering = true;
            // 
            // radioDeduceDouble
            // 
            resources.ApplyResources(this.radioDeduceDouble, "radioDeduceDouble");
            this.radioDeduceDouble.Name = "radioDeduceDouble";
            this.radioDeduceDouble.UseVisualStyleBackColor = true;
            // 
            // radioRemoveAll
            // 
            resources.ApplyResources(this.radioRemoveAll, "radioRemoveAll");
            this.radioRemoveAll.Name = "radioRemoveAll";
            this.radioRemoveAll.UseVisualStyleBackColor = true;
            // 
            // radioDeduceSingle
            // 
            resources.ApplyResources(this.radioDeduceSingle, "radioDeduceSingle");
            this.radioDeduceSingle.Name = "radioDeduceSingle";
            this.radioDeduceSingle.UseVisualStyleBackColor = true;
            // 
            // radioRemoveNone
            // 
            resources.ApplyResources(this.radioRemoveNone, "radioRemoveNone");
            this.radioRemoveNone.Checked = true;
            this.radioRemoveNone.Name = "radioRemoveNone";
            this.radioRemoveNone.TabStop = true;
            this.radioRemoveNone.UseVisualStyleBackColor = true;
            // 
            // chkRemoveExtended
            // 
            resources.ApplyResources(this.chkRemoveExtended, "chkRemoveExtended");
            this.chkRemoveExtended.Name = "chkRemoveExtended";
            this.chkRemoveExtended.UseVisualStyleBackColor = true;
            // 
            // chkRemoveTabbing
            // 
            resources.ApplyResources(this.chkRemoveTabbing, "chkRemoveTabbing");
            this.chkRemoveTabbing.Name = "chkRemoveTabbing";
            this.chkRemoveTabbing.UseVisualStyleBackColor = true;
            // 
            // chkParsingErrors
            // 
            resources.ApplyResources(this.chkParsingErrors, "chkParsingErrors");
            this.chkParsingErrors.Checked = true;
            this.chkParsingErrors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkParsingErrors.Name = "chkParsingErrors";
            this.toolTip.SetToolTip(this.chkParsingErrors, resources.GetString("chkParsingErrors.ToolTip"));
            this.chkParsingErrors.UseVisualStyleBackColor = true;
            // 
            // chkCapitalize
            // 
            resources.ApplyResources(this.chkCapitalize, "chkCapitalize");
            this.chkCapitalize.Name = "chkCapitalize";
            this.chkCapitalize.UseVisualStyleBackColor = true;
            // 
            // chkRemoveSpaces
            // 
            resources.ApplyResources(this.chkRemoveSpaces, "chkRemoveSpaces");
            this.chkRemoveSpaces.Name = "chkRemoveSpaces";
            this.chkRemoveSpaces.UseVisualStyleBackColor = true;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.LightSteelBlue;
            // 
            // PDFParsingForm
            // 
            this.AcceptButton = this.btnBeginParsing;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupCleanup);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.groupOptions);
            this.Controls.Add(this.btnBeginParsing);
            this.Controls.Add(this.btnPick);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PDFParsingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromPage)).EndInit();
            this.groupCleanup.ResumeLayout(false);
            this.groupCleanup.PerformLayout();
            this.groupNewlineRemove.ResumeLayout(false);
            this.groupNewlineRemove.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the raw extracted text first, then the cleaned text; it stays empty until a parse
        /// finishes.
        /// </summary>
        private string _pdfText = String.Empty;
        private string _pdfFileName = String.Empty;

        public PDFParsingForm() {
            InitializeComponent();
            // Set after InitializeComponent so that this text replaces the button text loaded from
            // resources.
            btnPick.Text = Strings.SelectPDF;
        }

        private void btnPick_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Strings.PDFFilter;
            if (ofd.ShowDialog() == DialogResult.OK) {
                _pdfFileName = ofd.FileName;
                try {
                    if (_pdfReader != null)
                        _pdfReader.Close();
                    _pdfReader = new PdfReader(_pdfFileName);
                    _pdfReader.RemoveAnnotations();
                    _pdfReader.RemoveFields();
                    _pdfReader.RemoveUsageRights();
                    _pdfReader.RemoveUnusedObjects();
                }
                catch (InvalidPdfException) {
                    // An invalid PDF shows a fixed message and any other failure shows its own
                    // message; both disable parsing until a valid file is picked.
                    ResetGUI();
                    MsgBox.Show(Strings.InvalidPDF);
                    return;
                }
                catch (Exception ex) {
                    ResetGUI();
                    MsgBox.Show(ex.Message);
                    return;
                }

                // Both spinners are capped at the page count and To defaults to the last page, so
                // a 12-page file gives From 1, To 12.
                nudToPage.Maximum = _pdfReader.NumberOfPages;
                nudFromPage.Maximum = _pdfReader.NumberOfPages;
                nudToPage.Value = _pdfReader.NumberOfPages;

                groupOptions.Enabled = true;
                btnPick.Text = _pdfFileName;
                btnBeginParsing.Enabled = true;
            }
        }

        private void ResetGUI() {
            groupOptions.Enabled = false;
            btnBeginParsing.Enabled = false;
            btnPick.Text = Strings.SelectPDF;
        }

        public string PDFText {
            get { return (_pdfText); }
        }

        private void btnBeginParsing_Click(object sender, EventArgs e) {
            // The range is checked only in Range mode, so From 5 and To 3 is refused before the
            // worker starts.
            if (radioRange.Checked && nudFromPage.Value > nudToPage.Value) {
                MsgBox.Show(Strings.InvalidPageRange);
                return;
            }
            this.btnBeginParsing.Enabled = false;
            this.progressBar.Visible = true;

            groupOptions.Enabled = false;

            this.backgroundWorker.RunWorkerAsync();
        }

        private void PerformSelectedCleanups() {
            // Reporting -1 switches the bar to marquee, because the cleanups give no step count.
            backgroundWorker.ReportProgress(-1);

            #region "Cleanups"
            if (chkRemoveSpaces.Checked)
                _pdfText = Regex.Replace(_pdfText, " +", " ");

            // Only runs of two or more tabs shrink to one tab; a single tab stays.
            if (chkRemoveTabbing.Checked)
                _pdfText = Regex.Replace(_pdfText, @"\t\t+", "\t");

            if (chkRemoveExtended.Checked) {
                // After a removal, i-- makes the loop check the same index again, which now holds
                // the next character; "aéb" becomes "ab".
                for (int i = 0; i < _pdfText.Length; i++) {
                    if (_pdfText[i] > 127)
                        _pdfText = _pdfText.Remove(i--, 1);
                }
            }

            if (chkParsingErrors.Checked) {
                // Every occurrence of the single character built from this code point is removed
                // before chapter fixes run.
                string toReplace = Char.ConvertFromUtf32(10148);
                _pdfText = _pdfText.Replace(toReplace, String.Empty);
                _pdfText = StringOps.FixChapterInstances(_pdfText);
            }

            if (chkCapitalize.Checked) {
                _pdfText = StringOps.CapitalizeFirstLetterInSentences(_pdfText);
            }

            // The newline options are exclusive radios and each returns early; Remove none changes
            // nothing.
            if (radioDeduceSingle.Checked) {
                _pdfText = Regex.Replace(_pdfText, @"\n\n+", "\n");
                return;
            }

            if (radioDeduceDouble.Checked) {
                _pdfText = Regex.Replace(_pdfText, @"\n\n\n+", "\n\n");
                return;
            }

            // Each \r and each \n becomes its own space, so "\r\n" turns into two spaces.
            if (radioRemoveAll.Checked) {
                _pdfText = _pdfText.Replace("\n", " ");
                _pdfText = _pdfText.Replace("\r", " ");
                return;
            }
            #endregion
        }

        /// <summary>
        /// Pages are 1-based and both ends are inclusive.
        /// </summary>
        private void BuildStringFromPDF(int fromPage, int toPage) {
            StringBuilder strBuild = new StringBuilder();

            int page;
            for (page = fromPage; page <= toPage; page++) {
                strBuild.Append(PdfTextExtractor.GetTextFromPage(_pdfReader, page));
                // The percentage is rounded half up, so pages 3 to 6 (total 4) give 50 after page
                // 4 and 100 after page 6; the clamp keeps it at or below 100.
                int percentage = (int)(((double)(page - fromPage + 1) / (double)_totalPagesToProcess * 100) + 0.5);
                if (percentage > 100)
                    percentage = 100;
                backgroundWorker.ReportProgress(percentage);
            }
            // Once closed, the reader cannot be used for another parse; the file must be picked
            // again.
            _pdfReader.Close();

            _pdfText = strBuild.ToString();

            // Round-tripping through UTF-8 bytes leaves the text as it was, except that any
            // unpaired surrogate becomes the encoder's replacement character.
            byte[] tempString = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.UTF8, System.Text.Encoding.UTF8.GetBytes(this._pdfText));
            _pdfText = System.Text.Encoding.UTF8.GetString(tempString);

        }

        private void radioRange_CheckedChanged(object sender, EventArgs e) {
            nudToPage.Enabled = nudFromPage.Enabled = radioRange.Checked;
            lblTo.Enabled = radioRange.Checked;
        }

        protected override void OnClosed(EventArgs e) {
            base.OnClosed(e);
            // A running worker still reads the pages; it closes the reader itself when done.
            if (_pdfReader != null && !backgroundWorker.IsBusy)
                _pdfReader.Close();
        }

        /// <summary>
        /// Returns the file name without its directory, or an empty string before any file is
        /// picked.
        /// </summary>
        public String PdfSafeFileName {
            get {
                return System.IO.Path.GetFileName(_pdfFileName);
            }
        }

        /// <summary>
        /// Runs on the worker thread, and any exception thrown here arrives as e.Error in the
        /// completion handler. A range of 3 to 7 counts as 5 pages.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            if (radioAllPages.Checked) {
                _totalPagesToProcess = _pdfReader.NumberOfPages;
                BuildStringFromPDF(1, _pdfReader.NumberOfPages);
            }
            else {
                _totalPagesToProcess = (int)nudToPage.Value - (int)nudFromPage.Value + 1;
                BuildStringFromPDF((int)nudFromPage.Value, (int)nudToPage.Value);
            }
            PerformSelectedCleanups();
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                this.progressBar.Visible = false;
                ResetGUI();
                MsgBox.Show(e.Error.Message);
                return;
            }

            // Setting DialogResult closes a form shown with ShowDialog and hands back OK.
            this.DialogResult = DialogResult.OK;
            this.progressBar.Visible = false;
        }

        /// <summary>
        /// -1 from PerformSelectedCleanups selects marquee style; any other value comes from
        /// BuildStringFromPDF and lies between 0 and 100.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            if (e.ProgressPercentage.Equals(-1))
                progressBar.Style = ProgressBarStyle.Marquee;
            else
                progressBar.Value = e.ProgressPercentage;
        }
    }
}
