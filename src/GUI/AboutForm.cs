using System;
using System.Diagnostics;

namespace NotepadEnhanced.GUI
{
    /// <summary>
    /// Holds the web link that PreferenceForm's logo button follows.
    /// </summary>
    public static class AboutForm
    {
        /// <summary>
        /// Opens the address in the desktop's browser. Mono's Process.Start(address) fails on Linux
        /// even where xdg-open is installed, so there the address is handed to xdg-open itself.
        /// </summary>
        public static void GotoAdress(string address)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", address);
            }
            else
            {
                Process.Start(address);
            }
        }
    }
}
