using System;
using System.Runtime.InteropServices;
using System.IO;
using CSCore.Win32;
using System.ComponentModel;

namespace CSCore.MediaFoundation
{
    /// <summary>
    ///     Supports all decodable file types through the MediaFoundation API.
    /// </summary>
    [LicenseProviderAttribute(typeof(CSCoreLicenseProvider))]
    public class MediaFoundationDecoder : IWaveSource
    {
        private readonly bool _disposeMFByteStream;
        private readonly object _lockObj = new object();

        private MFByteStream _remoteStream;
        //Holds the decoded data of the last sample read from the source reader.
        private byte[] _sharedBytes;
        private int _decoderBufferOffset;
        private int _decoderBufferCount;
        private bool _endOfStreamReached;
        private long _length;
        private long _position;
        private MFSourceReader _mediaFoundationSourceReader;
        private Stream _baseStream;
        private WaveFormat _waveFormat;
        private bool _disposed;

        /// <summary>
        /// Runs the license check once per app domain before any decoder can be built.
        /// </summary>
        static MediaFoundationDecoder()
        {
            LicenseManager.Validate(typeof(MediaFoundationDecoder));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaFoundationDecoder"/> class using a given filename.
        /// </summary>
        /// <param name="url">Path to the media file.</param>
        /// <exception cref="System.ArgumentNullException">url</exception>
        public MediaFoundationDecoder(string url)
        {
            if (String.IsNullOrEmpty(url))
                throw new ArgumentNullException("url");

            _mediaFoundationSourceReader = ConfigureSourceReader(MediaFoundationCore.CreateSourceReaderFromUrl(url));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaFoundationDecoder"/> class using a given stream.
        /// </summary>
        /// <param name="stream">Input media data.</param>
        /// <exception cref="System.ArgumentNullException">stream</exception>
        /// <exception cref="System.ArgumentException">The media requested does not support Read.</exception>
        public MediaFoundationDecoder(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            if (!stream.CanRead)
                throw new ArgumentException("Stream is not readable.", "stream");

            this._baseStream = stream;
            // Only a byte stream this class wrapped itself is disposed later. A caller-supplied
            // MFByteStream, or a reader made from a URL, leaves no byte stream for this class to
            // dispose.
            this._disposeMFByteStream = true;
            _remoteStream = MediaFoundationCore.IStreamToByteStream(new ComStream(stream));
            _mediaFoundationSourceReader = ConfigureSourceReader(CreateSourceReader(_remoteStream));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MediaFoundationDecoder"/> class using a given <see cref="MFByteStream"/>.
        /// </summary>
        /// <param name="byteStream">Input media data.</param>
        /// <exception cref="System.ArgumentNullException">byteStream</exception>
        public MediaFoundationDecoder(MFByteStream byteStream)
        {
            if (byteStream == null)
                throw new ArgumentNullException("byteStream");

            // This byte stream belongs to the caller. _disposeMFByteStream stays false, so Dispose
            // never releases it.
            _remoteStream = byteStream;
            _mediaFoundationSourceReader = ConfigureSourceReader(CreateSourceReader(_remoteStream));
        }

        /// <summary>
        /// Reads an array of elements.
        /// </summary>
        /// <param name="buffer">Buffer to store the elements in.</param>
        /// <param name="offset">Index of the first element to read.</param>
        /// <param name="count">Elements to read.</param>
        /// <returns>Number of read bytes.</returns>
        /// <exception cref="System.ArgumentNullException">buffer</exception>
        /// <exception cref="System.ObjectDisposedException">The object was already disposed.</exception>
        public int Read (byte[] buffer, int offset, int count)
        {
            // Returns fewer bytes than asked only once the end of the stream is reached. 0 means
            // nothing is left.
            CheckForDisposed();
            if (buffer == null)
                throw new ArgumentNullException("buffer");
            //Adjust the end of the block to read not to exceed the buffer. If that is the case set count to the differnce from offset to the buffers length.
            if (offset + count > buffer.Length)
                count = buffer.Length - offset;

            // Read and the Position setter share this lock, so a seek cannot clear the decoder
            // buffer while a read is copying from it.
            lock (_lockObj)
            {
                int read = 0;
                while (read < count)
                {
                    // Decoded bytes left over from an earlier sample are served first. A sample
                    // can be larger than the request, and its remainder waits here for the next
                    // call.
                    if (_decoderBufferCount > 0)
                    {
                        read += ReadFromDecoderBuffer(buffer, offset + read, Math.Min(count - read, _decoderBufferCount));
                        continue;
                    }
                    // Checked only after the leftover buffer is empty, so the last sample is fully
                    // delivered before stopping.
                    if (_endOfStreamReached)
                        break;

                    int actualStreamIndex;
                    MFSourceReaderFlags flags;
                    long timestamp;
                    using (MFSample sample = _mediaFoundationSourceReader.ReadSample(NativeMethods.MF_SOURCE_READER_FIRST_AUDIO_STREAM, 0,
                        out actualStreamIndex, out flags, out timestamp))
                    {
                        // The end-of-stream flag can come together with a final sample, so that
                        // sample is still copied below. The loop ends on the next pass.
                        if ((flags & MFSourceReaderFlags.EndOfStream) == MFSourceReaderFlags.EndOfStream)
                            _endOfStreamReached = true;
                        // A call can return no sample without reaching the end. The loop simply
                        // asks again.
                        if (sample == null)
                            continue;

                        using (MFMediaBuffer mediaBuffer = sample.ConvertToContiguousBuffer())
                        {
                            int maxLength, currentLength;
                            // The locked pointer is valid only until Unlock, so the copy has to
                            // happen before Unlock in the finally block.
                            IntPtr source = mediaBuffer.Lock(out maxLength, out currentLength);
                            try
                            {
                                // The shared buffer only ever grows, so it is reused across
                                // samples of equal or smaller size.
                                EnsureDecoderBufferSize(currentLength);
                                Marshal.Copy(source, _sharedBytes, 0, currentLength);
                            }
                            finally
                            {
                                mediaBuffer.Unlock();
                            }
                            // Set only after a successful copy, so a failed copy leaves no stale
                            // count behind.
                            _decoderBufferOffset = 0;
                            _decoderBufferCount = currentLength;
                        }
                    }
                }
                return read;
            }
        }

        private void EnsureDecoderBufferSize(int size)
        {
            //Reallocate the array if we get a sample larger than the ones we had so far.
            if (_sharedBytes == null || _sharedBytes.Length < size)
                _sharedBytes = new byte[size];
        }

        /// <summary>
        /// Releases the resources used by the <see cref="MediaFoundationDecoder"/> class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets the <see cref="WaveFormat"/> of the WaveSource.
        /// </summary>
        public WaveFormat WaveFormat
        {
            get { return _waveFormat; }
        }

        /// <summary>
        /// Gets or sets the current byte position in the <see cref="IWaveSource"/>.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">The object was already disposed.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Position is out of bounds.</exception>
        public long Position
        {
            get
            {
                CheckForDisposed();
                return _position;
            }
            set
            {
                CheckForDisposed();
                // Length is rounded down to whole blocks, so seeking is limited to that rounded
                // range.
                if (value < 0 || value > Length)
                    throw new ArgumentOutOfRangeException("value");
                lock (_lockObj)
                    SetPosition(value);
            }
        }

        /// <summary>
        /// Gets the length of the source in bytes.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">The object was already disposed.</exception>
        public long Length
        {
            get
            {
                CheckForDisposed();
                return _length;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this 
        /// <see cref="CSCore.MediaFoundation.MediaFoundationDecoder"/>
        /// instance supports seeking.
        /// </summary>
        public bool CanSeek
        {
            get { return true; }
        }

        private MFSourceReader CreateSourceReader(MFByteStream byteStream)
        {
            if (byteStream == null)
                throw new ArgumentNullException("byteStream");
            return MediaFoundationCore.CreateSourceReaderFromByteStream(byteStream.BasePtr, IntPtr.Zero);
        }

        private MFSourceReader ConfigureSourceReader(MFSourceReader reader)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");
            // Deselecting everything first means ReadSample only delivers the first audio stream.
            // Other streams such as video are not decoded or queued.
            reader.SetStreamSelection(NativeMethods.MF_SOURCE_READER_ALL_STREAMS, false); //deselect all
            reader.SetStreamSelection(NativeMethods.MF_SOURCE_READER_FIRST_AUDIO_STREAM, true); //select audio

            // Compressed -> Let MF decode for us
            using (MFMediaType mediaType = MediaFoundationCore.CreateMediaType())
            {
                mediaType.MajorType = MediaTypes.Audio;
                // Asks the reader to decode to float PCM. The format that actually applies is read
                // back below rather than assumed.
                mediaType.SubType = AudioSubTypes.Float;
                reader.SetCurrentMediaType(NativeMethods.MF_SOURCE_READER_FIRST_AUDIO_STREAM, mediaType);
            }

            using (MFMediaType currentMediaType = reader.GetCurrentMediaType(NativeMethods.MF_SOURCE_READER_FIRST_AUDIO_STREAM))
            {
                Guid guidMajorType = currentMediaType.MajorType;
                if (guidMajorType != MediaTypes.Audio)
                    throw new InvalidOperationException("The requested content is not decodable. MediaType: " + guidMajorType);

                Guid guidSubType = currentMediaType.SubType;
                // The format is built from the type the reader reports, so a change to the request
                // above shows up here automatically.
                this._waveFormat = new WaveFormat(currentMediaType.SampleRate,
                                            currentMediaType.BitsPerSample,
                                            currentMediaType.Channels,
                                            AudioSubTypes.EncodingFromSubType(guidSubType));
            }

            reader.SetStreamSelection(NativeMethods.MF_SOURCE_READER_FIRST_AUDIO_STREAM, true);
            // This must run after _waveFormat is set, because TicksToPosition divides by its byte
            // rate and block size.
            this._length = GetLength(reader);
            return reader;
        }

        private long GetLength(MFSourceReader reader)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");
            // The duration is given in 100-nanosecond units, the same unit as TimeSpan ticks.
            PropertyVariant duration = reader.GetPresentationAttribute(NativeMethods.MF_SOURCE_READER_MEDIASOURCE,
                MFAttributesClsid.MF_PD_DURATION);
            return TicksToPosition(duration.HValue);
        }

        private void SetPosition(long position)
        {
            // Guid.Empty selects the 100-nanosecond time format, so the tick value is passed as a
            // 64-bit integer (VT_I8).
            var value = new PropertyVariant
            {
                HValue = PositionToTicks(position),
                DataType = VarEnum.VT_I8
            };
            _mediaFoundationSourceReader.SetCurrentPosition(Guid.Empty, value);
            // The stored position is the requested byte value, not one derived back from where the
            // reader actually landed.
            _position = position;
            // Clears decoded bytes from before the seek so they are not returned as if they came
            // from the new position.
            ResetDecoderBuffer();
            // Cleared so that reading works again after seeking back from the end.
            _endOfStreamReached = false;
        }

        /// <summary>
        /// Callers pass a count no larger than _decoderBufferCount. Position advances only by the
        /// bytes actually handed out.
        /// </summary>
        private int ReadFromDecoderBuffer(byte[] buffer, int offset, int count)
        {
            Buffer.BlockCopy(_sharedBytes, _decoderBufferOffset, buffer, offset, count);
            _decoderBufferOffset += count;
            _decoderBufferCount -= count;
            _position += count;
            return count;
        }

        /// <summary>
        /// Example with 44100 Hz, 32-bit, 2 channels: 352800 bytes per second and a block size of
        /// 8. Then 123457 ticks gives 4355.56, which becomes 4355 and is rounded down to 4352.
        /// </summary>
        private long TicksToPosition(long ticks)
        {
            long position = (long)(ticks / (double)TimeSpan.TicksPerSecond * _waveFormat.BytesPerSecond);
            //truncates the last couple of bytes to stay aligned to whole blocks
            return position - (position % _waveFormat.BlockAlign);
        }

        /// <summary>
        /// Inverse of TicksToPosition without the rounding. For example, 352800 bytes at 352800
        /// bytes per second gives 10000000 ticks, which is one second.
        /// </summary>
        private long PositionToTicks(long position)
        {
            return (long)(position / (double)_waveFormat.BytesPerSecond * TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="MediaFoundationDecoder" /> and optionally releases the managed
        /// resources.
        /// </summary>
        /// <param name="disposing"><see langword="true" /> to release both managed and unmanaged resources; <see langword="false" /> to
        /// release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Nothing is released when disposing is false, and _disposed is set only on that path.
            if (disposing)
            {
                // free managed resources                
                if (_mediaFoundationSourceReader != null)
                {
                    _mediaFoundationSourceReader.Dispose();
                    _mediaFoundationSourceReader = null;
                }
                if (_remoteStream != null)
                {
                    // Only the byte stream this class created from a Stream is disposed. A
                    // caller-supplied one is only dropped from this object.
                    if (_disposeMFByteStream)
                        _remoteStream.Dispose();
                    _remoteStream = null;
                }
                _disposed = true;
            }
        }

        private void ResetDecoderBuffer()
        {
            _decoderBufferOffset = 0;
            _decoderBufferCount = 0;
        }

        private void CheckForDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().Name);
        }
    }
}
