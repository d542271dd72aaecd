namespace CSCore
{
    using System;
    using CSCore.Streams;

    /// <summary>
    /// Base class for a sample aggregator.
    /// </summary>
    public class SampleAggregatorBase : ISampleAggregator
    {
        private bool _disposed;
        private ISampleSource _source;
        private bool _disposeSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleAggregatorBase" /> class.
        /// </summary>
        /// <param name="source">Source to use to aggregate the samples. May not be null.</param>
        /// <exception cref="System.ArgumentNullException">soruce</exception>
        public SampleAggregatorBase(ISampleSource source)
        {
            if (source == null)
                throw new ArgumentNullException("soruce");

            // Assigning through the property reuses its null check. Because _source is still null
            // here, nothing is disposed during construction. The aggregator owns the source from
            // here, so disposing it disposes the source too unless DisposeBaseSource is cleared.
            BaseSource = source;
            DisposeBaseSource = true;
        }

        /// <summary>
        /// Reads a sequence of samples.
        /// </summary>
        /// <param name="buffer">Buffer to store the samples.</param>
        /// <param name="offset">Index in the buffer where the samples should be stored.</param>
        /// <param name="count">Number of samples which should be read.</param>
        /// <returns>Number of read samples.</returns>
        /// <exception cref="System.ArgumentNullException">buffer;If the buffer is null</exception>
        /// <exception cref="System.ArgumentException">Invalid offset or count.</exception>
        public virtual int Read(float[] buffer, int offset, int count)
        {
            // The result is passed through unchanged, so it may be smaller than count. Overrides
            // call this first and then work only on the first read samples after offset.
            int read = BaseSource.Read(buffer, offset, count);

            return read;
        }

        /// <summary>
        /// Gets the WaveFormat of the aggregated <see cref="ISampleSource" />.
        /// </summary>
        /// <value>
        /// The <see cref="WaveFormat" />.
        /// </value>
        public virtual WaveFormat WaveFormat
        {
            get { return BaseSource.WaveFormat; }
        }

        /// <summary>
        /// Gets or sets the position of the aggregated <see cref="ISampleSource" />.
        /// </summary>
        public virtual long Position
        {
            get { return BaseSource.Position; }
            set { BaseSource.Position = value; }
        }

        /// <summary>
        /// Gets the length of the aggregated <see cref="ISampleSource" />.
        /// </summary>
        public virtual long Length
        {
            get { return BaseSource.Length; }
        }

        /// <summary>
        /// Gets a value indicating whether the aggregated <see cref="ISampleSource" /> supports seeking.
        /// </summary>
        public bool CanSeek
        {
            // Unlike Position and Length this is not virtual, so derived classes always report the
            // wrapped source's seek support.
            get { return BaseSource.CanSeek; }
        }

        /// <summary>
        /// Gets or sets the aggregated <see cref="ISampleSource" />.
        /// </summary>
        public virtual ISampleSource BaseSource
        {
            get { return _source; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                // The previous source is disposed only when DisposeBaseSource is set. Otherwise
                // the caller still owns it after the swap.
                if (_source != null && DisposeBaseSource)
                    _source.Dispose();
                _source = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not to dispose the aggregated <see cref="ISampleSource" />.
        /// </summary>
        public bool DisposeBaseSource
        {
            get { return _disposeSource; }
            set { _disposeSource = value; }
        }

        /// <summary>
        /// Releases the resources used by the aggregator and, if <see cref="DisposeBaseSource"/> is set,
        /// the aggregated <see cref="ISampleSource" />.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources used by the aggregator and, if <see cref="DisposeBaseSource"/> is set,
        /// the aggregated <see cref="ISampleSource" />.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return here, so the wrapped source is disposed at most once by this
            // aggregator.
            if (_disposed)
                return;

            // The flag's value at the time of disposal decides ownership, whatever it was when the
            // source was assigned. The disposing argument is not consulted.
            if (DisposeBaseSource)
                BaseSource.Dispose();
            _disposed = true;
        }
    }
}
