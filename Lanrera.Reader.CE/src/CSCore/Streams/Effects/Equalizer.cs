namespace CSCore.Streams.Effects
{
    using System.Collections.Generic;
    using CSCore.Effects;

    /// <summary>
    /// The <see cref="Equalizer"/> class contains a list of <see cref="EqualizerFilter"/> where each
    /// filter modifies a specified range of frequencies.
    /// </summary>
    public partial class Equalizer : SampleAggregatorBase
    {
        private readonly EqualizerFilterCollection _sampleFilters;

        /// <summary>
        /// Gets the list of <see cref="EqualizerFilter"/>.
        /// </summary>
        public IList<EqualizerFilter> SampleFilters
        {
            // Returns the live collection rather than a copy, so a caller's edits take effect on
            // this equalizer directly.
            get { return _sampleFilters; }
        }

        /// <summary>
        /// Creates a new 10-Band <see cref="Equalizer"/>.
        /// </summary>
        /// <param name="source"><see cref="ISampleSource"/>.</param>
        /// <returns>New 10-Band <see cref="Equalizer"/>.</returns>
        public static Equalizer Create10BandEqualizer(ISampleSource source)
        {
            return null;
        }

        /// <summary>
        /// Creates a new 10-Band <see cref="Equalizer"/> with a custom bandwidth and a default gain.
        /// </summary>
        /// <param name="source"><see cref="ISampleSource"/>.</param>
        /// <param name="bandWidth">Bandwidth.</param>
        /// <param name="defaultGain">Default gain.</param>
        /// <returns>New 10-Band <see cref="Equalizer"/>.</returns>
        public static Equalizer Create10BandEqualizer(ISampleSource source, int bandWidth, int defaultGain)
        {
            return null;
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
        public override int Read(float[] buffer, int offset, int count)
        {
            // The base fills the buffer starting at offset. Only the first read samples are valid,
            // and read can be smaller than count.
            int read = base.Read(buffer, offset, count);
            return read;
        }

        /// <summary>
        /// Helper class which represents a <see cref="IList{T}"/> of <see cref="EqualizerFilter"/>.
        /// </summary>
        private class EqualizerFilterCollection : IList<EqualizerFilter>
        {
            /// <summary>
            /// Every member forwards to this list, so order, duplicates and null items follow
            /// List&lt;T&gt; rules.
            /// </summary>
            private readonly List<EqualizerFilter> _collection;

            public EqualizerFilterCollection()
            {
                _collection = new List<EqualizerFilter>();
            }

            public IEnumerator<EqualizerFilter> GetEnumerator()
            {
                return _collection.GetEnumerator();
            }
            /// <summary>
            /// The non-generic enumerator reuses the generic one, so both walk the same list.
            /// Changing the list during enumeration makes List&lt;T&gt; throw.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public void Add(EqualizerFilter item)
            {
                _collection.Add(item);
            }

            public void Clear()
            {
                _collection.Clear();
            }

            public bool Contains(EqualizerFilter item)
            {
                return _collection.Contains(item);
            }

            public void CopyTo(EqualizerFilter[] array, int arrayIndex)
            {
                _collection.CopyTo(array, arrayIndex);
            }

            public bool Remove(EqualizerFilter item)
            {
                return _collection.Remove(item);
            }

            public int Count
            {
                get { return _collection.Count; }
            }

            public bool IsReadOnly
            {
                // Always false, because every mutating member forwards to the list without
                // restriction.
                get { return false; }
            }

            public int IndexOf(EqualizerFilter item)
            {
                return _collection.IndexOf(item);
            }

            /// <summary>
            /// An index equal to Count appends the item. Larger or negative indexes make
            /// List&lt;T&gt; throw ArgumentOutOfRangeException.
            /// </summary>
            public void Insert(int index, EqualizerFilter item)
            {
                _collection.Insert(index, item);
            }

            public void RemoveAt(int index)
            {
                _collection.RemoveAt(index);
            }

            /// <summary>
            /// Indexes outside 0 to Count-1 throw ArgumentOutOfRangeException from List&lt;T&gt;,
            /// for both get and set.
            /// </summary>
            public EqualizerFilter this[int index]
            {
                get { return _collection[index]; }
                set { _collection[index] = value; }
            }
        }
    }
}
