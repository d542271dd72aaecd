using System;
using System.ComponentModel;
using Lanrera.Reader.CE.Classes;
using NAudio.Wave.Compression;

namespace NAudio.Wave
{
    /// <summary>
    /// WaveStream that converts its source stream into another WaveFormat using ACM
    /// </summary>
    [LicenseProvider(typeof(DemoLicenseProvider))]
    public class WaveFormatConversionStream : WaveStream
    {
        private AcmStream acmStream;
        private readonly WaveStream sourceStream;

        private readonly WaveFormat destFormat;
        private long destBytesRequired;
        private long sourceBytesRequired;

        private int preferredSourceReadSize;
        private int preferredDestReadSize; 
        private int leftoverDestBytes;
        private int leftoverDestOffset;
        
        /// <summary>
        /// Creates a stream that delivers PCM audio from the supplied input stream
        /// </summary>
        /// <param name="sourceStream">WaveStream to read from</param>
        public static WaveStream CreatePcmStream(WaveStream sourceStream)
        {
            // PCM input comes back as the same instance, not a wrapper, so disposing the result
            // also disposes the source.
            if (sourceStream.WaveFormat.Encoding == WaveFormatEncoding.Pcm)
            {
                return sourceStream; // no need to convert
            }

            if (sourceStream.WaveFormat.Encoding == WaveFormatEncoding.Extensible)
            {
                return sourceStream; // suspect this is a channel configuration - can't convert with just ACM
            }

            // The target keeps the source sample rate, bit depth and channel count; only the
            // encoding changes to PCM. A compressed source reporting under 8 bits per sample (0
            // or 4, say) gets 16-bit PCM.
            var pcmFormat = new WaveFormat(sourceStream.WaveFormat.SampleRate, sourceStream.WaveFormat.BitsPerSample, sourceStream.WaveFormat.Channels);

            if (pcmFormat.BitsPerSample < 8)
                pcmFormat = new WaveFormat(pcmFormat.SampleRate, 16, pcmFormat.Channels);

            var formatConversionStream = new WaveFormatConversionStream(pcmFormat, sourceStream);
            return formatConversionStream;
        }

        /// <summary>
        /// Creates a new WaveFormatConversionStream to convert one WaveFormat into another
        /// </summary>
        /// <param name="targetFormat">Target WaveFormat</param>
        /// <param name="sourceStream">The source stream</param>
        public WaveFormatConversionStream(WaveFormat targetFormat, WaveStream sourceStream)
        {
            this.sourceStream = sourceStream;
            this.destFormat = targetFormat;

            acmStream = new AcmStream(sourceStream.WaveFormat, targetFormat);

            // A read chunk is at most one second of source audio and never larger than the ACM
            // source buffer. It is then rounded down to whole blocks so the codec never gets a
            // partial block. Example: 16000 bytes/s, a 65536-byte buffer and BlockAlign 1024 give
            // 15360.
            preferredSourceReadSize = Math.Min(sourceStream.WaveFormat.AverageBytesPerSecond, acmStream.SourceBuffer.Length);
            if (sourceStream.WaveFormat.BlockAlign > 0)
                preferredSourceReadSize -= preferredSourceReadSize % sourceStream.WaveFormat.BlockAlign;

            sourceBytesRequired = sourceStream.Length;
            // The length is estimated from the average byte rates, not found by decoding.
            destBytesRequired = (long)SourceToDest((int)sourceBytesRequired);

            // A zero estimate throws. This covers an empty source stream as well as a source with
            // no average byte rate.
            if (destBytesRequired == 0)
            {
                throw new InvalidOperationException("Cannot convert from source format to destinationformat");
            }
        }

        /// <summary>
        /// Converts source bytes to destination bytes
        /// </summary>
        /// <param name="source">Source Byte Count</param>
        /// <returns>Destination bytes</returns>
        [Obsolete("can be unreliable, use of this method not encouraged")]
        public int SourceToDest(int source)
        {
            return (int)EstimateSourceToDest(source);
        }

        /// <summary>
        /// Scales by the ratio of the average byte rates, then rounds down to a whole destination
        /// block. Example: 1000 source bytes at 8000 bytes/s into 32000 bytes/s with BlockAlign 4
        /// give 4000.
        /// </summary>
        private long EstimateSourceToDest(long source)
        {
            int sourceAverageBytes = sourceStream.WaveFormat.AverageBytesPerSecond;
            // A zero rate returns 0 instead of dividing by zero.
            if (sourceAverageBytes == 0)
                return 0L;
            // Multiplying before dividing keeps precision, and the long product does not overflow
            // for int-sized inputs.
            long dest = source * destFormat.AverageBytesPerSecond / sourceAverageBytes;
            if (destFormat.BlockAlign > 0)
                dest -= dest % destFormat.BlockAlign;
            return dest;
        }

