// Stand-in for the protection tool's licence providers, which cannot be had. Each one grants
// nothing, so LicenseManager.Validate throws LicenseException as for an unlicensed copy.
using System;
using System.ComponentModel;

namespace Protection
{
    public class ProtectionLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }

    public class ComponentLicenseProvider : ProtectionLicenseProvider
    {
    }
}

namespace Licensing
{
    public class ComponentLicenseProvider : Protection.ComponentLicenseProvider
    {
    }
}

namespace Obfuscation
{
    public class Provider : Protection.ProtectionLicenseProvider
    {
    }
}

namespace Facebook
{
    public class Provider : Obfuscation.Provider
    {
    }
}

namespace sBfdEd01py3mQ0EETQn
{
    public class ReVPW0zfUerpV9b3l8 : Protection.ProtectionLicenseProvider
    {
    }
}
