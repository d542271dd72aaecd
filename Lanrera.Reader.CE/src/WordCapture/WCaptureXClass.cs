/*
 * Binds IWCaptureX to a creatable COM class whose class ID is the Guid attribute, so new activates
 * the native object. ClassInterfaceType.None means no class interface is generated, and each
 * extern member forwards to the interface method under the same dispatch ID.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace WordCapture
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("8F267988-0CA4-418C-8F94-B4BC5862B390")]
    [LicenseProvider(typeof(Licensing.ComponentLicenseProvider))]
    [ClassInterface(ClassInterfaceType.None)]
    public class WCaptureXClass : IWCaptureX, WCaptureX
    {
        /// <summary>
        /// The result comes back as a COM interface pointer that the runtime wraps before returning
        /// it.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern WResult Capture([In, MarshalAs(UnmanagedType.Interface)] IWInput input);
        [DispId(2)]
        public virtual extern void GetCursorInfo(out int Hwnd, out int x, out int y);
        [DispId(3)]
        public virtual extern void GetCaretInfo(out int Hwnd, out int x, out int y);
        [DispId(4)]
        public virtual extern void EndCaptureSession();
    }
}
