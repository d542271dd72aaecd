using System.IO;

namespace Lanrera.Common.Windows.GlobalContacts
{
    /// <summary>
    /// Locations the in-app update works in.
    /// </summary>
    public static class Windows
    {
        public static string TempPath { get; } = Path.GetTempPath();

        public static string UpdateSetupPath { get; } = Path.Combine(TempPath, "InAppUpdate", "Update.msi");
    }
}
