/*
 * Declares a dual COM interface whose object is set up from an x, y screen point, then reports a
 * rectangle as four ints and a process name as a BSTR string.
 */
using System;
using System.Runtime.InteropServices;
namespace WordCapture
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("A9E4599C-B592-4635-BA63-DD9EE840FE40")]
    public interface IUIControl
    {
        /// <summary>
        /// Dispatch IDs start at 6, so late-bound callers must use these numbers, not 1 to 3.
        /// </summary>
        [DispId(6)]
        void GetScreenRect(out int px, out int py, out int pw, out int ph);
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProcessName();
        [DispId(8)]
        void CreateFromScreenPoint([In] int x, [In] int y);
    }
}
