using System;
using System.Drawing;
using System.Windows.Forms;

namespace NotepadEnhanced.GUI
{
    /// <summary>
    /// A button that shows MouseEnterImage while the mouse is over it and MouseLeaveImage otherwise.
    /// </summary>
    public class RolloverButton : Button
    {
        public Image MouseEnterImage { get; set; }

        public Image MouseLeaveImage { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            Image = MouseEnterImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Image = MouseLeaveImage;
            base.OnMouseLeave(e);
        }
    }
}
