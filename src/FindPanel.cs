using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using NotepadEnhanced.GUI;

namespace NotepadEnhanced
{
    /// The control that handles find next.
    public class FindPanel : SmallPanelBase
    {
        /// The main menu gradiant start color
        private Color _mainMenuStartColor = Color.FromKnownColor(KnownColor.ControlLightLight);

        /// The main menu gradiant end color
        private Color _mainMenuEndColor = Color.FromKnownColor(KnownColor.Control);

        /// References the main form.
        MainForm _frmMain;

        /// <summary>
        /// Instantiates a FindNextPanel
        /// </summary>
        /// <param name="frmMain">MainForm</param>
        public FindPanel(MainForm frmMain)
        {
            InitializeComponent();

            // Loading the saved value here does not write it back, because the setting is stored
            // from the Click event, which setting Checked in code does not raise.
            chkMatchCase.Checked = Properties.Settings.Default.IsFindMatchCase;
            _frmMain = frmMain;

            //ensure the default accept button is FindNext
            _frmMain.AcceptButton = btnFindNext;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~FindPanel()
        {
            // Clears the form's default button only if it is still this panel's button, so a
            // default set by other code stays in place.
            if (_frmMain.AcceptButton == btnFindNext)
                _frmMain.AcceptButton = null;
        }

        /// <summary>
        /// Renders the control
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Point p = chkMatchCase.Location;
            p = new Point(p.X + chkMatchCase.Width, 0);

            // The gradient runs diagonally from the checkbox's right edge at the top to the
            // panel's bottom-right corner; with the checkbox at X 100 and 80 wide, it starts at
            // (180, 0).
            var brsh = new LinearGradientBrush(p,
                (Point)this.Size,
                _mainMenuEndColor,
                _mainMenuStartColor
                );

            int x = chkMatchCase.Location.X + chkMatchCase.Width;
            int width = (this.Width - chkMatchCase.Location.X) + chkMatchCase.Width;
            e.Graphics.FillRectangle(brsh, x, 0, width, this.Height);
            brsh.Dispose();

            // Base painting comes after the fill so Paint handlers draw over the gradient.
            base.OnPaint(e);
        }

        /// <summary>
        /// Ensures that the default accept button is the FindNext button.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The form has a single accept button, so it is set again on each entry in case it was
            // changed since construction.
            _frmMain.AcceptButton = btnFindNext;
        }

        /// <summary>
        /// Invokes from MainForm and locates the next pattern.
        /// </summary>
        private void btnFindNext_Click(object sender, EventArgs e)
        {
            bool foundPattern = _frmMain.PtbActive.FindNext(txtPattern.Text, chkMatchCase.Checked);

            //if the pattern was found highlight txtPattern to show the search succeeded
            if (!foundPattern)
                txtPattern.BackColor = Color.FromKnownColor(KnownColor.Window);
            else
                txtPattern.BackColor = Properties.Settings.Default.SearchDoneColor;
        }

        /// <summary>
        /// <see cref="txtPattern_TextChanged"/>
        /// </summary>
        private void txtPattern_TextChanged(object sender, EventArgs e)
        {
            btnFindNext.Enabled = txtPattern.Text.Length > 0;
            
            //reset the search box since the text has changed.
            txtPattern.BackColor = Color.FromKnownColor(KnownColor.Window);
        }

        private void chkMatchCase_Click(object sender, EventArgs e)
        {
            // This only changes the in-memory setting; this method does not call Save.
            Properties.Settings.Default.IsFindMatchCase = chkMatchCase.Checked;
        }

        /// <summary>
        /// Gets a reference to txtPattern.
        /// </summary>
        public HotTrackedTextBox PatternBox
        {
            get { return txtPattern; }
        }

        #region Windows form designer generated code

        /// <summary>
        /// Disposes of resources the object is using.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        private HotTrackedTextBox txtPattern;

        /// <summary>
        /// This method is required by the Windows Forms Designer.
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindPanel));
            this.chkMatchCase = new System.Windows.Forms.CheckBox();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.txtPattern = new HotTrackedTextBox();
            this.SuspendLayout();
            // 
            // chkMatchCase
            // 
            resources.ApplyResources(this.chkMatchCase, "chkMatchCase");
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.UseVisualStyleBackColor = true;
            this.chkMatchCase.Click += new System.EventHandler(this.chkMatchCase_Click);
            // 
            // btnFindNext
            // 
            resources.ApplyResources(this.btnFindNext, "btnFindNext");
            this.btnFindNext.Image = global::NotepadEnhanced.Properties.Resources.Find;
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.UseVisualStyleBackColor = true;
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // txtPattern
            // 
            resources.ApplyResources(this.txtPattern, "txtPattern");
            this.txtPattern.Name = "txtPattern";
            this.txtPattern.TextChanged += new System.EventHandler(this.txtPattern_TextChanged);
            // 
            // FindPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.Controls.Add(this.txtPattern);
            this.Controls.Add(this.chkMatchCase);
            this.Controls.Add(this.btnFindNext);
            this.Name = "FindPanel";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.btnFindNext, 0);
            this.Controls.SetChildIndex(this.chkMatchCase, 0);
            this.Controls.SetChildIndex(this.txtPattern, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.CheckBox chkMatchCase;
        private System.Windows.Forms.Button btnFindNext;

        #endregion
    }
}
