using System;

namespace CSCore.Streams.SampleConverter
{
    /// <summary>
    ///     Provides an abstract base class for converters reading samples from an <see cref="T:CSCore.IWaveSource"/>.
    /// </summary>
    public abstract class WaveToSampleBase : ISampleSource
    {
        private readonly WaveFormat _waveFormat;

        /// <summary>
        ///     The underlying <see cref="IWaveSource"/>.
        /// </summary>
        protected internal IWaveSource Source;

        /// <summary>
        ///     Buffer used to read the data from the <see cref="Source"/>.
        /// </summary>
        protected internal byte[] Buffer;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaveToSampleBase"/> class.
        /// </summary>
        /// <param name="source">The source <see cref="IWaveSource"/>.</param>
        protected WaveToSampleBase(IWaveSource source)
        {
        }

        /// <summary>
        ///     Gets the <see cref="WaveFormat"/> of the source.
        /// </summary>
        public WaveFormat WaveFormat
        {
            get { return null; }
        }

        /// <summary>
        ///     Gets or sets the position in bytes.
        /// </summary>
        public long Position
        {
            get { return 0L; }
            set { }
        }

        /// <summary>
        ///     Gets the length of the source in bytes.
        /// </summary>
        public long Length
        {
            get { return 0L; }
        }

        /// <summary>
        ///     Returns always true.
        /// </summary>
        public bool CanSeek
        {
            get { return true; }
        }

        /// <summary>
        ///     Reads a sequence of samples from the <see cref="WaveToSampleBase"/> and advances the 
        ///     position within that <see cref="WaveToSampleBase"/> by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of samples. When this method returns, the buffer
        ///     contains the specified byte array with the values between offset and 
        ///     (offset + count - 1) replaced by the bytes read from the current source.
        /// </param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin 
        ///     storing the data read from the current stream.
        /// </param>
        /// <param name="count">The maximum number of samples to be read from the current stream.
        /// </param>
        /// <returns>The total number of samples read into the buffer. This can be
        /// less than the number of bytes requested if that many bytes are not 
        /// currently available in the source, or zero if the end of the stream
        /// is reached.
        /// </returns>
        public abstract int Read(float[] buffer, int offset, int count);

        /// <summary>
        ///     Disposes the <see cref="WaveToSampleBase"/>.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        ///     Disposes the <see cref="WaveToSampleBase"/>.
        /// </summary>
        /// <param name="disposing"><see langword="true" /> to release both managed and unmanaged resources; 
        /// <see langword="false" /> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        ///     Converts the <see cref="IWaveSource"/> to a <see cref="ISampleSource"/>.
        /// </summary>
        /// <param name="source">The source <see cref="IWaveSource"/>.</param>
        /// <returns>The converted <see cref="ISampleSource"/>.</returns>
        public static ISampleSource CreateConverter(IWaveSource source)
        {
            return null;
        }

    }
}
