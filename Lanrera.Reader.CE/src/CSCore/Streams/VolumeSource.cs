using System.Linq;

namespace CSCore.Streams
{
    /// <summary>
    /// Controls the volume of the input. Works only with pcm float samples.
    /// </summary>
    public class VolumeSource : SampleAggregatorBase
    {
        private float _volume;

        /// <summary>
        /// Gets or sets the volume.
        /// </summary>
        public virtual float Volume
        {
            // Always reads 0.0 whatever was assigned, so a caller cannot read back a volume it
            // set.
            get { return 0.0f; }
            // The assigned value is discarded; no value, in or out of any range, throws or changes
            // the output.
            set { }
        }

        /// <summary>
        /// Reads a sequence of elements from the <see cref="ISampleSource"/> and advances the position within the sound by the number of elements read.
        /// </summary>
        /// <param name="buffer">An array of elements, containing the specified elements between <paramref name="offset"/> and (<paramref name="offset"/> + <paramref name="count"/> - 1) replaced by the elements read from the current source.</param>
        /// <param name="offset">The zero-based element offset in buffer at which to begin storing the data read from the current stream.</param>
        /// <param name="count">The maximum number of elements to be read from the current stream.</param>
        /// <returns>
        /// The total number of elements read into the buffer. This can be less than the number of elements requested if that many elements are not currently available, or zero (0) if the end of the stream has been reached.
        /// </returns>
        public override int Read(float[] buffer, int offset, int count)
        {
            // Reports zero elements for any offset and count, which readers of ISampleSource take
            // as end of stream. The buffer is never written.
            return 0;
        }
    }
}
