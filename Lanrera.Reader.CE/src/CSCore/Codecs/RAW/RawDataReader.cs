/*
 * Exposes a readable stream of headerless audio bytes as a wave source described by a
 * caller-supplied WaveFormat. Seeking and the end of reading are kept on whole blocks of
 * WaveFormat.BlockAlign bytes, so callers never land inside a sample frame. The reader owns the
 * stream and disposes it along with itself.
 */
using System;
using System.IO;

namespace CSCore.Codecs.RAW
{
    public class RawDataReader : IWaveSource, IReadableAudioSource<byte>, IAudioSource, IDisposable
    {
        /// <summary>
        /// Stream length is captured once at construction. Length and the Position setter's range
        /// check use this snapshot, while Read checks the stream's current length.
        /// </summary>
        private readonly long _length;

        private readonly WaveFormat _waveFormat;

        private bool _disposed;

        private Stream _stream;

        public bool CanSeek
        {
            get
            {
                return true;
            }
        }

        public WaveFormat WaveFormat
        {
            get
            {
                return this._waveFormat;
            }
        }

        public long Position
        {
            get
            {
                return this._stream.Position;
            }
            set
            {
                this.CheckForDisposed();
                if (value < 0L || value > this._length)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                // Rounds down to the start of a block: with BlockAlign 4, a value of 10 leaves
                // remainder 2, so the stream seeks to 8.
                int num = (int)(value % (long)this.WaveFormat.BlockAlign);
                this._stream.Position = value - (long)num;
            }
        }

        private void CheckForDisposed()
        {
            if (!this._disposed)
            {
                return;
            }
            throw new ObjectDisposedException("RawDataReader");
        }

        public long Length
        {
            get
            {
                return this._length;
            }
        }

        public RawDataReader(Stream stream, WaveFormat waveFormat)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            if (!stream.CanRead)
            {
                throw new ArgumentException("Stream is not readable.", "stream");
            }
            this._stream = stream;
            this._waveFormat = waveFormat;
            this._length = _stream.Length;
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            this.CheckForDisposed();
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("offset");
            }
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }
            if (buffer.Length - offset < count)
            {
                throw new ArgumentException("offset");
            }
            int num = (int)(_stream.Length - _stream.Position);
            if (num <= 0)
            {
                return 0;
            }
            // When fewer bytes remain than were requested, count is cut so the read stops at the
            // last full block. For example, length 10, BlockAlign 4 and position 4 give an end of
            // 8 and a count of 4, and the trailing partial block is never returned.
            if (num < count)
            {
                int num2 = (int)(_stream.Length - _stream.Length % (long)this.WaveFormat.BlockAlign);
                count = (int)Math.Max(0L, num2 - _stream.Position);
            }
            return _stream.Read(buffer, offset, count);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The wrapped stream is disposed only when disposing is true, which is the case on
                // the Dispose() path.
                if (disposing && _stream != null)
                {
                    _stream.Dispose();
                    _stream = null;
                }
            }
            this._disposed = true;
        }
    }
}
