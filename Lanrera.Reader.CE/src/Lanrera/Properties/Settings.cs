using System.Configuration;

namespace Lanrera.Properties
{
    /// <summary>
    /// The library's user settings: where the Chinese-English dictionary lives, and which settings
    /// version they were last upgraded to.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SettingsGuid
        {
            get { return (string)this["SettingsGuid"]; }
            set { this["SettingsGuid"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("CEDict.db")]
        public string CEPath
        {
            get { return (string)this["CEPath"]; }
            set { this["CEPath"] = value; }
        }
    }

    /// <summary>
    /// Values that identify this version of the settings; [0, 0] is its GUID.
    /// </summary>
    public static class SettingsDefaults
    {
        public static readonly object[,] Default = { { "6b0f3a52-2f8e-4c55-9d0e-1d7f0c3e8a41" } };
    }
}