        /// <summary>
        /// This is the inverse of EstimateSourceToDest, rounded down to whole source blocks.
        /// </summary>
        private long EstimateDestToSource(long dest)
        {
            int destAverageBytes = destFormat.AverageBytesPerSecond;
            if (destAverageBytes == 0)
                return 0L;
            long source = dest * sourceStream.WaveFormat.AverageBytesPerSecond / destAverageBytes;
            if (sourceStream.WaveFormat.BlockAlign > 0)
                source -= source % sourceStream.WaveFormat.BlockAlign;
            return source;
        }
        
        /// <summary>
        /// DestToSource conversion
        /// </summary>
        /// <param name="dest">Number of destination bytes</param>
        /// <returns>Corresponding number of source bytes</returns>
        [Obsolete("can be unreliable, use of this method not encouraged")]
        public int DestToSource(int dest)
        {
            return (int)EstimateDestToSource(dest);
        }
        
        /// <summary>
        /// <see cref="Stream.Length"/>
        /// </summary>
        public override long Length
        {
            get
            {
                return destBytesRequired;
            }
        }
        
        /// <summary>
        /// Stream position
        /// </summary>
        public override long Position
        {
            // Position is in destination bytes, like Length: the source position scaled by the
            // byte rates, less the converted bytes not yet read. Setting it drops those bytes.
            get
            {
                return EstimateSourceToDest(sourceStream.Position) - leftoverDestBytes;
            }
            set
            {
                sourceStream.Position = EstimateDestToSource(value);
                leftoverDestBytes = 0;
            }
        }

        /// <summary>
        /// <see cref="WaveStream.WaveFormat"/>
        /// </summary>
        public override WaveFormat WaveFormat
        {
            get
            {
                return destFormat;
            }
        }

        /// <summary>
        /// Reads bytes from this stream
        /// </summary>
        /// <param name="buffer">Buffer to read into</param>
        /// <param name="offset">Offset within buffer to write to</param>
        /// <param name="count">Number of bytes required</param>
        /// <returns>Number of bytes read</returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int bytesWritten = 0;

            // PCM or float sources between 500 and 30000 bytes/s bypass ACM when they are already
            // in destFormat, so their bytes are copied unchanged.
            if (this.sourceStream.WaveFormat.AverageBytesPerSecond > 500 && sourceStream.WaveFormat.AverageBytesPerSecond < 30000 &&
                (sourceStream.WaveFormat.Encoding == WaveFormatEncoding.Pcm || sourceStream.WaveFormat.Encoding == WaveFormatEncoding.IeeeFloat) &&
                sourceStream.WaveFormat.Equals(destFormat))
            {
                bytesWritten = sourceStream.Read(buffer, offset, count);
            }
            else if (this.acmStream != null)
            {
                int destBytesConverted = 0;

                int sourceReadSize = preferredSourceReadSize;

                // Each pass copies as much of the converted output as still fits, or, when none
                // is left, converts one source chunk.
                while (bytesWritten < count)
                {
                    if (leftoverDestBytes > 0)
                    {
                        // Converted bytes beyond count stay in the ACM buffer for the next read.
                        int outputToWrite = Math.Min(count - bytesWritten, leftoverDestBytes);

                        Array.Copy(acmStream.DestBuffer, leftoverDestOffset, buffer, offset, outputToWrite);
                        offset += outputToWrite;
                        bytesWritten += outputToWrite;
                        leftoverDestOffset += outputToWrite;
                        leftoverDestBytes -= outputToWrite;
                        continue;
                    }

                    int bytesRead = sourceStream.Read(acmStream.SourceBuffer, 0, sourceReadSize);
                    if (bytesRead == 0)
                    {
                        // The source is exhausted. It counts as the end if the estimated
                        // destination position is within Channels * BitsPerSample bytes of Length,
                        // for example 32 for 16-bit stereo. Otherwise it throws.
                        long sourcePosition = sourceStream.Position;
                        long destPosition = SourceToDest((int) sourceStream.Position);
                        if (Math.Abs(destBytesRequired - destPosition) < destFormat.Channels * destFormat.BitsPerSample)
                        {
                            // we got to the end
                            return bytesWritten;
                        }
                        else
                        {
                            throw new InvalidOperationException(String.Format("Read zero bytes from stream with {0} bytes left to go sourcePos={1}, destPos={2}, destRequired={3}",
                                count - bytesWritten, sourcePosition, destPosition, destBytesRequired));
                        }
                    }

                    destBytesConverted = acmStream.Convert(bytesRead, out var sourceBytesConverted);
                    if (destBytesConverted == 0)
                    {
                        // seeing this on decompressing WMA
                        continue;
                    }

                    leftoverDestOffset = 0;
                    leftoverDestBytes = destBytesConverted;
                    // After a short read, the next request asks for fewer bytes.
                    if (bytesRead < sourceReadSize)
                    {
                        sourceReadSize -= bytesRead;
                    }
                }
            }

            return bytesWritten;
        }
        
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">True if disposing (not from finalizer)</param>
        protected override void Dispose(bool disposing)
        {
            // The ACM stream is released only on an explicit Dispose, not from the finalizer path.
            if (disposing)
            {
                if (acmStream != null)
                {
                    acmStream.Dispose();
                    acmStream = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
