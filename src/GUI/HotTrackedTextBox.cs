using System;
using System.Windows.Forms;

namespace NotepadEnhanced.GUI
{
    /// <summary>
    /// A text box whose border is highlighted while the mouse is over it.
    /// </summary>
    public class HotTrackedTextBox : TextBox
    {
        protected override void OnMouseEnter(EventArgs e)
        {
            BorderStyle = BorderStyle.FixedSingle;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            BorderStyle = BorderStyle.Fixed3D;
            base.OnMouseLeave(e);
        }
    }
}
