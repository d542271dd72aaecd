/*
 * Wraps a block of unmanaged memory sized once at construction and exposes it to a media object
 * through IMediaBuffer and to managed code through Read. Length marks the valid bytes within that
 * fixed capacity. Native callers get the raw pointer and Length from GetBufferAndLength, and
 * Dispose frees the memory once.
 */
using System;
using System.Runtime.InteropServices;

namespace CSCore.DMO
{
    public sealed partial class MediaBuffer : IMediaBuffer, IDisposable, IWriteable
    {
        readonly int _maxlength;
        private nint _buffer;
        private int _length;
        bool _disposed;

        public MediaBuffer(int maxlength)
        {
            _maxlength = maxlength;
            _buffer = Marshal.AllocHGlobal(_maxlength);
            // A new buffer starts out reporting all of its bytes as valid.
            _length = maxlength;
        }

        public int MaxLength
        {
            get { return _maxlength; }
        }

        public int Length
        {
            get { return _length; }
            set
            {
                // Length must stay between 0 and the allocated size.
                if (value > _maxlength || value < 0)
                {
                    throw new ArgumentException("value");
                }

                _length = value;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
        }

        int IMediaBuffer.SetLength(int length)
        {
            Length = length;
            // The IMediaBuffer methods return 0 as a success code; an invalid length throws from
            // the setter instead of returning an error code.
            return 0;
        }

        int IMediaBuffer.GetMaxLength(out int length)
        {
            length = MaxLength;
            return 0;
        }

        /// <summary>
        /// Writes the pointer and the valid length through the given addresses, skipping any
        /// address that is zero.
        /// </summary>
        int IMediaBuffer.GetBufferAndLength(nint ppBuffer, nint validDataByteLength)
        {
            if (ppBuffer != IntPtr.Zero)
                Marshal.WriteIntPtr(ppBuffer, _buffer);

            if (validDataByteLength != IntPtr.Zero)
                Marshal.WriteInt32(validDataByteLength, Length);
            return 0;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            Write(buffer, offset, count, 0);
        }

        public void Read(byte[] buffer, int offset)
        {
            Read(buffer, offset, Length);
        }

        public void Read(byte[] buffer, int offset, int count)
        {
            Read(buffer, offset, count, 0);
        }

        /// <summary>
        /// sourceOffset lets a caller continue from the middle of the data, as DmoStream does
        /// across Read calls; the bound checked is the capacity, not Length.
        /// </summary>
        internal void Read(byte[] buffer, int offset, int count, int sourceOffset)
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().Name);

            if (offset + count > buffer.Length)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            if (sourceOffset + count > _maxlength)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            Marshal.Copy(_buffer + sourceOffset, buffer, offset, count);
        }

        private void Dispose(bool disposing)
        {
            // The _disposed flag turns a second Dispose into a no-op, and afterwards Read throws.
            if (!_disposed && disposing)
            {
                if (_buffer != IntPtr.Zero)
                    Marshal.FreeHGlobal(_buffer);

                _buffer = IntPtr.Zero;
                _disposed = true;
            }
        }
    }
}
