using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace CSCore.Codecs.AIFF
{
    public partial class AiffChunkContainer : AiffChunk
    {
        /// <summary>
        /// Child chunks. The public Chunks property exposes them only as a ReadOnlyCollection,
        /// which has no add or remove.
        /// </summary>
        private readonly List<AiffChunk> _chunks;

        /// <summary>
        /// Gets the FormType of this AiffChunkContainer.
        /// </summary>
        public string FormType { get; private set; }

        /// <summary>
        /// Gets a ReadOnlyCollection of <see cref="AiffChunk"/>s for the current <see cref="AiffChunkContainer"/>.
        /// </summary>
        /// <remarks>
        /// Note that the <see cref="Chunks"/> of a <see cref="AiffChunk"/> which is not a <see cref="AiffChunkContainer"/> equals an empty collection.
        /// </remarks>
        public ReadOnlyCollection<AiffChunk> Chunks
        {
            get
            {
                return default(ReadOnlyCollection<AiffChunk>);
            }
        }

        private AiffChunk ReadNextChunk(BinaryReader reader)
        {
            return default(AiffChunk);
        }

        /// <summary>
        /// Overrides AiffChunk.SkipChunk. A call through an AiffChunk reference to a container runs
        /// this version.
        /// </summary>
        public override void SkipChunk()
        {
        }
    }
}
