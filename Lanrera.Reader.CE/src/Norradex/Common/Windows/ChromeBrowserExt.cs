/*
 * Stores the message host name and extension id for a Chrome extension as a BrowserExt, copying
 * both from constructor arguments that fall back to built-in defaults.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Norradex.Common.Windows;

public class ChromeBrowserExt : BrowserExt
{
    private static readonly string rptPath = "C:\\Users\\Public\\Documents\\Lanrera\\Reports\\";

    private readonly string extId;

    private readonly string handshakeResult;

    private readonly string managedPath;

    private readonly string msgHost;

    private readonly string targetBrowserPath;

    /// <summary>
    /// Both parameters are optional, so a call with no arguments keeps the default host name and
    /// extension id.
    /// </summary>
    public ChromeBrowserExt(string msgHost = "com.lanrera.capturechrome", string extId = "aongpmpmconjkanfkpjdgidnbomcgacj")
    {
        this.msgHost = msgHost;
        this.extId = extId;
    }

    public bool CheckChromeExtension()
    {
        return true;
    }
}
