using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Lanrera.Reader.CE.Classes;
using NAudio.Utils;

namespace NAudio.Wave
{
    /// <summary>
    /// WaveMixerStream32 allows you to combine several WaveStreams of the same
    /// sample rate and channel count, and have them mixed into one seamless stream.
    /// The output stream will be a mixture of all the different input streams.
    /// 
    /// To use WaveMixerStream32, simply initialise it with a list of WaveStreams
    /// that you want mixed together, and then read from this stream as normal.
    /// 
    /// The output from the WaveMixerStream32 is in 32 bit IEEE Float format to
    /// provide maximum headroom when mixing.
    /// </summary>
    [LicenseProvider(typeof(DemoLicenseProvider))]
    public class WaveMixerStream32 : WaveStream
    {
        /// <summary>
        /// lockObject guards inputStreams. Read, AddInputStream, RemoveInputStream and the Position
        /// setter all take it.
        /// </summary>
        readonly List<WaveStream> inputStreams;
        readonly object lockObject;
        private WaveFormat waveFormat;
        private long length;
        private long position;
        readonly int bytesPerSample;
        private bool autoStop;

        /// <summary>
        /// Creates a new 32 bit WaveMixerStream32
        /// </summary>
        public WaveMixerStream32()
        {
            this.inputStreams = new List<WaveStream>();
            this.lockObject = new object();
            this.bytesPerSample = 4;
            AutoStop = false;
        }

        /// <summary>
        /// Creates a new WaveMixerStream32 with the given input streams
        /// </summary>
        /// <param name="inputStreams">Input streams</param>
        /// <param name="autoStop">Automatically stop when all inputs have been read</param>
        public WaveMixerStream32(IEnumerable<WaveStream> inputStreams, bool autoStop)
            : this()
        {
            this.AutoStop = autoStop;
            foreach (WaveStream waveStream in inputStreams)
            {
                this.AddInputStream(waveStream);
            }
        }
        
        /// <summary>
        /// Add a new input to the mixer
        /// </summary>
        /// <param name="waveStream">The wave input to add</param>
        public void AddInputStream(WaveStream waveStream)
        {
            System.Diagnostics.Debug.WriteLine("FN=>\"WaveMixerStream.AddInputStream\"");
            if (waveStream != null)
            {
                // in v1.4 things generally assume 2 channels for now
                if (waveStream.WaveFormat.Channels > 2)
                    throw new ArgumentException("Must be mono or stereo input");

                if (waveStream.WaveFormat.Encoding != WaveFormatEncoding.IeeeFloat)
                    throw new ArgumentException("Must be IEEE floating point input");

                System.Diagnostics.Debug.WriteLine("* lock: inputStreams");
                lock (this.lockObject)
                {
                    // The first stream fixes the mixer's format, length and position. Later
                    // streams must match its rate and channel count, and Length grows to the
                    // longest input.
                    if (this.inputStreams.Count == 0)
                    {
                        // The mixer format is always 32-bit IEEE float, whatever input made it.
                        this.waveFormat = WaveFormat.CreateIeeeFloatWaveFormat(waveStream.WaveFormat.SampleRate, waveStream.WaveFormat.Channels);
                        this.length = waveStream.Length;
                        this.position = waveStream.Position;
                    }
                    else
                    {
                        if (waveStream.WaveFormat.SampleRate != this.waveFormat.SampleRate ||
                            waveStream.WaveFormat.Channels != this.waveFormat.Channels)
                        {
                            string format = "All incoming channels must have the same format: {0} {1}bit {2}ch";
                            // The message shows the mixer's format, not the rejected stream's.
                            string message = String.Format(format, this.waveFormat.SampleRate, this.waveFormat.BitsPerSample, this.waveFormat.Channels);

                            throw new ArgumentException(message);
                        }
                        this.length = Math.Max(this.length, waveStream.Length);
                    }
                    this.inputStreams.Add(waveStream);
                }
                System.Diagnostics.Debug.WriteLine("* unlock: inputStreams");
            }
        }

        /// <summary>
        /// Remove a WaveStream from the Input list
        /// </summary>
        /// <param name="waveStream">WaveStream to remove</param>
        public void RemoveInputStream(WaveStream waveStream)
        {
            System.Diagnostics.Debug.WriteLine("FN=>\"WaveMixerStream.RemoveInputStream\"");
            System.Diagnostics.Debug.WriteLine("* lock: inputStreams");
            lock (this.lockObject)
            {
                this.inputStreams.Remove(waveStream);
            }
            System.Diagnostics.Debug.WriteLine("* unlock: inputStreams");
        }

