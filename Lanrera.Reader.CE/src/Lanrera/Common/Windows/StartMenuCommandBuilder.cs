/*
 * Builds the expected Start Menu shortcut path Programs\Publisher\Product\SuiteName.app.lnk from a
 * parsed deployment description. Command holds that path only when the file exists, and null
 * otherwise.
 */
using System;
using System.ComponentModel;
using System.Deployment.Application;
using System.IO;
using System.Linq;

namespace Lanrera.Common.Windows
{
    [LicenseProvider]
    public class StartMenuCommandBuilder
    {
        private readonly string _exeFileName;

        public StartMenuCommandBuilder(DeploymentDescription deploymentDescription)
        {
            var startMenuFolder = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
            var programsFolder = Path.Combine(startMenuFolder, "Programs");
            // Path.Combine throws ArgumentNullException if Publisher or Product is null.
            var publisherFolder = Path.Combine(programsFolder, deploymentDescription.Publisher);
            var productFolder = Path.Combine(publisherFolder, deploymentDescription.Product);
            // string.Concat treats a null SuiteName as empty, giving a file named just ".app.lnk".
            var localApplaunch = Path.Combine(productFolder, string.Concat(deploymentDescription.SuiteName, ".app.lnk"));
            if (File.Exists(localApplaunch))
                _exeFileName = localApplaunch;
        }

        public string Command { get { return _exeFileName; } }
    }
}
