/*
 * Shows message boxes captioned with the product name, using the given icon and buttons.
 */
using System.Windows.Forms;

namespace NotepadEnhanced.Helpers
{
    /// <summary>
    /// Message boxes captioned with the program's name.
    /// </summary>
    public static class MsgBox
    {
        public static DialogResult Show(string text)
        {
            // No icon and a single OK button.
            return Show(text, MessageBoxIcon.None, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string text, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, Application.ProductName, buttons, icon);
        }
    }
}
