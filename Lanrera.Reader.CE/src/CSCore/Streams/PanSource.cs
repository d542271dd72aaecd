using System;
using System.ComponentModel;
using CSCore.Licensing;

namespace CSCore.Streams
{
    /// <summary>
    /// Provides a pan control.
    /// </summary>
    [Obsolete("Use the DmoChannelResampler instead.")]
    [LicenseProvider(typeof (CsCoreLicenseProvider))]
    public class PanSource : SampleAggregatorBase
    {
        private float _pan = 0;

        /// <summary>
        /// Gets or sets the pan.
        /// </summary>
        /// <value>The pan.</value>
        public float Pan
        {
            get { return _pan; }
            set
            {
                // Values outside -1..1 are clamped, so the gains below stay between 0 and 1.
                if (value < -1) value = -1;
                else if (value > 1)
                    value = 1;
                _pan = value;
            }
        }

        /// <summary>
        /// Reads count samples to the specified buffer and offset.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        public override int Read(float[] buffer, int offset, int count)
        {
            int read = BaseStream.Read(buffer, offset, count);

            if (WaveFormat.Channels == 2)
            {
                // Pan -1 gives left 1 and right 0; pan 0.5 gives left 0.5 and right 1; pan 0
                // leaves both at 1.
                float left = Math.Min(1, 1 - _pan);
                float right = Math.Min(1, 1 + _pan);

                // Samples are treated as interleaved left/right pairs starting at offset; stopping
                // at read - 1 leaves a trailing unpaired sample unscaled.
                for (int i = 0; i < read - 1; i += 2)
                {
                    buffer[offset + i] *= left;
                    buffer[offset + i + 1] *= right;
                }
            }

            return read;
        }
    }
}
