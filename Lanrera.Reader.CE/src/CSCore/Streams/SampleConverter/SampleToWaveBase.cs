using System;
using System.ComponentModel;
using CSCore.Licensing;

namespace CSCore.Streams.SampleConverter
{
    /// <summary>
    /// Converts an <see cref="ISampleSource"/> to a wave stream.
    /// </summary>
    [LicenseProvider(typeof (CsCoreLicenseProvider))]
    public abstract class SampleToWaveBase : IWaveSource
    {
        private readonly WaveFormat _format;
        private readonly double _ratio;
        protected internal float[] Buffer;
        protected internal ISampleSource Source;
        private bool _isdisposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleToWaveBase"/> class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="bits">The number of bits per sample.</param>
        /// <param name="encoding">The encoding.</param>
        /// <exception cref="System.ArgumentNullException">source</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">bits</exception>
        /// <exception cref="System.ArgumentException">Invalid encoding - encoding</exception>
        /// <exception cref="System.ArgumentException">Invalid Wave-Format.</exception>
        protected SampleToWaveBase(ISampleSource source, int bits, AudioEncoding encoding)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            // 64 passes here but is accepted below only for IeeeFloat.
            if ((bits != 8) && (bits != 16) && (bits != 24) && (bits != 32) && (bits != 64))
                throw new ArgumentOutOfRangeException("bits");

            if ((encoding != CSCore.AudioEncoding.Pcm) && (encoding != CSCore.AudioEncoding.IeeeFloat) && (encoding != CSCore.AudioEncoding.Alaw) && (encoding != CSCore.AudioEncoding.Ulaw))
                throw new ArgumentException("Invalid encoding", "encoding");

            // Allowed pairs: Pcm with 8, 16, 24 or 32 bits; IeeeFloat with 32 or 64; Alaw and Ulaw
            // only with 8.
            if (((encoding == CSCore.AudioEncoding.Pcm) && ((bits != 8) && (bits != 16) && (bits != 24) && (bits != 32))) || ((encoding == CSCore.AudioEncoding.IeeeFloat) && ((bits != 32) && (bits != 64))) || ((encoding == CSCore.AudioEncoding.Alaw) && (bits != 8)) || ((encoding == CSCore.AudioEncoding.Ulaw) && (bits != 8)))
                throw new ArgumentException("Invalid Wave-Format.");

            // Sample rate and channel count come from the source; only bit depth and encoding
            // change.
            _format = new WaveFormat(source.WaveFormat.SampleRate, bits, source.WaveFormat.Channels, encoding);
            Source = source;
            // Output bytes per sample: 16 bits gives 2, 24 gives 3.
            _ratio = bits/8d;
        }

        #region IWaveSource Members

        /// <summary>
        /// Gets the wave format of the provided output data.
        /// </summary>
        public WaveFormat WaveFormat
        {
            get { return _format; }
        }

        /// <summary>
        /// Gets or sets current Position in bytes.
        /// </summary>
        public long Position
        {
            // No position is stored here; both directions convert to and from the source's
            // position.
            get { return InputToOutput(Source.Position); }
            set { Source.Position = OutputToInput(value); }
        }

        /// <summary>
        /// Gets the length of the provided data in bytes.
        /// </summary>
        public long Length
        {
            get { return InputToOutput(Source.Length); }
        }

        /// <summary>
        /// Returns whether the current <see cref="IWaveSource"/> instance supports seeking.
        /// </summary>
        public bool CanSeek
        {
            get { return true; }
        }

        #endregion

        internal long InputToOutput(long position)
        {
            // Casting to long truncates before the final multiply, so the result is a multiple of
            // GetBytesPerSample().
            return Source.WaveFormat.GetBytesPerSample()*(long) (position*_ratio/Source.WaveFormat.BytesPerSample);
        }

        internal long OutputToInput(long position)
        {
            // This is the inverse of InputToOutput; with 16 bits, the output offset is halved
            // before the format scaling.
            return (long) (WaveFormat.GetBytesPerSample()*(position/_ratio/WaveFormat.BytesPerSample));
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the entire object (incl. the underlying source).
        /// </summary>
        public void Dispose()
        {
            if (_isdisposed)
                return;
            // The flag is set first so a repeated call returns at once.
            _isdisposed = true;
            // Derived cleanup runs before the source is disposed, so it can still use Source.
            Dispose(true);
            Source.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the <see cref="SampleToWaveBase"/> instance.
        /// </summary>
        /// <param name="disposing">Dispose here or in the finalzier.</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

        #region IReadableAudioSource<byte> Members

        public abstract int Read(byte[] buffer, int offset, int count);

        #endregion
    }
}
