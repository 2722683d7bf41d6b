using System.Drawing;
using System.Globalization;

namespace NotepadEnhanced.Helpers
{
    /// <summary>
    /// Extension methods the dialogs use on strings, fonts and colours.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// The text with its first letter upper-cased; anything before that letter stays as it is.
        /// </summary>
        public static string CapitalizeFirstLetter(this string text)
        {
            for (var i = 0; i < text.Length; i++)
            {
                if (char.IsLetter(text[i]))
                {
                    return text.Substring(0, i) + char.ToUpper(text[i], CultureInfo.CurrentCulture) + text.Substring(i + 1);
                }
            }
            return text;
        }

        /// <summary>
        /// The font's name and point size for a label, such as "Courier New, 10pt".
        /// </summary>
        public static string GetBasicInfo(this Font font)
        {
            return font.Name + ", " + font.SizeInPoints + "pt";
        }

        /// <summary>
        /// The colour as ColorDialog.CustomColors takes it (a Win32 COLORREF).
        /// </summary>
        public static int ToRgb(this Color color)
        {
            return ColorTranslator.ToWin32(color);
        }
    }
}
