using System.IO;

namespace CSCore.Codecs.AIFF
{
    /// <summary>
    /// The debugger lists each chunk by its identifier, so lists of child chunks are easy to scan.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{ChunkId}")]
    public class AiffChunk
    {
        public AiffChunk(BinaryReader binaryReader, string chunkId)
        {
        }

        internal AiffBinaryReader Reader { get; private set; }

        internal long ChunkStartPosition { get; private set; }

        protected BinaryReader BinaryReader { get; private set; }

        /// <summary>
        /// Gets the ChunkId.
        /// </summary>
        public string ChunkId { get; private set; }

        /// <summary>
        /// Gets the DataSize of the current chunk.
        /// </summary>
        public long DataSize { get; private set; }

        /// <summary>
        /// Virtual so that a derived chunk type can replace how the chunk is skipped.
        /// </summary>
        public virtual void SkipChunk()
        {
        }
    }
}
