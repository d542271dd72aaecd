/*
 * Wraps a block of unmanaged memory as a media buffer that DMO code reads and fills through
 * IMediaBuffer, while managed callers copy bytes in with LoadData and out with RetrieveData. The
 * valid-data length is shared state: LoadData, Length and SetLength write it, and
 * GetBufferAndLength and RetrieveData report it. Dispose frees the block.
 */
using System;
using System.Runtime.InteropServices;

namespace NAudio.Dmo
{
    /// <summary>Implements IMediaBuffer</summary>
    public class MediaBuffer
        : IMediaBuffer, IDisposable
    {
        private IntPtr pData;
        private int maxLength;
        private int currentLength;

        /// <summary>Constructor</summary>
        public MediaBuffer(int maxLength)
        {
            this.maxLength = maxLength;
            // Capacity is set once here; GetMaxLength reports it and nothing grows the block.
            pData = Marshal.AllocHGlobal(maxLength);
        }

        /// <summary>Dispose method</summary>
        public void Dispose()
        {
            if (pData != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pData);
                // Zeroing the pointer makes a repeated Dispose skip the free.
                pData = IntPtr.Zero;
            }
        }

        int IMediaBuffer.SetLength(int length)
        {
            currentLength = length;
            return 0;
        }

        int IMediaBuffer.GetMaxLength(out int maxLength)
        {
            maxLength = this.maxLength;
            return 0;
        }

        int IMediaBuffer.GetBufferAndLength(IntPtr bufferPointerPointer, IntPtr validDataLengthPointer)
        {
            // Either pointer may be zero, so a caller can ask for only the buffer address or only
            // the length.
            if (bufferPointerPointer != IntPtr.Zero)
            {
                Marshal.WriteIntPtr(bufferPointerPointer, pData);
            }
            if (validDataLengthPointer != IntPtr.Zero)
            {
                Marshal.WriteInt32(validDataLengthPointer, currentLength);
            }
            return 0;
        }

        /// <summary>Current length</summary>
        public int Length
        {
            get { return currentLength; }
            set { currentLength = value; }
        }

        /// <summary>
        /// Load data from another byte array
        /// </summary>
        /// <param name="data">Source data</param>
        /// <param name="bytes">Bytes to copy</param>
        public void LoadData(byte[] data, int bytes)
        {
            Marshal.Copy(data, 0, pData, bytes);
            currentLength = bytes;
        }

        /// <summary>
        /// Retrieve Data
        /// </summary>
        public void RetrieveData(byte[] data, int offset)
        {
            // Copies Length bytes, so data needs at least offset plus Length bytes of room.
            Marshal.Copy(pData, data, offset, currentLength);
        }
    }
}
