using System;
using System.Drawing;
using System.Windows.Forms;

namespace NotepadEnhanced.GUI
{
    /// <summary>
    /// A text box whose parent draws a highlighted frame around it while the mouse is over it.
    /// The frame is drawn by the parent, since changing BorderStyle re-creates the box's window
    /// under Mono and the new window loses the keyboard focus.
    /// </summary>
    public class HotTrackedTextBox : TextBox
    {
        private Control _framedParent;
        private bool _hot;

        private Rectangle Frame
        {
            get { return new Rectangle(Left - 1, Top - 1, Width + 1, Height + 1); }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (_framedParent != null)
            {
                _framedParent.Paint -= ParentPaint;
            }
            _framedParent = Parent;
            if (_framedParent != null)
            {
                _framedParent.Paint += ParentPaint;
            }
            base.OnParentChanged(e);
        }

        private void ParentPaint(object sender, PaintEventArgs e)
        {
            if (_hot)
            {
                e.Graphics.DrawRectangle(SystemPens.Highlight, Frame);
            }
        }

        private void SetHot(bool hot)
        {
            _hot = hot;
            if (Parent != null)
            {
                var strip = Frame;
                strip.Inflate(1, 1);
                Parent.Invalidate(strip);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            SetHot(true);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetHot(false);
            base.OnMouseLeave(e);
        }
    }
}
