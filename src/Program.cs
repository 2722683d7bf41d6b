using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using NotepadEnhanced.Properties;

namespace NotepadEnhanced
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // PreferenceForm stores the language here; it takes effect at the next start.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Culture);
            RecentFileQue.Initialize();
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
