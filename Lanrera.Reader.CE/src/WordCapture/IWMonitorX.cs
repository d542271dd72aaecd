/*
 * Declares a COM interface with three ways to start and one to stop. Start takes a key, a mouse
 * value and a drag flag, Start2 takes an idle time, and Start3 takes a modifier and a key and
 * returns an ID.
 */
using System;
using System.Runtime.InteropServices;
namespace WordCapture
{
    [ComImport]
    [Guid("CDBEF6D7-0FFB-4330-AA62-14B0C11DDA3E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWMonitorX
    {
        [DispId(1)]
        void Start([In] int key, [In] int mouse, [In] bool allow_drag);
        [DispId(2)]
        void Stop();
        /// <summary>
        /// Dispatch IDs skip 3, 4 and 6, so late-bound calls must use these exact numbers.
        /// </summary>
        [DispId(5)]
        void Start2([In] int idle_time);
        [DispId(7)]
        void Start3([In] int keyModifier, [In] int key, out int pID);
    }
}
