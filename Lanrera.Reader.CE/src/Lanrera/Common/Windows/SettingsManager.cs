using System.Management;
using System.Security.Cryptography;

namespace Lanrera.Common.Windows
{
    /// <summary>
    /// Class that is used to access and manage all persistent settings.
    /// </summary>
    public static class SettingsManager
    {
    }
}
