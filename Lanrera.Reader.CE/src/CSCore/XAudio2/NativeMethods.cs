/*
 * Declares the native XAudio2Create entry point in xaudio2_8.dll. PreserveSig means the int status
 * code is returned as is rather than turned into an exception, so callers must check it
 * themselves.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

namespace CSCore.XAudio2
{
    internal class NativeMethods
    {
        [SuppressUnmanagedCodeSecurity]
        [DllImport("xaudio2_8.dll", CharSet = CharSet.None, ExactSpelling = false, CallingConvention = CallingConvention.StdCall, PreserveSig = true, BestFitMapping = true, SetLastError = false, ThrowOnUnmappableChar = false, EntryPoint = "XAudio2Create")]
        internal static extern int XAudio2Create(IntPtr ptr, int flags, XAudio2Processor flags0);

        public NativeMethods()
        {
        }
    }
}
