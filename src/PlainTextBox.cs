using System.Windows.Forms;

namespace NotepadEnhanced
{
    /// <summary>
    /// The editing box of each tab.
    /// </summary>
    public class PlainTextBox : RichTextBox
    {
        private bool _showSelectionMargin;

        public PlainTextBox()
        {
            // Find Next selects its match while the focus stays in the find panel.
            HideSelection = false;
        }

        /// <summary>
        /// Mono's RichTextBox drops this value and draws no margin, so the box keeps it and hands
        /// it on to the RichTextBox, which draws the margin where it can (.NET).
        /// </summary>
        public new bool ShowSelectionMargin
        {
            get { return _showSelectionMargin; }
            set { _showSelectionMargin = base.ShowSelectionMargin = value; }
        }

        /// <summary>
        /// Searches forward from the end of the selection and selects the match. With no further
        /// match the caret goes back to the start, so the next search begins at the top.
        /// </summary>
        public bool FindNext(string pattern, bool matchCase)
        {
            var start = SelectionStart + SelectionLength;
            var options = matchCase ? RichTextBoxFinds.MatchCase : RichTextBoxFinds.None;
            var index = start < TextLength ? Find(pattern, start, options) : -1;
            if (index < 0)
            {
                Select(0, 0);
                return false;
            }
            // Mono's Find returns the match without selecting it.
            Select(index, pattern.Length);
            ScrollToCaret();
            return true;
        }
    }
}
