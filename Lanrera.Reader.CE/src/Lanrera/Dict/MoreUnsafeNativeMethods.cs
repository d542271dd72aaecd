/*
 * Binds three native entry points in the x86 SQLite.Interop.dll: sqlite3_activate_cerod and
 * sqlite3_activate_see take a pass phrase, and sqlite3_config takes an option code and a Cdecl log
 * callback.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Lanrera.Dict
{
    internal static class MoreUnsafeNativeMethods
    {
        /// <summary>
        /// The byte array is passed as a pointer to its first element, and the native side reads a
        /// C string, so it needs a trailing zero byte.
        /// </summary>
        [DllImport("x86\\SQLite.Interop.dll", EntryPoint = "sqlite3_activate_cerod", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void sqlite3_activate_cerod(byte[] passPhrase);

        [DllImport("x86\\SQLite.Interop.dll", EntryPoint = "sqlite3_activate_see", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void sqlite3_activate_see(byte[] passPhrase);

        /// <summary>
        /// Native code keeps only the function pointer, so the caller must hold a reference to the
        /// delegate while SQLite may still call it.
        /// </summary>
        [DllImport("x86\\SQLite.Interop.dll", EntryPoint = "sqlite3_config", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr sqlite3_config(int op, [MarshalAs(UnmanagedType.FunctionPtr)] Callbacks.ConfigCallback callback, IntPtr pData);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Activate(string passPhrase) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Config(int op, Callbacks.ConfigCallback callback, IntPtr pData) {
        }
    }
}
