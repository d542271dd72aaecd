/*
 * Decodes the first audio stream of a file through a Media Foundation source reader and serves it
 * as a seekable stream of PCM or IEEE float bytes. The constructor builds a reader to read the
 * output format and the length, and keeps it only when SingleReaderObject is set; otherwise Read
 * or Reposition builds a fresh one on first use. Read pulls decoded samples into a growable byte
 * array and copies from it, so a sample larger than the caller's request is kept for the next
 * call. Seeks convert byte positions to 100-nanosecond units, either at once or deferred to the
 * next Read when RepositionInRead is set.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using NAudio.CoreAudioApi.Interfaces;
using NAudio.MediaFoundation;

// ReSharper disable once CheckNamespace
namespace NAudio.Wave
{
    /// <summary>
    /// Class for reading any file that Media Foundation can play
    /// Will work with anything that contains a video or audio stream
    /// MP3, WAV, AAC, WMA - if the correct codecs are installed
    /// This must be disposed to release the Media Foundation object
    /// </summary>
    public class MediaFoundationReader : WaveStream
    {
        /// <summary>
        /// Replaced inside Read when the decoder reports a media type change, so it is not readonly
        /// like the length.
        /// </summary>
        private WaveFormat waveFormat;
        /// <summary>
        /// Byte length derived once from the duration at construction; zero when the source reports
        /// no duration.
        /// </summary>
        private readonly long length;
        private readonly MediaFoundationReaderSettings settings;
        private readonly string file;
        /// <summary>
        /// Null whenever no source reader is held; Read and Reposition create one on demand.
        /// </summary>
        private IMFSourceReader pReader;
        private long position;

        /// <summary>
        /// Grows to the largest decoded sample seen and is never shrunk.
        /// </summary>
        private byte[] decoderOutputBuffer;

        // hangs onto the buffer between calls to Read 
        private int decoderOutputBufferOffset;
        private int decoderOutputBufferCount;
        /// <summary>
        /// Byte position of a pending deferred seek, with -1 meaning none is pending.
        /// </summary>
        private long repositionTo = -1;
        private EventHandler onWaveFormatChanged;

        /// <summary>
        /// Creates a new MediaFoundationReader with optional settings
        /// </summary>
        /// <param name="file">File to read</param>
        public MediaFoundationReader(string file)
            : this(file, new MediaFoundationReaderSettings())
        {
        }

        /// <summary>
        /// Creates a new MediaFoundationReader with optional settings
        /// </summary>
        /// <param name="file">File to read</param>
        /// <param name="settings">Settings to use for reading</param>
        public MediaFoundationReader(string file, MediaFoundationReaderSettings settings)
        {
            MediaFoundationApi.Startup();

            this.settings = settings;
            this.file = file;

            pReader = CreateReader(settings);
            // Must run before GetLength, which divides by the byte rate of this format to turn the
            // duration into bytes.
            waveFormat = GetCurrentWaveFormat(pReader);

            length = GetLength(pReader);

            // Without SingleReaderObject, the reader used to probe the format is released here and
            // a new one is made by the first Read or seek.
            if (!settings.SingleReaderObject)
            {
                Marshal.ReleaseComObject(pReader);
                pReader = null;
            }
        }

        /// <summary>
        /// Builds a WaveFormat from the reader's current output type, accepting only PCM and IEEE
        /// float and throwing InvalidDataException for any other subtype.
        /// </summary>
        private WaveFormat GetCurrentWaveFormat(IMFSourceReader reader)
        {
            IMFMediaType currentMediaType;
            reader.GetCurrentMediaType(MediaFoundationInterop.MF_SOURCE_READER_FIRST_AUDIO_STREAM, out currentMediaType);
            var mediaType = new MediaType(currentMediaType);

            Debug.Assert(mediaType.MajorType == MediaTypes.MFMediaType_Audio);
            var subType = mediaType.SubType;
            var sampleRate = mediaType.SampleRate;
            var channels = mediaType.ChannelCount;
            var bitsPerSample = mediaType.BitsPerSample;

            if (subType == AudioSubtypes.MFAudioFormat_PCM)
            {
                return new WaveFormat(sampleRate, bitsPerSample, channels);
            }
            if (subType == AudioSubtypes.MFAudioFormat_Float)
            {
                return WaveFormat.CreateIeeeFloatWaveFormat(sampleRate, channels);
            }
            throw new InvalidDataException($"Unsupported audio sub type {subType}");
        }

        /// <summary>
        /// Creates a reader
        /// </summary>
        /// <param name="settings">Settings to use</param>
        /// <returns>An IMFSourceReader based on these settings</returns>
        protected virtual IMFSourceReader CreateReader(MediaFoundationReaderSettings settings)
        {
            var reader = MediaFoundationApi.CreateSourceReaderFromUrl(file);
            // Every stream is deselected first so that ReadSample delivers only the first audio
            // stream, even in files with video.
            reader.SetStreamSelection(MediaFoundationInterop.MF_SOURCE_READER_ALL_STREAMS, false);
            reader.SetStreamSelection(MediaFoundationInterop.MF_SOURCE_READER_FIRST_AUDIO_STREAM, true);

            var partialMediaType = new MediaType();
            partialMediaType.MajorType = MediaTypes.MFMediaType_Audio;
            // Only the major type and subtype are set, so the decoder converts to PCM or float
            // while keeping the source's sample rate and channel count, which GetCurrentWaveFormat
            // reads back afterwards.
            partialMediaType.SubType = settings.RequestFloatOutput ? AudioSubtypes.MFAudioFormat_Float : AudioSubtypes.MFAudioFormat_PCM;
            reader.SetCurrentMediaType(MediaFoundationInterop.MF_SOURCE_READER_FIRST_AUDIO_STREAM, IntPtr.Zero, partialMediaType.MediaFoundationObject);
            return reader;
        }

        /// <summary>
        /// Reads the presentation duration, which Media Foundation gives in 100-nanosecond units,
        /// and scales it to bytes of the current format.
        /// </summary>
        private long GetLength(IMFSourceReader reader)
        {
            var variantPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PropVariant)));
            try
            {
                var hr = reader.GetPresentationAttribute(MediaFoundationInterop.MF_SOURCE_READER_MEDIASOURCE, MediaFoundationAttributes.MF_PD_DURATION, variantPtr);
                if (hr == MediaFoundationErrors.MF_E_ATTRIBUTENOTFOUND)
                {
                    // A source without a duration attribute yields length 0 instead of an
                    // exception.
                    return 0;
                }
                if (hr != 0)
                {
                    Marshal.ThrowExceptionForHR(hr);
                }

                var variant = (PropVariant)Marshal.PtrToStructure(variantPtr, typeof(PropVariant));
                // For 16-bit stereo at 44100 Hz the byte rate is 176400, so a duration of 10000000
                // (one second) gives 10000000 * 176400 / 10000000 = 176400 bytes.
                return ((long)(ulong)variant.Value * waveFormat.AverageBytesPerSecond) / 10000000L;
            }
            finally
            {
                // Clears the variant before freeing the unmanaged block that holds it, in both the
                // success and failure paths.
                PropVariant.Clear(variantPtr);
                Marshal.FreeHGlobal(variantPtr);
            }
        }

        private void EnsureBuffer(int bytesRequired)
        {
            if (decoderOutputBuffer == null || decoderOutputBuffer.Length < bytesRequired)
            {
                decoderOutputBuffer = new byte[bytesRequired];
            }
        }

        /// <summary>
        /// Reads decoded audio into the supplied buffer
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (pReader == null)
            {
                pReader = CreateReader(settings);
            }

            // repositioning is done here so that the reader is only moved on the reading thread
            if (repositionTo != -1)
            {
                Reposition(repositionTo);
            }

            // Bytes left over from the previous sample are handed out first so that no decoded
            // audio is skipped.
            var bytesWritten = 0;
            if (decoderOutputBufferCount > 0)
            {
                bytesWritten += ReadFromDecoderBuffer(buffer, offset, count);
            }

            while (bytesWritten < count)
            {
                IMFSample sample;
                MF_SOURCE_READER_FLAG flags;
                ulong timestamp;
                int streamIndex;
                pReader.ReadSample(MediaFoundationInterop.MF_SOURCE_READER_FIRST_AUDIO_STREAM, 0, out streamIndex, out flags, out timestamp, out sample);

                // At end of stream the loop stops early, so Read can return fewer than count
                // bytes, and zero once everything has been read.
                if ((flags & MF_SOURCE_READER_FLAG.MF_SOURCE_READERF_ENDOFSTREAM) != 0)
                {
                    break;
                }

                if ((flags & MF_SOURCE_READER_FLAG.MF_SOURCE_READERF_CURRENTMEDIATYPECHANGED) != 0)
                {
                    // The format is refreshed and handlers notified before this sample's bytes are
                    // copied.
                    waveFormat = GetCurrentWaveFormat(pReader);
                    OnWaveFormatChanged();
                }

                if (sample == null)
                {
                    Debug.WriteLine($"ReadSample returned no sample for stream {streamIndex}");
                    continue;
                }

                IMFMediaBuffer mediaBuffer;
                sample.ConvertToContiguousBuffer(out mediaBuffer);
                IntPtr pAudioData;
                int maxLength;
                int currentLength;
                mediaBuffer.Lock(out pAudioData, out maxLength, out currentLength);
                // The sample is copied into managed memory so the media buffer can be unlocked and
                // released within the same iteration.
                EnsureBuffer(currentLength);
                Marshal.Copy(pAudioData, decoderOutputBuffer, 0, currentLength);
                decoderOutputBufferOffset = 0;
                decoderOutputBufferCount = currentLength;

                // Whatever part of the sample does not fit in the caller's buffer stays in
                // decoderOutputBuffer for the next Read.
                bytesWritten += ReadFromDecoderBuffer(buffer, offset + bytesWritten, count - bytesWritten);

                mediaBuffer.Unlock();
                Marshal.ReleaseComObject(mediaBuffer);
                Marshal.ReleaseComObject(sample);
            }

            // Position counts the decoded bytes actually delivered, not the bytes decoded.
            position += bytesWritten;
            return bytesWritten;
        }

        /// <summary>
        /// Copies at most needed bytes from the held sample and advances its offset, resetting the
        /// offset once the sample is used up.
        /// </summary>
        private int ReadFromDecoderBuffer(byte[] buffer, int offset, int needed)
        {
            var bytesCopied = Math.Min(needed, decoderOutputBufferCount);
            Array.Copy(decoderOutputBuffer, decoderOutputBufferOffset, buffer, offset, bytesCopied);
            decoderOutputBufferOffset += bytesCopied;
            decoderOutputBufferCount -= bytesCopied;
            if (decoderOutputBufferCount == 0)
            {
                decoderOutputBufferOffset = 0;
            }
            return bytesCopied;
        }

        /// <summary>
        /// <see cref="WaveStream.WaveFormat"/>
        /// </summary>
        public override WaveFormat WaveFormat => waveFormat;

        /// <summary>
        /// <see cref="WaveStream.Length"/>
        /// </summary>
        public override long Length => length;

        /// <summary>
        /// <see cref="WaveStream.Position"/>
        /// </summary>
        public override long Position
        {
            get
            {
                return position;
            }
            set
            {
                // Clamps to the range from 0 to length, so -5 becomes 0 and any value past the end
                // becomes length; when the duration was unknown and length is 0, every set becomes
                // 0.
                value = Math.Min(Math.Max(value, 0), length);

                if (settings.RepositionInRead)
                {
                    // the reader is moved on the next call to Read
                    repositionTo = value;
                    // Position reports the new value at once even though the reader only moves on
                    // the next Read.
                    position = value;
                    return;
                }

                Reposition(value);
            }
        }

        private void Reposition(long desiredPosition)
        {
            if (pReader == null)
            {
                pReader = CreateReader(settings);
            }

            // Converts bytes to 100-nanosecond units: at 176400 bytes per second, position 88200
            // becomes 10000000 * 88200 / 176400 = 5000000, half a second.
            var nsPosition = (10000000L * desiredPosition) / waveFormat.AverageBytesPerSecond;
            var variant = PropVariant.FromLong(nsPosition);
            var variantPtr = Marshal.AllocHGlobal(Marshal.SizeOf(variant));
            try
            {
                Marshal.StructureToPtr(variant, variantPtr, false);
                // An empty GUID selects the 100-nanosecond time format for the PROPVARIANT
                // position.
                pReader.SetCurrentPosition(Guid.Empty, variantPtr);
            }
            finally
            {
                Marshal.FreeHGlobal(variantPtr);
            }

            // Decoded bytes still held belong to the old position, so they are dropped before the
            // next Read.
            decoderOutputBufferCount = 0;
            decoderOutputBufferOffset = 0;
            position = desiredPosition;
            // Clearing the pending seek stops Read from seeking again to the same place.
            repositionTo = -1;
        }

        /// <summary>
        /// <see cref="WaveStream.Dispose(bool)"/>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The COM reader is released only on explicit disposal; the finalizer path leaves it
            // to the runtime.
            if (disposing)
            {
                if (pReader != null)
                {
                    Marshal.ReleaseComObject(pReader);
                    pReader = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Raised when the decoded wave format changes
        /// </summary>
        public event EventHandler WaveFormatChanged
        {
            add
            {
                onWaveFormatChanged += value;
            }
            remove
            {
                onWaveFormatChanged -= value;
            }
        }

        /// <summary>
        /// Copies the delegate to a local before invoking it, and does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnWaveFormatChanged()
        {
            var handler = onWaveFormatChanged;
            handler?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Settings for the MediaFoundationReader
        /// </summary>
        public class MediaFoundationReaderSettings
        {
            /// <summary>
            /// Asks the reader to deliver IEEE floating point samples instead of PCM
            /// </summary>
            public bool RequestFloatOutput { get; set; }

            /// <summary>
            /// Keeps one source reader object for the lifetime of the reader
            /// </summary>
            public bool SingleReaderObject { get; set; }

            /// <summary>
            /// Defers repositioning until the next call to Read
            /// </summary>
            public bool RepositionInRead { get; set; }
        }
    }
}
