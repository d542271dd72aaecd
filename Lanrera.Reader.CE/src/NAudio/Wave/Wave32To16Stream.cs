using System;
namespace NAudio.Wave
{
    /// <summary>
    /// Stream for converting from 32 bit to 16 bit
    /// The cheap and cheerful way. For better quality conversion, see WaveFormatConversionStream
    /// </summary>
    public class Wave32To16Stream : WaveStream
    {
        private WaveStream sourceStream;
        private readonly WaveFormat waveFormat;
        private readonly long length;
        private long position;
        private bool clip;
        private float volume;
        private readonly Object lockObject;

        /// <summary>
        /// Creates a new 16 bit Wave provider from a stream of 32 bit floating point samples
        /// </summary>
        /// <param name="sourceStream">the source stream</param>
        public Wave32To16Stream(WaveStream sourceStream)
        {
            // The 2:1 byte ratio used for length, block align, position and reads holds only for
            // 4-byte float input, so every other format is rejected here.
            if (sourceStream.WaveFormat.Encoding != WaveFormatEncoding.IeeeFloat || sourceStream.WaveFormat.BitsPerSample != 32)
            {
                throw new ArgumentException("Only 32 bit floating point is supported");
            }
            this.lockObject = new Object();
            this.sourceStream = sourceStream;
            this.waveFormat = new WaveFormat(sourceStream.WaveFormat.SampleRate, 16, sourceStream.WaveFormat.Channels);
            // Each 4-byte float becomes a 2-byte short, so 8000 source bytes give a length of
            // 4000.
            this.length = sourceStream.Length / 2;
            this.volume = 1.0f;
        }

        /// <summary>
        /// Gets or sets the output volume. Allows you to set to a value between 0 and 1 as a
        /// simple volume control 
        /// </summary>
        public float Volume
        {
            get { return this.volume; }
            set { this.volume = value; }
        }

        /// <summary>
        /// Block alignment
        /// </summary>
        public override int BlockAlign
        {
            // Stereo float frames are 8 bytes, so this reports 4.
            get { return sourceStream.BlockAlign / 2; }
        }

        /// <summary>
        /// Length of this stream (in bytes)
        /// </summary>
        public override long Length
        {
            get { return length; }
        }

        /// <summary>
        /// Position of this stream
        /// </summary>
        public override long Position
        {
            get
            {
                return position;
            }
            set
            {
                lock (lockObject)
                {
                    position = value;
                    // Source position is always kept at twice this one. Both are set under the
                    // lock so a Read never sees one without the other.
                    sourceStream.Position = value * 2;
                }
            }
        }

        /// <summary>
        /// Reads from this stream
        /// </summary>
        public override int Read(byte[] destBuffer, int offset, int numBytes)
        {
            // Each output sample needs 4 source bytes, so the source read is twice the requested
            // size.
            var sourceBuffer = new byte[numBytes * 2];
            int bytesRead;
            lock (lockObject)
            {
                bytesRead = sourceStream.Read(sourceBuffer, 0, numBytes * 2);
                Convert32To16(destBuffer, offset, sourceBuffer, bytesRead);
                position += bytesRead / 2;
            }
            return bytesRead / 2;
        }

        /// <summary>
        /// Converts 32 bit array into 16 bit array
        /// </summary>
        private void Convert32To16(byte[] destBuffer, int offset, byte[] sourceBuffer, int bytesRead)
        {
            int samplesRead = bytesRead / 4;
            for (int n = 0; n < samplesRead; n++)
            {
                float sample32 = BitConverter.ToSingle(sourceBuffer, n * 4);
                // Volume is applied before clamping, so a gain above 1 can push in-range input
                // into clipping.
                sample32 *= volume;
                if (sample32 > 1.0f)
                {
                    sample32 = 1.0f;
                    // Once set, the flag stays true. Only the Clip setter clears it.
                    clip = true;
                }
                if (sample32 < -1.0f)
                {
                    sample32 = -1.0f;
                    clip = true;
                }
                // Full scale maps to ±32767. The cast truncates toward zero, so 0.5 gives 16383.
                Int16 sample16 = (Int16)(sample32 * 32767.0f);
                byte[] sample16Bytes = BitConverter.GetBytes(sample16);
                destBuffer[offset + n * 2] = sample16Bytes[0];
                destBuffer[offset + n * 2 + 1] = sample16Bytes[1];
            }
        }

        /// <summary>
        /// WaveFormat
        /// </summary>
        public override WaveFormat WaveFormat
        {
            get { return waveFormat; }
        }

        /// <summary>
        /// Whether the data has been clipped
        /// </summary>
        /// <returns>true if the last conversion looked like it was clipping</returns>
        public bool Clip
        {
            get { return clip; }
            set { clip = value; }
        }

        /// <summary>
        /// Disposes this WaveStream
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This stream owns its source and disposes it. Nulling it makes a second Dispose
                // do nothing.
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
