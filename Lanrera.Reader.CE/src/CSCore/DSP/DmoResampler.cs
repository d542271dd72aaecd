/*
 * Converts audio from an upstream wave source to another wave format through the WMResampler media
 * object. Initialize builds the lock, resampler, rate ratio and native buffers that Read then uses
 * on every call. Read pulls a proportional amount of source data, feeds it to the resampler in
 * chunks and gathers the output into the caller's buffer. Position and Length are the source's
 * values scaled by the rate ratio. Dispose releases the resampler and buffers and marks the object
 * so later reads throw.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using CSCore.DMO;

namespace CSCore.DSP
{
    public class DmoResampler : WaveAggregatorBase
    {
        internal MediaBuffer InputBuffer;
        internal object LockObj;
        internal DmoOutputDataBuffer OutputBuffer;
        internal WaveFormat Outputformat;
        /// <summary>
        /// Input sample rate divided by output sample rate. For example, 44100 to 48000 gives about
        /// 0.919, and 48000 to 24000 gives 2.
        /// </summary>
        internal double Ratio;
        internal WMResampler Resampler;
        private bool _disposed;
        private int _readBufferSize;
        private byte[] _readBuffer;

        private static WaveFormat GetOutputFormat(IWaveSource source, int destinationSampleRate)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            WaveFormat sourceFormat = source.WaveFormat;
            // Keeps the source's bits per sample, channel count and format tag, so only the sample
            // rate changes.
            return new WaveFormat(destinationSampleRate, sourceFormat.BitsPerSample, sourceFormat.Channels,
                sourceFormat.WaveFormatTag);
        }

        public DmoResampler(IWaveSource source, int destinationSampleRate)
            : this(source, GetOutputFormat(source, destinationSampleRate))
        {
        }

        public DmoResampler(IWaveSource source, WaveFormat outputFormat)
            : base(source)
        {
            // This check runs after the base constructor, and before any resampler or buffer is
            // created.
            if (!WMResampler.IsAvailable)
                throw new InvalidOperationException(
                    "Resampling not supported on the current system (Windows Vista, or higher is required).");

            Initialize(source.WaveFormat, outputFormat);
        }

        public override WaveFormat WaveFormat
        {
            get { return Outputformat; }
        }

        public override long Position
        {
            // The value is derived from the source position, and the setter always throws, so
            // seeking is not possible through this object.
            get { return (InputToOutput(BaseSource.Position)); }
            set { throw new InvalidOperationException("Position can't be set."); }
        }

        public override long Length
        {
            get { return (InputToOutput(BaseSource.Length)); }
        }

        public int Quality
        {
            get { return (Resampler.Quality); }
            set { Resampler.Quality = value; }
        }

        internal void Initialize(WaveFormat inputformat, WaveFormat outputformat)
        {
            LockObj = new object();
            Outputformat = outputformat;

            Resampler = new WMResampler();
            Resampler.InputFormat = inputformat;
            Resampler.OutputFormat = outputformat;

            int maxOutputBufferSize;
            int maxInputBufferSize;
            // The maximum latencies reported for stream 0 are later used as buffer sizes,
            // multiplied by the channel count.
            Resampler.InputStreamService.GetInputMaxLatency(0, out maxInputBufferSize);
            Resampler.OutputStreamService.GetOutputMaxLatency(0, out maxOutputBufferSize);

            Ratio = (double) inputformat.SampleRate/outputformat.SampleRate;
            // Scales the output buffer by 1/Ratio, so upsampling gets a larger buffer. A Ratio of
            // 0.5 doubles it.
            maxOutputBufferSize = (int) ((maxOutputBufferSize)/Ratio);

            InputBuffer = new MediaBuffer(maxInputBufferSize*Outputformat.Channels);

            OutputBuffer = new DmoOutputDataBuffer(maxOutputBufferSize*Outputformat.Channels);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (LockObj)
            {
                if (_disposed)
                    throw new ObjectDisposedException("DmoResampler");

                try
                {
                    int startOffset = offset;
                    int inputBlockAlign = BaseSource.WaveFormat.BlockAlign;

                    // Converts the requested whole output frames into input frames. With count
                    // 4800, BlockAlign 4 and Ratio 0.919, 1200 frames become 1102 input frames,
                    // and a partial output frame is dropped.
                    var numResamples = (long) ((count/WaveFormat.BlockAlign)*Ratio);
                    var inputSamples = new byte[numResamples*inputBlockAlign];

                    int read = BaseSource.Read(inputSamples, 0, inputSamples.Length);
                    // Drops any trailing partial frame so only whole frames reach the resampler. A
                    // result of zero or less ends the read with 0.
                    read -= read%inputBlockAlign;
                    if (read <= 0)
                        return 0;

                    Array.Resize(ref inputSamples, read);

                    // Sets the allowed latency to the frames just read, then reads it back in
                    // bytes to size the chunks. InputBuffer is replaced when it is smaller than
                    // one chunk.
                    Resampler.InputStreamService.SetMaxInputLatency(0, read/inputBlockAlign);

                    //Check if we have enough input data available to process the whole buffer.
                    int maxInputBufferSize;
                    Resampler.InputStreamService.GetInputMaxLatency(0, out maxInputBufferSize);
                    maxInputBufferSize *= inputBlockAlign;

                    if (InputBuffer.MaxLength < maxInputBufferSize)
                    {
                        InputBuffer.Dispose();
                        InputBuffer = new MediaBuffer(maxInputBufferSize);
                    }

                    // A zero chunk size would copy nothing per pass and never shrink inputSamples,
                    // so the loop is skipped.
                    if ((maxInputBufferSize != 0) && (read != 0))
                    {
                        while (inputSamples.Length > 0)
                        {
                            int toCopyInput = Math.Min(maxInputBufferSize, inputSamples.Length);
                            InputBuffer.Length = toCopyInput;
                            InputBuffer.SetBufferData(inputSamples, 0, toCopyInput);

                            // Shifts the unsent bytes to the front and trims the array, so the
                            // loop ends once every byte has been sent.
                            Array.Copy(inputSamples, toCopyInput, inputSamples, 0, inputSamples.Length - toCopyInput);
                            Array.Resize(ref inputSamples, inputSamples.Length - toCopyInput);

                            Resampler.ProcessInput(0, InputBuffer, 0, 0, 0);
                            // Incomplete output means the resampler holds more for this input, so
                            // it is collected before the next input goes in.
                            do
                            {
                                Resampler.ProcessOutput(0, 1, OutputBuffer);

                                // Appends whatever the resampler produced at the running offset,
                                // so the amount written depends on the resampler, not on count.
                                OutputBuffer.GetBufferData(buffer, offset, OutputBuffer.Length);
                                offset += OutputBuffer.Length;
                            } while (OutputBuffer.StatusIncomplete);

                            // Stops feeding input when the resampler reports a new stream.
                            if (OutputBuffer.StatusNewstream)
                            {
                                break;
                            }
                        }
                    }

                    // Returns the bytes actually written, which can differ from count.
                    return offset - startOffset;
                }
                catch (ExternalException)
                {
                    // A native failure returns 0, which callers cannot tell apart from the end of
                    // the source.
                    return 0;
                }
            }
        }

        internal long InputToOutput(long position)
        {
            // Takes whole frames, divides by Ratio and converts back to bytes. With BlockAlign 4
            // and Ratio 0.919, 88200 becomes 22050 frames, then about 24000 frames, which is 96000
            // bytes.
            return ((long) ((position/WaveFormat.BlockAlign)/Ratio)*WaveFormat.BlockAlign);
        }

        internal long OutputToInput(long position)
        {
            // Inverse of InputToOutput: multiplies frames by Ratio instead of dividing.
            return ((long) ((position/WaveFormat.BlockAlign)*Ratio)*WaveFormat.BlockAlign);
        }

        /// <summary>
        ///   Disposes the MediaObject only. (Note: The source won't be disposed.)
        /// </summary>
        public void DisposeResamplerOnly()
        {
            // Passes false on to base.Dispose while still releasing the resampler and both
            // buffers.
            Dispose(false);
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode = true)]
        protected override void Dispose(bool disposing)
        {
            // The finally block marks the object disposed and runs base disposal even if releasing
            // a native object throws.
            try
            {
                SafeRelease(ref Resampler);
                SafeRelease(ref InputBuffer);
                SafeRelease(ref OutputBuffer);
            }
            finally
            {
                Debug.Assert(Resampler == null);
                Debug.Assert(InputBuffer == null);

                _disposed = true;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Nulls the field after disposing it, so a repeated Dispose skips objects already
        /// released.
        /// </summary>
        private void SafeRelease<T>(ref T obj) where T : class, IDisposable
        {
            if (obj != null)
            {
                obj.Dispose();
                obj = null;
            }
        }
    }
}
