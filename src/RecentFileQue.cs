using System.Collections.Specialized;
using NotepadEnhanced.Properties;

namespace NotepadEnhanced
{
    /// <summary>
    /// The recent-file list, kept in Settings.Default.RecentFiles, newest first.
    /// </summary>
    public static class RecentFileQue
    {
        public static StringCollection Files
        {
            get { return Settings.Default.RecentFiles; }
        }

        /// <summary>
        /// Gives the setting an empty list where it has none, as after Settings.Default.Reset().
        /// </summary>
        public static void Initialize()
        {
            if (Settings.Default.RecentFiles == null)
            {
                Settings.Default.RecentFiles = new StringCollection();
            }
        }

        /// <summary>
        /// Puts the path at the front, moving it there if it is already listed.
        /// </summary>
        public static void Add(string path)
        {
            Files.Remove(path);
            Files.Insert(0, path);
            LimitQue();
        }

        /// <summary>
        /// Drops the oldest entries past Settings.Default.QueSize.
        /// </summary>
        public static void LimitQue()
        {
            while (Files.Count > Settings.Default.QueSize)
            {
                Files.RemoveAt(Files.Count - 1);
            }
        }

        public static void ClearRecentList()
        {
            Files.Clear();
        }
    }
}
