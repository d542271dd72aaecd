/*
 * Per-user font choices for the ruby export, kept by ApplicationSettingsBase under each property's
 * name: a word font and size, and a kana font and size. Each accessor pair reads and writes the
 * indexer entry with the same name, so renaming a key means changing it in both the getter and the
 * setter.
 */
using System.Configuration;

namespace Lanrera.Reader.CE.Properties
{
    /// <summary>
    /// The Chinese-English reader's user settings: the fonts and sizes of the ruby export.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance, wrapped by Synchronized so that reads and writes from different
        /// threads are serialized.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("SimSun")]
        public string ExportAnkiRubyWordFont
        {
            get { return (string)this["ExportAnkiRubyWordFont"]; }
            set { this["ExportAnkiRubyWordFont"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("24")]
        public int ExportAnkiRubyWordFontSize
        {
            // The cast needs the stored value to be an int; the provider converts the default "24"
            // using the property's declared type.
            get { return (int)this["ExportAnkiRubyWordFontSize"]; }
            set { this["ExportAnkiRubyWordFontSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("SimSun")]
        public string ExportAnkiRubyKanaFont
        {
            get { return (string)this["ExportAnkiRubyKanaFont"]; }
            set { this["ExportAnkiRubyKanaFont"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("12")]
        public int ExportAnkiRubyKanaFontSize
        {
            get { return (int)this["ExportAnkiRubyKanaFontSize"]; }
            set { this["ExportAnkiRubyKanaFontSize"] = value; }
        }
    }
}
