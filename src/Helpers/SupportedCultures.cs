using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NotepadEnhanced.Properties;

namespace NotepadEnhanced.Helpers
{
    /// <summary>
    /// The languages the program ships text for: English (the neutral resources) and German.
    /// </summary>
    public class SupportedCultures
    {
        readonly List<CultureInfo> _all = new List<CultureInfo> { new CultureInfo("en"), new CultureInfo("de") };

        public List<CultureInfo> All
        {
            get { return _all; }
        }

        /// <summary>
        /// The index in All of Settings.Default.Culture; 0 where it is not there.
        /// </summary>
        public int DefaultCultureIndex
        {
            get { return System.Math.Max(0, _all.FindIndex(c => c.Name == Settings.Default.Culture)); }
        }

        /// <summary>
        /// Each language's native name, in the order of All.
        /// </summary>
        public string[] ToStringArray()
        {
            return _all.Select(c => c.NativeName).ToArray();
        }
    }
}
