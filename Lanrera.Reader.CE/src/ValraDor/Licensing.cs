using System;
using System.ComponentModel;

namespace ValraDor
{
    /// <summary>
    /// ValraDor's licence provider. It grants no licence, so LicenseManager.Validate throws
    /// LicenseException as for an unlicensed copy; no ValraDor code calls Validate.
    /// </summary>
    public class ValraDorLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }

    /// <summary>
    /// The fixed-width readers' licence provider; it grants nothing.
    /// </summary>
    public class LicenseInfo : ValraDorLicenseProvider
    {
    }
}

namespace ValraDor.Xls
{
    /// <summary>
    /// The XLS records' licence provider; it grants nothing.
    /// </summary>
    public class XlsLicenseProvider : ValraDorLicenseProvider
    {
    }
}

namespace mDS.ValraDor
{
    /// <summary>
    /// The CSV reader's run-time licence provider; it grants nothing.
    /// </summary>
    public class RuntimeLicenseProvider : global::ValraDor.ValraDorLicenseProvider
    {
    }
}
