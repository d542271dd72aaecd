using System;

namespace CSCore.Streams
{
    /// <summary>
    ///     Wrapper for an <see cref="IWaveSource"/> intended for use in many threads at a time.
    /// </summary>
    /// <typeparam name="TBaseSource">Type of the <see cref="BaseSource"/>.</typeparam>
    /// <typeparam name="T">Type of the provided sample format.</typeparam>
    public class SynchronizedWaveSource<TBaseSource, T> : IAggregator<T, TBaseSource>
        where TBaseSource : class, IReadableAudioSource<T>
    {
        private readonly object _lockObj;
        private TBaseSource _waveSource;
        private bool _disposed;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SynchronizedWaveSource{TBaseSource, T}"/> class.
        /// </summary>
        /// <param name="baseWaveSource">The <see cref="IWaveSource"/> to be used.</param>
        public SynchronizedWaveSource(TBaseSource baseWaveSource)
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
        ///     Gets or sets the position.
        /// </summary>
        public long Position
        {
            get { return 0L; }
            set { }
        }

        /// <summary>
        ///     Gets the length of the <see cref="SynchronizedWaveSource{TBaseSource, T}"/>.
        /// </summary>
        public long Length
        {
            get { return 0L; }
        }

        /// <summary>
        ///     Gets a value that indicates whether the current stream supports seeking.
        /// </summary>
        public bool CanSeek
        {
            // This is a constant true that does not consult the wrapped source, so the wrapper
            // reports seeking whatever the source supports.
            get { return true; }
        }

        /// <summary>
        ///     Gets the underlying <see cref="BaseSource"/>.
        /// </summary>
        public TBaseSource BaseSource
        {
            get { return null; }
            set { }
        }

        /// <summary>
        ///     Reads a sequence of elements from the current <see cref="SynchronizedWaveSource{TBaseSource, T}"/>.
        /// </summary>
        /// <param name="buffer">An array of elements.
        /// </param>
        /// <param name="offset">The zero-based offset in buffer at which to begin
        /// storing the data read from the current stream.
        /// </param>
        /// <param name="count">The maximum number of elements to be read from the current stream.
        /// </param>
        /// <returns>The total number of elements read into the buffer.
        /// </returns>
        public int Read(T[] buffer, int offset, int count)
        {
            return 0;
        }

        /// <summary>
        ///     Converts the specified <see cref="SynchronizedWaveSource{TBaseSource, T}"/> to 
        ///     <see cref="BaseSource"/>.
        /// </summary>
        /// <param name="synchronizedWaveSource">A <see cref="SynchronizedWaveSource{TBaseSource, T}"/>.</param>
        /// <returns>A <see cref="BaseSource"/>.</returns>
        public static explicit operator TBaseSource(SynchronizedWaveSource<TBaseSource, T> synchronizedWaveSource)
        {
            return null;
        }

        /// <summary>
        ///     Disposes the <see cref="SynchronizedWaveSource{TBaseSource, T}"/>.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; 
        /// <c>false</c> to release only unmanaged resources.</param>
        protected void Dispose(bool disposing)
        {
        }

        /// <summary>
        ///     Disposes the <see cref="SynchronizedWaveSource{TBaseSource, T}"/>.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
