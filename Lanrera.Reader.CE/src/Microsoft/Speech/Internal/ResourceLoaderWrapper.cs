/*
 * Exposes a managed ISpeechResourceLoaderInternal through the COM interface ISpResourceLoader. The
 * constructor stores the managed loader. LoadResource answers S_FALSE with a null stream.
 * GetLocalCopy returns null for the path, MIME type and redirect. ReleaseLocalCopy takes no
 * action.
 */
namespace Microsoft.Speech.Internal {
    using ComTypes = System.Runtime.InteropServices.ComTypes;
    using Microsoft.Speech.Internal;
    using Microsoft.Speech.Internal.SapiInterop;


    using System.ComponentModel;

    using System.Security.Permissions;
    using System.Runtime.InteropServices;
    using System.Runtime.ConstrainedExecution;

    [LicenseProvider (typeof(RuntimeLicenseProvider))]
    internal class ResourceLoaderWrapper : ISpResourceLoader
    {
        private ISpeechResourceLoaderInternal   _managedLoader;

        /// <summary>
        /// PreserveSig makes the int go back to the COM caller as a raw HRESULT instead of becoming
        /// an exception. S_FALSE counts as success.
        /// </summary>
        [PreserveSig]
        public int LoadResource (string bstrResourceUri, bool fAlwaysReload, out ComTypes.IStream pStream, ref string pbstrMIMEType, ref bool pfModified, ref string pbstrRedirectUrl)
        {
            // An out parameter must be assigned before return. The ref arguments go back
            // unchanged.
            pStream = null;

            return ReturnCodes.S_FALSE;
        }

        public string GetLocalCopy (string resourcePath, out string mimeType, out string redirectUrl)
        {
            mimeType = null;
            redirectUrl = null;

            return null;
        }

        public void ReleaseLocalCopy (string path)
        {

        }

        internal ResourceLoaderWrapper (ISpeechResourceLoaderInternal managedLoader)
        {
            _managedLoader = managedLoader;
        }
    }
}
