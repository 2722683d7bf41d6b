/*
 * A cleanup dialog that rewrites the text of the PlainTextBox passed to its constructor when OK is
 * clicked. Each ticked checkbox runs one step, in a fixed order: collapse spaces, collapse tabs,
 * drop characters above 127, capitalize sentence starts, expand contractions. Each step reads the
 * text the previous step left. After them, at most one line-spacing option from the radio group is
 * applied.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NotepadEnhanced.Helpers;
using NotepadEnhanced.Properties;

namespace NotepadEnhanced
{
    public class CleanupWizardForm : Form
    {
        /// <summary>
        /// The box every step reads from and writes back to, through its Text or Lines property.
        /// </summary>
        PlainTextBox _activePTB;
        /// <summary>
        /// Multiline only changes ^ and $, so of these patterns it affects only the sentence regex,
        /// whose $ then also matches before each '\n'.
        /// </summary>
        readonly RegexOptions _options = RegexOptions.Multiline;

        IContainer components;
        Button btnOk;
        CheckBox chkRemoveSpaces;
        CheckBox chkCapitalize;
        CheckBox chkExpand;
        CheckBox chkRemoveTabbing;
        CheckBox chkRemoveExtended;
        GroupBox groupBox1;
        RadioButton radioRemoveEmpty;
        RadioButton radioRemoveNone;
        Button btnCancel;
        RadioButton radioDeduceSingle;
        ToolTip toolTip;
        RadioButton radioRemoveAll;
        RadioButton radioDeduceDouble;
        
        public CleanupWizardForm(PlainTextBox activePTB)
        {
            InitializeComponent();
            
            // Check and see if the FadeInWindows property is set.  If it's false do nothing else.
            if (Settings.Default.FadeInWindows)
            {
                var fade = new FadeIn(this);
                fade.Start();
            }
            
            _activePTB = activePTB;
        }

        void btnPerform_Click(object sender, EventArgs e)
        {
            // Matches runs of two or more spaces, so "a   b" becomes "a b" and single spaces stay
            // as they are.
            var r1 = new Regex("  +", _options);
            var r2 = new Regex(@"\t\t+", _options);
            
            // Should we remove more than one space?
            if (chkRemoveSpaces.Checked)
            {
                _activePTB.Text = r1.Replace(_activePTB.Text, " ");
            }

            // Should we remove additional tabs?
            if (chkRemoveTabbing.Checked)
            {
                _activePTB.Text = r2.Replace(_activePTB.Text, "\t");
            }

            // Should we remove any extended ASCII characters?
            if (chkRemoveExtended.Checked)
            {
                // After a removal, i is decremented so the character that shifted into position i
                // is checked too. For example, "aé€b" loses é at index 1, then € moves to index 1
                // and is removed as well.
                for (var i = 0; i < _activePTB.Text.Length; i++)
                {
                    if (_activePTB.Text[i] > 127)
                    {
                        _activePTB.Text = _activePTB.Text.Remove(i, 1);
                        i--;
                    }
                }
            }

            // Should we capitalize the first letter in each sentence?
            if (chkCapitalize.Checked)
            {
                CapitalizeFirstLetterInSentences();
            }
            
            // Should we look for and expand any shortened words (ex. "can't" -> "cannot")?
            if (chkExpand.Checked)
            {
                var expander = new WordExpander(_activePTB);
                expander.Expand(Resources.ContractionsTable);
            }

            // Should we remove any empty lines?
            if (radioRemoveEmpty.Checked)
            {
                var lines = new System.Collections.Generic.List<string>();
                
                foreach (var line in _activePTB.Lines)
                {
                    // Lines holding only spaces or tabs are not empty, so they are kept.
                    if (!string.IsNullOrEmpty(line))
                    {
                        lines.Add(line);
                    }
                }
                
                _activePTB.Lines = lines.ToArray();
            }
            
            // Should convert all paragraph spacing to single?
            else if (radioDeduceSingle.Checked)
            {
                // Only '\n' characters directly adjacent collapse, so "a\n\n\nb" becomes "a\nb".
                _activePTB.Text = Regex.Replace(_activePTB.Text, "\n\n+", "\n", RegexOptions.Multiline);
            }

            // Should convert all paragraph spacing to double?
            else if (radioDeduceDouble.Checked)
            {
                // Runs of three or more collapse to two, so "a\n\n\n\nb" becomes "a\n\nb", while
                // existing double spacing is left alone.
                _activePTB.Text = Regex.Replace(_activePTB.Text, "\n\n\n+", "\n\n", RegexOptions.Multiline);
            }

            // Should we remove all line breaks and compress all text together?
            else if (radioRemoveAll.Checked)
            {
                // Only '\n' is replaced, so any '\r' characters remain in the text.
                _activePTB.Text = _activePTB.Text.Replace("\n", " ");
            }
        }
        
        void CapitalizeFirstLetterInSentences()
        {
            // A sentence starts at a non-space character, optionally followed by a word character, and
            // ends at '.', '!' or '?' followed by whitespace or line end.
            var regex = new Regex(@"(\S(?<First_Letter>\w?).+?[.!?])(?=\s+|$)", _options);
            // Matches are collected from the text before any edit. Each edit removes one character
            // and inserts its uppercase form at the same index, so later indices stay aligned when
            // that form is one character long.
            var matches = regex.Matches(_activePTB.Text);
            foreach (Match m in matches)
            {
                // The pattern puts one non-space character before First_Letter (which may be empty), so
                // the match starts one position earlier and that leading character is the one capitalized.
                var index = m.Groups["First_Letter"].Index - 1;
                var c = _activePTB.Text[index];
                _activePTB.Text = _activePTB.Text.Remove(index, 1);
                var upper = c.ToString().ToUpper(System.Globalization.CultureInfo.CurrentCulture);
                _activePTB.Text = _activePTB.Text.Insert(index, upper);
            }

            _activePTB.Text = _activePTB.Text.CapitalizeFirstLetter();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// radioRemoveNone starts checked, and no branch in btnPerform_Click tests it, so line
        /// spacing is unchanged unless the user picks another option.
        /// </summary>
        void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(CleanupWizardForm));
            btnOk = new Button();
            chkRemoveSpaces = new CheckBox();
            chkCapitalize = new CheckBox();
            chkExpand = new CheckBox();
            chkRemoveTabbing = new CheckBox();
            chkRemoveExtended = new CheckBox();
            groupBox1 = new GroupBox();
            radioDeduceDouble = new RadioButton();
            radioRemoveAll = new RadioButton();
            radioDeduceSingle = new RadioButton();
            radioRemoveEmpty = new RadioButton();
            radioRemoveNone = new RadioButton();
            btnCancel = new Button();
            toolTip = new ToolTip(components);
            groupBox1.SuspendLayout();
            SuspendLayout();

            // btnOk
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Name = "btnOk";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnPerform_Click;

            // chkRemoveSpaces
            resources.ApplyResources(chkRemoveSpaces, "chkRemoveSpaces");
            chkRemoveSpaces.Name = "chkRemoveSpaces";
            chkRemoveSpaces.UseVisualStyleBackColor = true;

            // chkCapitalize
            resources.ApplyResources(chkCapitalize, "chkCapitalize");
            chkCapitalize.Name = "chkCapitalize";
            chkCapitalize.UseVisualStyleBackColor = true;

            // chkExpand
            resources.ApplyResources(chkExpand, "chkExpand");
            chkExpand.Name = "chkExpand";
            chkExpand.UseVisualStyleBackColor = true;

            // chkRemoveTabbing
            resources.ApplyResources(chkRemoveTabbing, "chkRemoveTabbing");
            chkRemoveTabbing.Name = "chkRemoveTabbing";
            chkRemoveTabbing.UseVisualStyleBackColor = true;

            // chkRemoveExtended
            resources.ApplyResources(chkRemoveExtended, "chkRemoveExtended");
            chkRemoveExtended.Name = "chkRemoveExtended";
            chkRemoveExtended.UseVisualStyleBackColor = true;

            // groupBox1
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(radioDeduceDouble);
            groupBox1.Controls.Add(radioRemoveAll);
            groupBox1.Controls.Add(radioDeduceSingle);
            groupBox1.Controls.Add(radioRemoveEmpty);
            groupBox1.Controls.Add(radioRemoveNone);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            toolTip.SetToolTip(groupBox1, resources.GetString("groupBox1.ToolTip"));
            groupBox1.UseCompatibleTextRendering = true;

            // radioDeduceDouble
            resources.ApplyResources(radioDeduceDouble, "radioDeduceDouble");
            radioDeduceDouble.Name = "radioDeduceDouble";
            radioDeduceDouble.UseVisualStyleBackColor = true;

            // radioRemoveAll
            resources.ApplyResources(radioRemoveAll, "radioRemoveAll");
            radioRemoveAll.Name = "radioRemoveAll";
            radioRemoveAll.UseVisualStyleBackColor = true;

            // radioDeduceSingle
            resources.ApplyResources(radioDeduceSingle, "radioDeduceSingle");
            radioDeduceSingle.Name = "radioDeduceSingle";
            radioDeduceSingle.UseVisualStyleBackColor = true;

            // radioRemoveEmpty
            resources.ApplyResources(radioRemoveEmpty, "radioRemoveEmpty");
            radioRemoveEmpty.Name = "radioRemoveEmpty";
            radioRemoveEmpty.UseVisualStyleBackColor = true;

            // radioRemoveNone
            resources.ApplyResources(radioRemoveNone, "radioRemoveNone");
            radioRemoveNone.Checked = true;
            radioRemoveNone.Name = "radioRemoveNone";
            radioRemoveNone.TabStop = true;
            radioRemoveNone.UseVisualStyleBackColor = true;

            // btnCancel
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;

            // CleanupWizardForm
            AcceptButton = btnOk;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(btnCancel);
            Controls.Add(groupBox1);
            Controls.Add(chkRemoveExtended);
            Controls.Add(chkRemoveTabbing);
            Controls.Add(chkExpand);
            Controls.Add(chkCapitalize);
            Controls.Add(chkRemoveSpaces);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "CleanupWizardForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
