using System;
using System.Text.RegularExpressions;

namespace NotepadEnhanced.Helpers
{
    /// <summary>
    /// Expands shortened words ("can't" becomes "cannot") in a box's text.
    /// </summary>
    public class WordExpander
    {
        readonly PlainTextBox _box;

        public WordExpander(PlainTextBox box)
        {
            _box = box;
        }

        /// <summary>
        /// Replaces every whole-word contraction in the table, one "contraction=expansion" pair a
        /// line, in any case; a capitalized contraction gets a capitalized expansion.
        /// </summary>
        public void Expand(string table)
        {
            var text = _box.Text;
            foreach (var line in table.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = line.Split(new[] { '=' }, 2);
                text = Regex.Replace(text, @"\b" + Regex.Escape(pair[0]) + @"\b",
                    m => char.IsUpper(m.Value[0]) ? pair[1].CapitalizeFirstLetter() : pair[1],
                    RegexOptions.IgnoreCase);
            }
            _box.Text = text;
        }
    }
}
