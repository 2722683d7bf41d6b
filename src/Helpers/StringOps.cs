using System.Globalization;
using System.Text.RegularExpressions;

namespace NotepadEnhanced.Helpers
{
    /// <summary>
    /// Text cleanups on plain strings.
    /// </summary>
    public static class StringOps
    {
        /// <summary>
        /// The string form of CleanupWizardForm.CapitalizeFirstLetterInSentences: the same pattern
        /// capitalizes each sentence's leading character, then the text's first letter.
        /// </summary>
        public static string CapitalizeFirstLetterInSentences(string text)
        {
            var regex = new Regex(@"(\S(?<First_Letter>\w?).+?[.!?])(?=\s+|$)", RegexOptions.Multiline);
            var chars = text.ToCharArray();
            foreach (Match m in regex.Matches(text))
            {
                var index = m.Groups["First_Letter"].Index - 1;
                chars[index] = char.ToUpper(chars[index], CultureInfo.CurrentCulture);
            }
            return new string(chars).CapitalizeFirstLetter();
        }

        /// <summary>
        /// Joins a "chapter" that PDF extraction spread over spaces ("C HAPTER", "C h a p t e r")
        /// back into one word, keeping each letter's case.
        /// </summary>
        public static string FixChapterInstances(string text)
        {
            return Regex.Replace(text, @"\bc *h *a *p *t *e *r\b", m => m.Value.Replace(" ", string.Empty),
                RegexOptions.IgnoreCase);
        }
    }
}
