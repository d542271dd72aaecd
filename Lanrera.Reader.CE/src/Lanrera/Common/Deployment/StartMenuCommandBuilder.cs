/*
 * Builds a path in the user's Start Menu programs folder from a deployment description, nesting
 * optional publisher and suite folders above the product name and then setting its extension; the
 * path is fixed at construction and only read afterwards.
 */
using System;
using System.IO;
using System.ComponentModel;

using Lanrera.Common.Diagnostics;
using Lanrera.Common.Windows;

namespace Lanrera.Common.Deployment
{
    [LicenseProvider(typeof(Lanrera.Common.Diagnostics.ProductLicenseProvider))]
    public class StartMenuCommandBuilder
    {
        private readonly String command;
        public StartMenuCommandBuilder(DeploymentDescription deploymentDescription)
        {
            // License validation runs before the null check.
            LicenseManager.Validate(typeof(StartMenuCommandBuilder));
            if (deploymentDescription == null)
                throw new ArgumentNullException("CS_0_1");
            command = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Programs); // Start Menu
            //  * Start Menu\Publisher\Suite Name\Product Name
            if (!String.IsNullOrEmpty(deploymentDescription.Publisher))
                command = Path.Combine(command, deploymentDescription.Publisher);
            // Null or empty publisher and suite are skipped, so publisher "P", no suite and
            // product "X" give Programs\P\X.
            if (!String.IsNullOrEmpty(deploymentDescription.SuiteName))
                command = Path.Combine(command, deploymentDescription.SuiteName);
            command = Path.Combine(command, deploymentDescription.Product);
            // Any extension already in the product name is replaced, not appended to.
            command = Path.ChangeExtension(command, "CS_0_2");
        }
        public String Command { get { return command; } }
    }
}
