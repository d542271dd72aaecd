/*
 * Wraps an INSSBuffer with length, maximum length, raw pointer and position fields, and offers
 * stream-like Read and Write over byte arrays. As written, the constructor keeps nothing from its
 * argument and the getters return zero or null. The setters and Write change no state, and Read
 * reports zero bytes.
 */
using System;
using System.Runtime.CompilerServices;

namespace NAudio.WindowsMediaFormat
{
    public class NSSBuffer
    {
        private INSSBuffer nssBuffer;

        private uint length;

        private uint maxLength;

        /// <summary>
        /// Native address held as IntPtr, which the garbage collector does not track.
        /// </summary>
        private IntPtr bufferPtr;

        private uint position;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NSSBuffer(INSSBuffer buff)
        {
        }

        public uint Length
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

        public uint Position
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

        public INSSBuffer Buffer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the Stream.Read shape of array, offset and count, and returns zero whatever the
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Read(byte[] buffer, int offset, int count)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(byte[] buffer, int offset, int count)
        {
        }
    }
}
