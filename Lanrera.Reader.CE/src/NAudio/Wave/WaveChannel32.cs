using System;
using System.Runtime.ExceptionServices;
namespace NAudio.Wave
{
    using SampleProviders;
    /// <summary>
    /// Converts any incoming WaveStream to 32 bit floating point, allows stereo panning, and
    /// allows fading in and out.
    /// Is an NAudio WaveStream, and so can be used for playback or conversion.
    /// </summary>
    public class WaveChannel32 : WaveStream, ISampleNotifier
    {
        private WaveStream sourceStream;

        private readonly WaveFormat waveFormat;
        private readonly long length;
        private readonly int destBytesPerSample;
        private readonly int sourceBytesPerSample;
        /// <summary>
        /// Volatile so that values set from another thread are seen by Read, which does not lock to
        /// read them.
        /// </summary>
        private volatile float volume;
        private volatile float pan;
        private long position;
        private readonly ISampleChunkConverter sampleChunkConverter;
        /// <summary>
        /// Guards position, source reads and the handler list together.
        /// </summary>
        private readonly object repositionLock = new object();
        private EventHandler<SampleEventArgs> sampleHandler;
        private SampleEventArgs sampleEventArgs;

        private bool padWithZeroes;

        /// <summary>
        /// Creates a new WaveChannel32
        /// </summary>
        /// <param name="sourceStream">the source stream</param>
        /// <param name="volume">stream volume (1 is 0dB)</param>
        /// <param name="pan">pan control (-1 to 1)</param>
        public WaveChannel32(WaveStream sourceStream, float volume, float pan)
        {
            this.sourceStream = sourceStream;

            var converters = new ISampleChunkConverter[]
            {
                new Mono8SampleChunkConverter(),
                new Stereo8SampleChunkConverter(),
                new Mono16SampleChunkConverter(),
                new Stereo16SampleChunkConverter(),
                new Mono24SampleChunkConverter(),
                new Stereo24SampleChunkConverter(),
                new MonoFloatSampleChunkConverter(),
                new StereoFloatSampleChunkConverter(),
            };
            // The first converter whose Supports accepts the format wins. If none accepts it,
            // construction fails.
            foreach (var converter in converters)
            {
                if (converter.Supports(sourceStream.WaveFormat))
                {
                    sampleChunkConverter = converter;
                    break;
                }
            }
            if (sampleChunkConverter == null)
            {
                throw new ArgumentException("Unsupported source stream format");
            }

            // output is always stereo 32 bit floating point
            waveFormat = WaveFormat.CreateIeeeFloatWaveFormat(sourceStream.WaveFormat.SampleRate, 2);
            // Bytes per frame across all channels, e.g. 16-bit stereo gives 4.
            sourceBytesPerSample = (sourceStream.WaveFormat.BitsPerSample / 8) * sourceStream.WaveFormat.Channels;
            // This uses the WaveFormat property, so waveFormat must be assigned first. Example:
            // 44100 bytes of 16-bit mono (2 bytes per frame) give 22050 frames, times 8, which is
            // 176400 bytes. A trailing partial frame is dropped.
            length = sourceStream.Length / sourceBytesPerSample * 4 * ((long)WaveFormat.Channels);
            destBytesPerSample = 4*WaveFormat.Channels;
            this.volume = volume;
            this.pan = pan;
            padWithZeroes = true;
            // One instance is reused for every sample, so handlers must copy Left and Right rather
            // than keep the object.
            sampleEventArgs = new SampleEventArgs(0,0);
        }

        /// <summary>
        /// Both conversions truncate to whole frames. For example, 20 dest bytes are 2 frames,
        /// which is 4 bytes of 16-bit mono.
        /// </summary>
        private long SourceToDest(long sourceBytes)
        {
            return (sourceBytes / sourceBytesPerSample) * destBytesPerSample;
        }

        private long DestToSource(long destBytes)
        {
            return (destBytes / destBytesPerSample) * sourceBytesPerSample;
        }

        /// <summary>
        /// Creates a WaveChannel32 with default volume and pan
        /// </summary>
        /// <param name="sourceStream">the source stream</param>
        public WaveChannel32(WaveStream sourceStream)
            : this(sourceStream, 1.0f, 0.0f)
        {

        }

        /// <summary>
        /// Block Alignment (dest bytes per sample x channels)
        /// </summary>
        public override int BlockAlign
        {
            get { return destBytesPerSample; }
        }


        /// <summary>
        /// Length of this Wave Stream (in bytes)
        /// </summary>
        public override long Length
        {
            get { return length; }
        }

