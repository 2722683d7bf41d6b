using System.Windows.Forms;

namespace NotepadEnhanced
{
    /// <summary>
    /// A panel docked at the bottom of its window, with a small close button at its right edge
    /// that hides it.
    /// </summary>
    public class SmallPanelBase : UserControl
    {
        public SmallPanelBase()
        {
            Dock = DockStyle.Bottom;
            var btnClose = new Button
            {
                Text = "x",
                FlatStyle = FlatStyle.Flat,
                Width = 24,
                Dock = DockStyle.Right,
                TabStop = false
            };
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.Click += (sender, e) => Hide();
            Controls.Add(btnClose);
        }
    }
}
