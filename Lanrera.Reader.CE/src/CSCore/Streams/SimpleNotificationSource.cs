using System;
using System.ComponentModel;
using CSCore.Licensing;

namespace CSCore.Streams
{
    /// <summary>
    /// Provides interval based notifications.
    /// </summary>
    [LicenseProvider(typeof (CsCoreLicenseProvider))]
    public class SimpleNotificationSource : SampleAggregatorBase
    {
        private int _blockcounter;
        private int _intervalCounter;

        /// <summary>
        /// Gets or sets the block count.
        /// </summary>
        /// <value>The block count.</value>
        public int BlockCount { get; set; }

        /// <summary>
        /// Gets or sets the interval.
        /// </summary>
        /// <value>The interval.</value>
        public int Interval { get; set; }

        /// <summary>
        /// Notifies that n samples were read.
        /// </summary>
        public event EventHandler DataRead;

        /// <summary>
        /// Notifies that N samples wern read.
        /// </summary>
        public event EventHandler BlockRead;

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

            for (int i = 0; i < read; i++)
            {
                // Both counters persist across Read calls, so intervals and blocks can span reads.
                _intervalCounter++;
                // An Interval of 1 or less raises DataRead for every sample.
                if (_intervalCounter >= Interval)
                {
                    _intervalCounter = 0;
                    // Copying the delegate keeps an unsubscribe on another thread from nulling it
                    // between the check and the call.
                    EventHandler handler = DataRead;
                    if (handler != null)
                        handler(this, new EventArgs());
                }

                // The block counter runs independently of the interval counter; when both reach
                // their limits on the same sample, DataRead is raised first.
                _blockcounter++;
                if (_blockcounter >= BlockCount)
                {
                    _blockcounter = 0;
                    EventHandler handler = BlockRead;
                    if (handler != null)
                        handler(this, new EventArgs());
                }
            }

            return read;
        }
    }
}
