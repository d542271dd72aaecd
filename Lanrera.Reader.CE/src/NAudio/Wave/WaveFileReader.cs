using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace NAudio.Wave
{
    /// <summary>
    /// This class supports the reading of WAV files,
    /// providing a repositionable WAV file reader that
    /// can provide sample by sample data (as providing an ISampleProvider)
    /// </summary>
    public class WaveFileReader : WaveStream
    {
        private readonly WaveFormat waveFormat;
        private readonly bool ownInput;
        private readonly long dataPosition;
        private readonly long dataChunkLength;
        private readonly List<RiffChunk> chunks = new List<RiffChunk>();
        private readonly object repositionLock = new object();
        private Stream waveStream;

        /// <summary>
        /// Supports opening a WAV file
        /// </summary>
        /// <param name="waveFile">The WAV File to open</param>
        public WaveFileReader(string waveFile)
            : this(File.OpenRead(waveFile))
        {
            // Only a file opened by this constructor is disposed with the reader; a stream passed
            // in stays the caller's to close.
            ownInput = true;
        }

        /// <summary>
        /// Creates a Wave File Reader based on an input stream
        /// </summary>
        /// <param name="inputStream">The input stream containing a WAV file including header</param>
        public WaveFileReader(Stream inputStream)
        {
            this.waveStream = inputStream;
            var chunkReader = new WaveFileChunkReader();
            // The header is parsed before anything else because format, data offset and data
            // length are all read from it.
            chunkReader.ReadWaveHeader(inputStream);
            waveFormat = chunkReader.WaveFormat;
            dataPosition = chunkReader.DataChunkPosition;
            dataChunkLength = chunkReader.DataChunkLength;
            chunks.AddRange(chunkReader.RiffChunks);
            // Moves the underlying stream to the first byte of audio data, so the first Read
            // returns samples rather than header bytes.
            Position = 0;
        }

        /// <summary>
        /// Gets information about which additional chunks have been read from the file
        /// </summary>
        public List<RiffChunk> ExtraChunks
        {
            get { return chunks; }
        }

        /// <summary>
        /// Gets the data for the specified chunk
        /// </summary>
        public byte[] GetChunkData(RiffChunk chunk)
        {
            // The current position is saved and restored so reading a chunk does not disturb
            // playback.
            var oldPosition = waveStream.Position;
            // The chunk's stream position is already past its 8-byte header, on the payload.
            waveStream.Position = chunk.StreamPosition;
            var result = new byte[chunk.Length];
            waveStream.Read(result, 0, chunk.Length);
            waveStream.Position = oldPosition;
            return result;
        }

        /// <summary>
        /// Cleanup
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The stream is only touched on an explicit dispose, never from a finaliser.
            if (disposing)
            {
                if (ownInput)
                    waveStream.Dispose();
            }
           
            base.Dispose(disposing);
        }

        /// <summary>
        /// <see cref="WaveStream.WaveFormat"/>
        /// </summary>
        public override WaveFormat WaveFormat => waveFormat;

        /// <summary>
        /// <see cref="Stream.Length"/>
        /// </summary>
        public override long Length => dataChunkLength;

        /// <summary>
        /// Number of sample frames
        /// </summary>
        public long SampleCount => dataChunkLength / BlockAlign;
        /// <summary>
        /// <see cref="Stream.Position"/>
        /// </summary>
        public override long Position
        {
            // Positions are relative to the start of the data chunk, so 0 is the first audio byte,
            // not the file start.
            get => waveStream.Position - dataPosition;
            set
            {
                // The same lock as Read, so a seek cannot land between Read's bounds check and its
                // read.
                lock (repositionLock)
                {
                    // Out-of-range values are clamped to 0..Length instead of throwing.
                    if (value < 0)
                        value = 0;
                    else if (value > Length)
                        value = Length;
                    // Rounds down to a whole frame so reads never start mid-sample, for example 10
                    // with BlockAlign 4 becomes 8.
                    value -= (value % BlockAlign);

                    // Converts back to an offset in the underlying stream.
                    waveStream.Position = value + dataPosition;
                }
            }
        }
        /// <summary>
        /// <see cref="Stream.Read"/>
        /// </summary>
        public override int Read(byte[] array, int offset, int count)
        {
            lock (repositionLock)
            {
                // Caps the read at the end of the data chunk so trailing chunks are never returned
                // as audio; at the end count becomes 0.
                if (Position + count > dataChunkLength)
                    count = (int)(dataChunkLength - Position);

                return waveStream.Read(array, offset, count);
            }
        }

        /// <summary>
        /// Attempts to read the next sample or group of samples as floating point normalised into the range -1.0f to 1.0f
        /// </summary>
        /// <returns>an array of samples, 1 for mono, 2 for stereo</returns>
        public float[] ReadNextSampleFrame()
        {
            // Handles 16- and 24-bit PCM and 32-bit IEEE float; any other format throws.
            switch (waveFormat.Encoding)
            {
                case WaveFormatEncoding.Pcm:
                    if (waveFormat.BitsPerSample == 16)
                    {
                        float[] result = new float[waveFormat.Channels];
                        byte[] raw = new byte[waveFormat.Channels * 2];
                        // A short read means the data has run out, and the partial frame is
                        // dropped.
                        if (Read(raw, 0, raw.Length) < raw.Length)
                            return null;
                        for (int n = 0; n < waveFormat.Channels; n++)
                        {
                            // Dividing by 32768 maps -32768..32767 to -1.0 up to just under 1.0.
                            result[n] = BitConverter.ToInt16(raw, n * 2) / 32768F;
                        }
                        return result;
                    }
                    if (waveFormat.BitsPerSample == 24)
                    {
                        float[] result = new float[waveFormat.Channels];
                        byte[] raw = new byte[waveFormat.Channels * 3];
                        if (Read(raw, 0, raw.Length) < raw.Length)
                            return null;
                        for (int n = 0; n < waveFormat.Channels; n++)
                        {
                            int offset = n * 3;
                            // Little-endian 24-bit; casting the top byte to sbyte sign-extends it,
                            // for example bytes 00 00 80 give -8388608, which is -1.0.
                            result[n] = (((sbyte)raw[offset + 2] << 16) | (raw[offset + 1] << 8) | raw[offset]) / 8388608F;
                        }
                        return result;
                    }
                    throw new InvalidOperationException("Only 16 bit audio supported");
                   
                case WaveFormatEncoding.IeeeFloat:
                    if (waveFormat.BitsPerSample == 32)
                    {
                        float[] result = new float[waveFormat.Channels];
                        byte[] raw = new byte[waveFormat.Channels * 4];
                        if (Read(raw, 0, raw.Length) < raw.Length)
                            return null;
                        for (int n = 0; n < waveFormat.Channels; n++)
                        {
                            // Float samples are returned as stored, with no clamping to -1..1.
                            result[n] = BitConverter.ToSingle(raw, n * 4);
                        }
                        return result;
                    }
                    throw new InvalidOperationException("Only 32 bit float audio supported");
                default:
                    throw new InvalidOperationException("Unsupported sample encoding");
            }
        }

        /// <summary>
        /// Attempts to read a sample into a float. n.b. only works for 16 bit audio
        /// </summary>
        /// <param name="sampleValue">sample value, normalised into the range -1.0f to 1.0f</param>
        /// <returns>true if successful, false if at the end of the file</returns>
        [Obsolete("Use ReadNextSampleFrame instead (this version does not support stereo properly)")]
        public bool TryReadFloat(out float sampleValue)
        {
            // Set first so the out value is defined when false is returned.
            sampleValue = 0.0f;
            switch (waveFormat.Encoding)
            {
                case WaveFormatEncoding.Pcm:
                    if (waveFormat.BitsPerSample == 16)
                    {
                        if (Position >= Length)
                            return false;
                        // Reads a single sample, not a frame, so with stereo the channels
                        // alternate across calls.
                        byte[] raw = new byte[2];
                        if (Read(raw, 0, raw.Length) < raw.Length)
                            return false;
                        sampleValue = BitConverter.ToInt16(raw, 0)/32768.0F;
                        return true;
                    }
                    if (waveFormat.BitsPerSample == 24)
                    {
                        byte[] raw = new byte[3];
                        if (Read(raw, 0, raw.Length) < raw.Length)
                            return false;
                        sampleValue = (((sbyte)raw[2] << 16) | (raw[1] << 8) | raw[0]) / 8388608F;
                        return true;
                    }
                    throw new InvalidOperationException("Only 16 bit audio supported");

                case WaveFormatEncoding.IeeeFloat:
                    if (waveFormat.BitsPerSample == 32)
                    {
                        byte[] raw = new byte[4];
                        if (Read(raw, 0, raw.Length) < raw.Length)
                            return false;
                        sampleValue = BitConverter.ToSingle(raw, 0);
                        return true;
                    }
                    throw new InvalidOperationException("Only 32 bit float audio supported");
                default:
                    throw new InvalidOperationException("Unsupported sample encoding");
            }

        }
    }
}
