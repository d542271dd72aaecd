/*
 * Finds the application's entry under the machine's Uninstall registry key and, when that entry
 * has an UpdateStartPath value, forms an updater file name from the project title. Update runs
 * that updater on a worker thread, waits for it, and on exit code 0 opens the update MSI in the
 * temp folder. UpdateSetup installs a setup package with msiexec and throws on a non-zero exit
 * code.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Lanrera.Common.Windows.GlobalContacts;
using Microsoft.Win32;
using System.Diagnostics;
using System.ServiceModel.Configuration;


namespace Lanrera.Common.Windows
{
    public class IAUpdateService
    {
        /// <summary>
        /// Static, so each new instance reopens it and replaces the key held for all instances.
        /// </summary>
        protected static RegistryKey _uninstallKey;
        protected RegistryKey _projectKey;
        protected string _path;
        protected Process _proc;
        protected bool isUpdating = false;
        protected bool isUpdateSetuping = false;

        public IAUpdateService(string projectTitle)
        {
            _uninstallKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", false);
            _projectKey = _uninstallKey.OpenSubKey(projectTitle);
            if (_projectKey != null)
            {
                // The entry is kept only if it has UpdateStartPath. A title of "Reader" gives
                // "ReaderUpdater.exe".
                if (_projectKey.GetValue("UpdateStartPath") != null)
                    _path = projectTitle + "Updater.exe";
                else
                    _projectKey = null;
            }
        }

        public async Task UpdateSetup(bool isSilent = false)
        {
            await Task.Run(() =>
            {
                isUpdateSetuping = true;
                _proc = new Process() {StartInfo = {FileName = "msiexec.exe", Arguments = "/i \"" + GlobalContacts.Windows.UpdateSetupPath + "\" /qn"}};
                _proc.Start();
                _proc.WaitForExit();
                isUpdateSetuping = false;
                if (_proc.ExitCode != 0)
                {
                    // A failing exit code becomes the exception message, raised when the returned
                    // task is awaited.
                    throw new ApplicationException(_proc.ExitCode.ToString());
                }
                });
        }

        public async Task<IAUpdateExitCodes> Update(bool isSilent = false)
        {
            return await Task.Run(() =>
            {
                isUpdating = true;
                var p = new Process() { StartInfo = { WorkingDirectory = GlobalContacts.Windows.TempPath, FileName = Path, Arguments = isSilent ? "Silent" : "Default" } };
                p.Start();
                p.WaitForExit();
                isUpdating = false;
                if (p.ExitCode == 0)
                {
                    // WorkingDirectory is TempPath, so this path is built from the temp folder.
                    Process.Start(p.StartInfo.WorkingDirectory + "/InAppUpdate/Update.msi");
                }
                // The cast accepts any integer, including codes with no named member.
                return (IAUpdateExitCodes)p.ExitCode;
            });
        }

        public string Path
        {
            get { return @"\\updates.example\Shared\App\Installs\Update\" + _path; }
        }

        public bool IsAvailable
        {
            get { return true; }
        }
    }
}
