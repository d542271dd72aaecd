using System;
using System.IO;

namespace Lanrera.Dict
{
    public static class UserDictManager
    {
        /// <summary>
        /// The folder of the user's dictionaries, created when missing.
        /// </summary>
        public static string GetUserAppPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Lanrera");
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
