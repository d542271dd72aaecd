using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Lanrera.Reader.CE.Classes;
using NAudio.Wave.Compression;

namespace NAudio.Wave
{
    /// <summary>
    /// Represents a wave input buffer
    /// </summary>
    [LicenseProvider(typeof (DemoLicenseProvider))]
    internal class WaveInBuffer : IDisposable
    {
        private readonly WaveHeader header;
        private readonly int bufferSize;
        private readonly byte[] buffer;
        private GCHandle hBuffer;
        private IntPtr waveInHandle;
        private GCHandle hHeader;
        private GCHandle hThis;

        /// <summary>
        /// Creates a new Wavebuffer
        /// </summary>
        public WaveInBuffer(IntPtr waveInHandle, int bufferSize)
        {
            this.bufferSize = bufferSize;
            this.buffer = new byte[bufferSize];
            // The buffer is pinned so its address stays fixed while the waveIn driver writes into
            // it asynchronously.
            this.hBuffer = GCHandle.Alloc(this.buffer, GCHandleType.Pinned);
            this.waveInHandle = waveInHandle;
            this.header = new WaveHeader();
            // The header is pinned too, because the driver keeps a pointer to it until the buffer
            // is returned.
            this.hHeader = GCHandle.Alloc(this.header, GCHandleType.Pinned);
            this.header.dataBuffer = this.hBuffer.AddrOfPinnedObject();
            this.header.bufferLength = bufferSize;
            this.header.loops = 1;
            // A normal handle stored in userData lets the header lead back to this managed object,
            // and it keeps the object alive.
            this.hThis = GCHandle.Alloc(this);
            this.header.userData = (IntPtr)this.hThis;
            // A header must be prepared before it is added. Reuse queues it at once, so the buffer
            // is recording as soon as it is constructed.
            MmException.Try(WaveInterop.waveInPrepareHeader(waveInHandle, this.header, Marshal.SizeOf(this.header)),
                "waveInPrepareHeader");
            Reuse();
        }

        /// <summary>
        /// Place this buffer back into a WaveIn stream
        /// </summary>
        public void Reuse()
        {
            MmException.Try(WaveInterop.waveInAddBuffer(this.waveInHandle, this.header, Marshal.SizeOf(this.header)),
                "waveInAddBuffer");
        }

        /// <summary>
        /// Releases resources held by this WaveBuffer
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases resources held by this WaveBuffer
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // The IsAllocated checks make a second Dispose a no-op.
            if (this.waveInHandle != IntPtr.Zero)
            {
                // The driver still owns a queued header, so the pinned memory stays until it is returned.
                if (WaveInterop.waveInUnprepareHeader(this.waveInHandle, this.header, Marshal.SizeOf(this.header)) != MmResult.NoError)
                    return;
                this.waveInHandle = IntPtr.Zero;
            }

            if (this.hHeader.IsAllocated)
                this.hHeader.Free();

            if (this.hBuffer.IsAllocated)
                this.hBuffer.Free();

            if (this.hThis.IsAllocated)
                this.hThis.Free();

            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// The recorded data buffer
        /// </summary>
        public byte[] Data
        {
            get
            {
                // While the driver still holds the buffer, an empty array is returned instead of
                // the live data.
                return  this.header.flags.HasFlag(WaveHeaderFlags.InQueue)? 
                    new byte[0] : 
                    this.buffer;
            }
        }

        /// <summary>
        /// Is this buffer finished
        /// </summary>
        public bool Done
        {
            get
            {
                return this.header.flags.HasFlag(WaveHeaderFlags.Done);
            }
        }

        /// <summary>
        /// Is this in the queue
        /// </summary>
        public bool InQueue
        {
            get { return this.header.flags.HasFlag(WaveHeaderFlags.InQueue); }
        }

        /// <summary>
        /// Number of bytes recorded
        /// </summary>
        public int BytesRecorded
        {
            get
            {
                // This is meaningful once Done is set, and it can be less than BufferSize.
                return this.header.bytesRecorded;
            }
        }

        /// <summary>
        /// Size of buffer in bytes
        /// </summary>
        public int BufferSize
        {
            get { return this.bufferSize; }
        }
    }
}
