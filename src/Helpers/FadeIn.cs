using System;
using System.Windows.Forms;

namespace NotepadEnhanced.Helpers
{
    /// <summary>
    /// Fades a form in: it starts transparent and, once shown, turns opaque in small steps.
    /// </summary>
    public class FadeIn
    {
        readonly Form _form;
        Timer _timer;

        public FadeIn(Form form)
        {
            _form = form;
        }

        public void Start()
        {
            _form.Opacity = 0;
            _form.Shown += (sender, e) =>
            {
                _timer = new Timer { Interval = 20 };
                _timer.Tick += timer_Tick;
                _timer.Start();
            };
        }

        void timer_Tick(object sender, EventArgs e)
        {
            _form.Opacity = Math.Min(1, _form.Opacity + 0.1);
            if (_form.Opacity >= 1)
            {
                _timer.Stop();
                _timer.Dispose();
            }
        }
    }
}
