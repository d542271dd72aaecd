using System;
using System.Runtime.InteropServices;

namespace Lanrera.Dict
{
    public static class Callbacks
    {
        /// <summary>
        /// SQLite's log callback, as sqlite3_config takes it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ConfigCallback(IntPtr pArg, int iCode, IntPtr zMsg);
    }
}
