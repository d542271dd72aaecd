using System.Diagnostics;

namespace Lanrera.Reader
{
    public static class Utility
    {
        /// <summary>
        /// Opens the folder in the desktop's file browser.
        /// </summary>
        public static void OpenDirectory(string path)
        {
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
    }
}
