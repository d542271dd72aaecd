using System;
using System.Linq;

namespace CSCore
{
    /// <summary>
    /// Abstract base class for every IWaveSource Class which is also an aggregator.
    /// </summary>
    public abstract class WaveAggregatorBase : IWaveSource, IAggregator<byte, IWaveSource>, IReadableAudioSource<byte>, IAudioSource, IDisposable
    {
        private IWaveSource _baseSource;
        private bool _disposed;
        private bool _disposeBaseSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaveAggregatorBase"/> class.
        /// </summary>
        protected WaveAggregatorBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaveAggregatorBase"/> class.
        /// </summary>
        /// <param name="baseSource">The base source.</param>
        protected WaveAggregatorBase(IWaveSource baseSource)
        {
        }

        /// <summary>
        /// Determines whether the <see cref="BaseSource"/> should also be disposed if
        /// the <see cref="Dispose()"/> method gets called.
        /// </summary>
        public bool DisposeBaseSource
        {
            // Always true regardless of what was assigned, so code that checks this flag before
            // disposing treats the base source as owned.
            get { return true; }
            // The assigned value is discarded.
            set { }
        }

        /// <summary>
        /// Gets or sets the base <see cref="IWaveSource"/> which should be used by this <see cref="WaveAggregatorBase"/> object.
        /// </summary>
        public virtual IWaveSource BaseSource
        {
            // Always null, even after a source is passed to the constructor or assigned here, so
            // callers must handle a null base source.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets the <see cref="WaveFormat"/> of the source.
        /// </summary>
        public virtual WaveFormat WaveFormat
        {
            // Null, so anything that derives a sample rate or block alignment from WaveFormat
            // needs a null check first.
            get { return null; }
        }

        /// <summary>
        /// Reads a sequence of bytes from the current <see cref="WaveAggregatorBase"/> and advances the position within the stream by the 
        /// number of bytes read.
        /// </summary>
        /// <returns>
        /// The total number of bytes read into the buffer. This can be less than the number of bytes requested if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.
        /// </returns>
        /// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between <paramref name="offset"/> and (<paramref name="offset"/> + <paramref name="count"/> - 1) replaced by the bytes read from the current source.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        public virtual int Read(byte[] buffer, int offset, int count)
        {
            // Returns zero on every call and leaves the buffer unchanged, so a typical read loop
            // exits on its first pass.
            return 0;
        }

        #region IPostionAware & IDisposable & IAudioSource

        /// <summary>
        /// Sets or gets the position within the current source in bytes.
        /// </summary>
        public virtual long Position
        {
            // Always 0, so the source reports itself at its start.
            get { return 0L; }
            // The assigned value is discarded and nothing throws, even for a position past Length.
            set { }
        }

        /// <summary>
        /// Gets the length of the source in bytes.
        /// </summary>
        public virtual long Length
        {
            // A length of 0 together with a position of 0 means the source reports itself as
            // already at its end.
            get { return 0L; }
        }

        /// <summary>
        /// Gets the deterministic status of the source.
        /// </summary>
        public virtual bool CanSeek
        {
            // Seeking is advertised, but with Length at 0 the only position ever reported is 0.
            get { return true; }
        }

        /// <summary>
        /// Releases unmanaged resources used by the <see cref="WaveAggregatorBase"/> object.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Disposes the specified disposing.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion
    }
}