        /// <summary>
        /// Current position within this wave stream
        /// </summary>
        public override long Position
        {
            get
            {
                return position;
            }
            set
            {
                lock (repositionLock)
                {
                    // Values past the end are clamped to Length, then rounded down to a frame
                    // start, so 13 becomes 8.
                    value = Math.Min(value, this.Length);
                    // make sure we always read a round number of blocks
                    long requiredPosition = value - (value % destBytesPerSample);
                    this.position = requiredPosition;
                    sourceStream.Position = DestToSource(position);
                }
            }
        }

        /// <summary>
        /// Reads bytes from this wave stream
        /// </summary>
        /// <param name="destBuffer">The destination buffer</param>
        /// <param name="offset">Offset into the destination buffer</param>
        /// <param name="numBytes">Number of bytes read.</param>
        /// <returns>Number of bytes read.</returns>
        public override int Read(byte[] destBuffer, int offset, int numBytes)
        {
            int bytesWritten = 0;
            lock (repositionLock)
            {
                var destWaveBuffer = new WaveBuffer(destBuffer);
                // The converter is asked for whole stereo frames, numBytes / 8.
                sampleChunkConverter.LoadNextChunk(sourceStream, numBytes / destBytesPerSample);

                float left;
                float right;
                // offset is in bytes, but FloatBuffer is indexed in 4-byte floats.
                int outIndex = offset / 4;
                while (bytesWritten < numBytes && sampleChunkConverter.GetNextSample(out left, out right))
                {
                    // Pan only attenuates the opposite side. Pan 0.5 leaves right at full and left
                    // at half, and pan 0 leaves both at full.
                    left *= volume * (pan <= 0 ? 1 : 1 - pan);
                    right *= volume * (pan >= 0 ? 1 : 1 + pan);
                    destWaveBuffer.FloatBuffer[outIndex++] = left;
                    destWaveBuffer.FloatBuffer[outIndex++] = right;
                    bytesWritten += destBytesPerSample;

                    // Handlers get post-volume, post-pan values. They run while repositionLock is
                    // held, so a slow handler delays Position changes.
                    if (sampleHandler != null)
                    {
                        RaiseSample(left, right);
                    }
                }

                if (padWithZeroes && bytesWritten < numBytes)
                {
                    // The padded silence is counted as written, so playback never sees an end.
                    // position keeps advancing and can pass Length.
                    Array.Clear(destBuffer, offset + bytesWritten, numBytes - bytesWritten);
                    bytesWritten = numBytes;
                }

                this.position += bytesWritten;
            }
            return bytesWritten;
        }

        /// <summary>
        /// Determines whether this WaveStream has data to return
        /// </summary>
        public override bool HasData(int count)
        {
            // Reports no data once position reaches length, even if the source still has data.
            return sourceStream.HasData(count) && position < length;
        }

        /// <summary>
        /// Indicates whether to pad with zeroes when reaching the end of the source WAV.
        /// Should be true when used for playback, but false when used for conversion
        /// </summary>
        public bool PadWithZeroes
        {
            get { return padWithZeroes; }
            set { padWithZeroes = value; }
        }

        /// <summary>
        /// WaveFormat of this stream
        /// </summary>
        public override WaveFormat WaveFormat
        {
            get { return waveFormat; }
        }

        /// <summary>
        /// Volume of this channel. 1.0 = full scale
        /// </summary>
        public float Volume
        {
            get
            {
                return volume;
            }
            set
            {
                volume = value;
            }
        }

        /// <summary>
        /// Pan of this channel (from -1 to 1)
        /// </summary>
        public float Pan
        {
            get
            {
                return pan;
            }
            set
            {
                pan = value;
            }
        }

        /// <summary>
        /// Raised for each sample pair that is read
        /// </summary>
        public event EventHandler<SampleEventArgs> Sample
        {
            add
            {
                lock (repositionLock)
                {
                    sampleHandler += value;
                }
            }
            remove
            {
                lock (repositionLock)
                {
                    sampleHandler -= value;
                }
            }
        }

        private void RaiseSample(float left, float right)
        {
            // A local copy keeps the delegate from changing between the null check and the call.
            var handler = sampleHandler;
            if (handler == null)
                return;
            sampleEventArgs.Left = left;
            sampleEventArgs.Right = right;
            handler(this, sampleEventArgs);
        }

        /// <summary>
        /// Disposes this WaveStream
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The source is owned and disposed here. Nulling it makes a repeat Dispose a
                // no-op.
                if (sourceStream != null)
                {
                    sourceStream.Dispose();
                    sourceStream = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
