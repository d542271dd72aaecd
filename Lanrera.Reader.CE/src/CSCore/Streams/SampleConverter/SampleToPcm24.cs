namespace CSCore.Streams.SampleConverter
{
    /// <summary>
    ///     Converts 24 bit integer samples to 24 bit pcm.
    /// </summary>
    public class SampleToPcm24: SampleToWaveBase
    {
        /// <summary>
        ///     Reads a sequence of bytes from the current <see cref="SampleToPcm24"/> into a specified 
        ///     buffer.
        /// </summary>
        /// <param name="buffer">An array of bytes.
        /// </param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin 
        /// storing the data read from the current stream.
        /// </param>
        /// <param name="count">The maximum number of bytes to be read from the current stream. 
        /// </param>
        /// <returns>The total number of bytes read into the buffer.
        /// </returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            return 0;
        }
    }
}