        /// <summary>
        /// The number of inputs to this mixer
        /// </summary>
        public int InputCount
        {
            get
            {
                // Waits at most 500 ms for the lock and throws instead of blocking behind a long
                // Read.
                if (!Monitor.TryEnter(this.lockObject, 500))
                {
                    throw new InvalidOperationException("Failed to get Input Count");
                }
                int count;
                try
                {
                    count = this.inputStreams.Count;
                }
                finally
                {
                    Monitor.Exit(this.lockObject);
                }
                return count;

            }
        }
        
        /// <summary>
        /// Automatically stop when all inputs have been read
        /// </summary>
        public bool AutoStop
        {
            get { return this.autoStop; }
            set { this.autoStop = value; }
        }

        /// <summary>
        /// Reads bytes from this wave stream
        /// </summary>
        /// <param name="buffer">The destination buffer</param>
        /// <param name="offset">Offset into the destination buffer</param>
        /// <param name="count">Number of bytes read.</param>
        /// <returns>Number of bytes read.</returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // count is rounded down to a multiple of 8 bytes, one stereo float frame. Example:
            // 1027 becomes 1024.
            count -= count % 8;

            // The output is zeroed first, so summing starts from silence, and inputs that add
            // nothing leave silence.
            Array.Clear(buffer, offset, count);
            byte[] readBuffer = new byte[count];
            int num = 0;
            lock (this.lockObject)
            {
                foreach (WaveStream waveStream in this.inputStreams)
                {
                    // Inputs that report no data for the full count are skipped this call.
                    if (waveStream.HasData(count))
                    {
                        int bytesRead = waveStream.Read(readBuffer, 0, count);
                        // With AutoStop, the count returned is the longest single read. Shorter inputs leave
                        // silence at the end of the block.
                        num = Math.Max(num, bytesRead);
                        if (bytesRead > 0)
                        {
                            SumFloatSamples(buffer, offset, readBuffer, bytesRead);
                        }
                    }
                }
            }
            // Without AutoStop the full block is returned, padded with silence.
            if (!this.autoStop)
            {
                num = count;
            }
            // Position advances by the bytes returned, after the lock is released.
            this.position += num;
            return num;
        }

        /// <summary>
        /// Samples are added in place with no clipping, so the sums can go beyond ±1.0. Example:
        /// 0.75 + 0.5 gives 1.25.
        /// </summary>
        private static void SumFloatSamples(byte[] destBuffer, int offset, byte[] sourceBuffer, int bytesRead)
        {
            // A trailing partial sample of fewer than 4 bytes is ignored.
            for (int n = 0; n + 4 <= bytesRead; n += 4)
            {
                float sample = BitConverter.ToSingle(destBuffer, offset + n) + BitConverter.ToSingle(sourceBuffer, n);
                byte[] sampleBytes = BitConverter.GetBytes(sample);
                Buffer.BlockCopy(sampleBytes, 0, destBuffer, offset + n, 4);
            }
        }

        /// <summary>
        /// <see cref="WaveStream.BlockAlign"/>
        /// </summary>
        public override int BlockAlign
        {
            get
            {
                return this.waveFormat.Channels * 8;
            }
        }
        
        /// <summary>
        /// <see cref="Stream.Length"/>
        /// </summary>
        public override long Length
        {
            get
            {
                return this.length;
            }
        }
        
        /// <summary>
        /// <see cref="Stream.Position"/>
        /// </summary>
        public override long Position
        {
            get
            {
                return this.position;
            }
            set
            {
                // Every input is seeked to the same byte offset. This relies on the matching
                // formats that AddInputStream enforces.
                lock (this.lockObject)
                {
                    foreach (WaveStream waveStream in this.inputStreams)
                    {
                        waveStream.Position = value;
                    }
                    this.position = value;
                }
            }
        }

        /// <summary>
        /// <see cref="WaveStream.WaveFormat"/>
        /// </summary>
        public override WaveFormat WaveFormat
        {
            get
            {
                return this.waveFormat;
            }
        }

        /// <summary>
        /// Disposes this WaveStream
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Input streams are neither removed nor disposed here.
            System.Diagnostics.Debug.WriteLine("FN=>\"WaveMixerStream.Dispose\"");
            base.Dispose(disposing);
            System.Diagnostics.Debug.WriteLine("-> end");
        }
    }   
}
