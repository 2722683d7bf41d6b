using System.Configuration;

namespace NotepadEnhanced.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's LocalFileSettingsProvider writes every setting that was not changed as an empty
        /// value, so after a restart those read back empty. Assigning each setting to itself marks
        /// it changed, and its real value is written.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
