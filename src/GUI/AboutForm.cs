using System.Diagnostics;

namespace NotepadEnhanced.GUI
{
    /// <summary>
    /// Holds the web link that PreferenceForm's logo button follows.
    /// </summary>
    public static class AboutForm
    {
        /// <summary>
        /// Opens the address in the desktop's browser.
        /// </summary>
        public static void GotoAdress(string address)
        {
            Process.Start(address);
        }
    }
}
