/*
 * Describes a Firefox extension by its id and package file name, and overrides CleanupNonRegistry
 * from BrowserExt with an empty body.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Norradex.Common.Windows;

public class FirefoxBrowserExt : BrowserExt
{
    private static readonly string rptPath = "C:\\Users\\Public\\Documents\\Lanrera\\Reports\\";

    private readonly string extId;

    private readonly string fileExt = "xpi";

    public string ExtPath { get; }

    public FirefoxBrowserExt(string extId = "capture@lanrera.com", string extPath = "capturemoz")
    {
        this.extId = extId;
        // The suffix is appended without checking the input, so the default capturemoz gives
        // capturemoz.xpi.
        ExtPath = extPath + "." + fileExt;
    }

    public override void CleanupNonRegistry()
    {
    }
}
