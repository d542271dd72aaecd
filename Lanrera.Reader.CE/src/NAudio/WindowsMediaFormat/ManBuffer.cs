/*
 * Implements the INSSBuffer interface with fields for a used length, a maximum length, a managed
 * byte array and a GCHandle. As written, the constructor stores nothing from its size argument,
 * and every getter returns zero or null. SetLength and the UsedLength setter change no field. The
 * out methods hand back zero lengths and IntPtr.Zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NAudio.WindowsMediaFormat
{
    internal class ManBuffer : INSSBuffer
    {
        /// <summary>
        /// Count of bytes in use, read through UsedLength and GetLength.
        /// </summary>
        private uint usedLength;

        /// <summary>
        /// Capacity limit, read through MaxLength and GetMaxLength.
        /// </summary>
        private uint maxLength;

        // the buffer
        private byte[] buffer;

        // pins the buffer in place
        private GCHandle bufferHandle;

        /// <summary>
        /// NoInlining keeps the JIT from inlining this constructor into its callers, and the same
        /// attribute is on every member here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ManBuffer(uint size)
        {
        }

        public uint UsedLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public uint MaxLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        public byte[] Buffer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetLength(out uint pdwLength)
        {
            pdwLength = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLength(uint dwLength)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetMaxLength(out uint pdwLength)
        {
            pdwLength = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetBuffer(out IntPtr ppdwBuffer)
        {
            ppdwBuffer = IntPtr.Zero;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetBufferAndLength(out IntPtr ppdwBuffer, out uint pdwLength)
        {
            // C# requires both out parameters to be assigned on every return path, so each gets a
            // zero value.
            ppdwBuffer = IntPtr.Zero;
            pdwLength = 0;
        }
    }
}
