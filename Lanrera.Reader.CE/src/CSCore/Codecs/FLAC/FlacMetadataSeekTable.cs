namespace CSCore.Codecs.FLAC
{
    /// <summary>
    /// Flac Metadata-block which stores an index of seekpoints.
    /// </summary>
    public class FlacMetadataSeekTable : FlacMetadata
    {
        private readonly FlacSeekPoint[] _seekPoints;
        private int _entryCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="FlacMetadataSeekTable"/> class.
        /// </summary>
        /// <param name="baseMetadata">The base metadata.</param>
        /// <param name="reader">The reader.</param>
        internal FlacMetadataSeekTable(FlacMetadata baseMetadata, IFlacReader reader)
            : base(baseMetadata)
        {
            // Reading the base metadata may have moved the reader, so it is put back at the block
            // start before the seek points are read.
            reader.Seek(BlockStartOffset, System.IO.SeekOrigin.Begin);
            // Each seek point takes 18 bytes of the block.
            EntryCount = Length / 18;
            // The array size and the number of reads both come from EntryCount, so the two always
            // match.
            _seekPoints = new FlacSeekPoint[EntryCount];
            for (int i = 0; i < EntryCount; i++)
            {
                _seekPoints[i] = new FlacSeekPoint(reader);
            }
        }

        /// <summary>
        /// Gets the amount of seekpoints.
        /// </summary>
        public int EntryCount
        {
            get { return _entryCount; }
            private set { _entryCount = value; }
        }

        /// <summary>
        /// Gets the array containing all seekpoints.
        /// </summary>
        public FlacSeekPoint[] SeekPoints
        {
            get { return _seekPoints; }
        }

        /// <summary>
        /// Gets the <see cref="FlacSeekPoint"/> at the specified index.
        /// </summary>
        /// <param name="index">The index of the <see cref="FlacSeekPoint"/>.</param>
        /// <returns>The <see cref="FlacSeekPoint"/> at the specified index or null, if no seekpoint was found.</returns>
        public FlacSeekPoint this[int index]
        {
            get
            {
                // Null comes back only when there are no seek points. On a non-empty array, an
                // index outside 0 to Length - 1 throws IndexOutOfRangeException.
                if (_seekPoints != null && _seekPoints.Length > 0)
                    return _seekPoints[index];
                return null;
            }
        }
    }
}
