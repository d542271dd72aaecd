using System;
using System.Collections.Generic;
using System.ComponentModel;
using CSCore.Licensing;

namespace CSCore.Streams
{
    /// <summary>
    /// Provides Sample per Sample notifications (raised when reading elements).
    /// </summary>
    [LicenseProvider(typeof (CsCoreLicenseProvider))]
    public class NotificationSource : SampleAggregatorBase
    {
        private readonly List<float> _buffer;
        private int _intervalCounter;

        /// <summary>
        /// Event which will get raised if a specific number of samples were read.
        /// </summary>
        public event EventHandler<BlockReadEventArgs<float>> BlockRead;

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
        /// Reads count samples to the specified buffer and offset.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        public override int Read(float[] buffer, int offset, int count)
        {
            int read = BaseStream.Read(buffer, offset, count);

            // Only every Interval-th sample is taken; an Interval of 1 or less takes every sample.
            for (int i = 0; i < read; i++)
            {
                // The counter persists across Read calls, so an interval can span two reads.
                _intervalCounter++;
                if (_intervalCounter >= Interval)
                {
                    _intervalCounter = 0;
                    if (BlockCount > 1)
                    {
                        // Taken samples accumulate across reads; with Interval 4 and BlockCount 3,
                        // one event fires per 12 samples read, carrying 3 of them.
                        _buffer.Add(buffer[offset + i]);
                        if (_buffer.Count % BlockCount == 0)
                        {
                            // The contents are copied before clearing so each event gets its own
                            // array.
                            float[] arr = _buffer.ToArray();
                            _buffer.Clear();

                            // Copying the delegate keeps an unsubscribe on another thread from
                            // nulling it between the check and the call.
                            EventHandler<BlockReadEventArgs<float>> handler = BlockRead;
                            if (handler != null)
                                handler(this, new BlockReadEventArgs<float>(arr, WaveFormat));
                        }
                    }
                    else
                    {
                        // With a BlockCount of 1 or less, each taken sample is raised on its own.
                        EventHandler<BlockReadEventArgs<float>> handler = BlockRead;
                        if (handler != null)
                            handler(this, new BlockReadEventArgs<float>(new[] {buffer[offset + i]}, WaveFormat));
                    }
                }
            }

            return read;
        }
    }
}
