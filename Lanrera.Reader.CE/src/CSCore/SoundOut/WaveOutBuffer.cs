/*
 * Wraps one waveOut data block: a managed byte array pinned for the device, a header that points
 * at it and is prepared once at construction, and Refill, which reads from a source and submits
 * the filled bytes with waveOutWrite. Refill and ReleaseResources lock on the instance, and the
 * allocation state of _hThis marks release, so a refill that comes after release writes nothing
 * and returns false.
 */
using System;
using CSCore.SoundOut.MMInterop;
using System.Runtime.InteropServices;

namespace CSCore.SoundOut
{
    internal sealed class WaveOutBuffer : IDisposable
    {
        private readonly IntPtr _hWaveOut;
        private readonly WaveHeader _waveHeader;
        private readonly byte[] _buffer;
        private GCHandle _hBuffer;
        private GCHandle _hThis;
        private int _bufferSize;
        private bool _queued;

        public WaveOutBuffer(IntPtr waveOutHandle, int bufferSize, IntPtr userData)
        {
            _hWaveOut = waveOutHandle;
            _buffer = new byte[bufferSize];
            // Whether this handle is still allocated doubles as the released flag that Refill
            // checks.
            _hThis = GCHandle.Alloc(this);

            _waveHeader = new WaveHeader
            {
                BufferLength = bufferSize,
                Flags = WaveHeaderFlags.None,
                LoopCount = 1,
                UserData = userData
            };

            // Pinning keeps the address given to the device fixed while the garbage collector
            // runs; the pin is freed only in ReleaseResources.
            _hBuffer = GCHandle.Alloc(_buffer, GCHandleType.Pinned);
            _waveHeader.Data = _hBuffer.AddrOfPinnedObject();
            // The header is prepared once here and reused for every write.
            MmException.Try(Functions.WaveOutPrepareHeader(_hWaveOut, _waveHeader.Pointer, Marshal.SizeOf(_waveHeader)), "WaveOutPrepareHeader");
        }

        public bool Refill(IWaveSource source)
        {
            // The source is read outside the lock. For example, a 4096-byte buffer filled with
            // 1000 bytes sets the header length to 1000, so only those bytes play.
            var dataSize = source.Read(_buffer, 0, _buffer.Length);
            lock (this)
            {
                //already disposed
                if (!_hThis.IsAllocated)
                    return false;

                if (dataSize > 0)
                {
                    _bufferSize = dataSize;
                    _waveHeader.BufferLength = _bufferSize;

                    MmException.Try(Functions.WaveOutWrite(_hWaveOut, _waveHeader.Pointer, Marshal.SizeOf(_waveHeader)), "WaveOut.Write");
                    _queued = true;
                    return true;
                }
                // When the source returns no bytes, nothing is written and _queued keeps its
                // previous value.
                return false;
            }
        }

        /// <summary>
        /// The device sets the header's Done flag once it has played the buffer, and the next
        /// write clears it.
        /// </summary>
        public bool IsQueued
        {
            get { return _queued && (_waveHeader.Flags & WaveHeaderFlags.Done) != WaveHeaderFlags.Done; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.ReleaseResources(true);
        }

        private void ReleaseResources(bool disposing)
        {
            lock (this)
            {
                // The header is unprepared on every call, even a repeated one; a failure is logged
                // rather than thrown.
                MmResult result = Functions.WaveOutUnprepareHeader(_hWaveOut, _waveHeader.Pointer, Marshal.SizeOf(_waveHeader.GetType()));
                if (!MmException.TryMmResult(result))
                    DebugOut.WriteLine("WaveOutUnprepareHeader failed! MmResult: {0}", result);

                if (disposing && _hBuffer.IsAllocated)
                {
                    _hBuffer.Free();
                }

                if (_hThis.IsAllocated)
                {
                    _hThis.Free();
                }

            }
        }

        #endregion IDisposable Members
    }
}
