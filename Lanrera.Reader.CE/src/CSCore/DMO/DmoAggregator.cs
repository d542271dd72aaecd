using System;

namespace CSCore.DMO
{
    /// <summary>
    ///     Represents a class which can be used to include a dmo object inside a <see cref="T:CSCore.IWaveSource" />.
    /// </summary>
    public abstract class DmoAggregator : DmoStream, IWaveAggregator, IWaveSource, IAggregator<byte, IWaveSource>,
        IReadableAudioSource<byte>, IAudioSource, IDisposable
    {
        private readonly IWaveSource _baseSource;

        /// <summary>
        ///     Initailizes a new instance of the <see cref="T:CSCore.DMO.DmoAggregator" />class.
        /// </summary>
        /// <param name="source">The inner source.</param>
        protected DmoAggregator(IWaveSource source)
        {
            // Checked up front, so BaseSource is never null for the members below.
            if (source == null)
                throw new ArgumentNullException("source");
            _baseSource = source;
        }

        /// <summary>
        ///     Gets or sets the current position of the stream in bytes.
        /// </summary>
        public override long Position
        {
            // The base source counts input bytes. The conversion reports them in output bytes, and
            // the setter maps back the other way.
            get { return InputToOutput(BaseSource.Position); }
            set { BaseSource.Position = OutputToInput(value); }
        }

        /// <summary>
        ///     Gets the length of the source in bytes.
        /// </summary>
        /// <returns>The length in bytes.</returns>
        public override long Length
        {
            // Scaled like Position so both use the same unit as the output stream.
            get { return InputToOutput(BaseSource.Length); }
        }

        /// <summary>
        ///     Gets a value indicating whether the current stream supports seeking.
        /// </summary>
        /// <returns>
        ///     <see langword="true" /> if the stream can be accessed randomly; otherwise,
        ///     <see langword="false" />.
        /// </returns>
        public override bool CanSeek
        {
            // Seeking is passed straight to the inner source, which alone holds a position.
            get { return BaseSource.CanSeek; }
        }

        /// <summary>
        ///     Gets the inner <see cref="T:CSCore.IWaveSource" />.
        /// </summary>
        public IWaveSource BaseSource
        {
            get { return _baseSource; }
        }

        /// <summary>
        ///     Returns the inputdata of the internal <see cref="BaseSource" />.
        /// </summary>
        /// <param name="inputDataBuffer">Contains the inputdata after calling this method.</param>
        /// <param name="requested">Max. amount of inputdata.</param>
        /// <returns>Number of bytes which were written in the <paramref name="inputDataBuffer" />.</returns>
        protected override int GetInputData(ref byte[] inputDataBuffer, int requested)
        {
            // A buffer that is already large enough is reused and may be longer than requested.
            // Only null or too-short buffers are replaced.
            if (inputDataBuffer == null || inputDataBuffer.Length < requested)
                inputDataBuffer = new byte[requested];

            // Can return fewer bytes than requested, or zero at the end of the source. Callers
            // must use the returned count, not the buffer length.
            int read = BaseSource.Read(inputDataBuffer, 0, requested);
            return read;
        }

        /// <summary>
        ///     Returns the format of the inner <see cref="BaseSource" />.
        /// </summary>
        /// <returns>The waveformat.</returns>
        protected override WaveFormat GetInputFormat()
        {
            return BaseSource.WaveFormat;
        }
    }
}
