/*
 * Declares the COM capture interface: Capture takes an input object and returns a result object as
 * interface pointers, GetCursorInfo and GetCaretInfo each report a window handle and a point as
 * ints, and EndCaptureSession takes no arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace WordCapture
{
    [ComImport]
    [Guid("C8C5926E-1113-4A03-B895-820FFAE4E77A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWCaptureX
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        WResult Capture([In, MarshalAs(UnmanagedType.Interface)] IWInput input);
        [DispId(2)]
        void GetCursorInfo(out int Hwnd, out int x, out int y);
        [DispId(3)]
        void GetCaretInfo(out int Hwnd, out int x, out int y);
        [DispId(4)]
        void EndCaptureSession();
    }

}
