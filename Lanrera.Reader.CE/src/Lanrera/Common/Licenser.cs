using System;
using System.ComponentModel;

namespace Lanrera.Common
{
    /// <summary>
    /// The product's licence provider for its common types. It grants no licence, so
    /// LicenseManager.Validate throws LicenseException as for an unlicensed copy.
    /// </summary>
    public class Licenser : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }
}
