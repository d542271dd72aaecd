/*
 * Reads a residue configuration from a setup packet and later decodes per-channel residue values
 * for one block. The static Init reads a 16-bit type, builds one of three subclasses and lets it
 * read the rest of its own parameters. Residue1 and Residue2 reuse Residue0's parsing and override
 * IncorporateExternal to change where decoded scalars land. Residue2 also replaces Decode: it
 * handles all channels as one interleaved vector and then splits it back into channels. Its Decode
 * sets _entrySize, which its IncorporateExternal reads, so that order of calls matters.
 */
using System;
using System.IO;
using System.Linq;

namespace NVorbis
{
    abstract partial class VorbisResidue
    {
        /// <summary>
        /// Set once by the constructor; supplies Codebooks and Mode.BlockSize to every subclass.
        /// </summary>
        VorbisStreamDecoder _vorbis;
        /// <summary>
        /// Cached output of GetResidueBuffer, kept per instance and handed back by Residue2's
        /// Decode, so a later call can overwrite data a caller still holds.
        /// </summary>
        float[][] _resBuf;


        /// <summary>
        /// doNotDecode is indexed once per channel, so it needs at least channels entries.
        /// </summary>
        internal abstract float[][] Decode(DataPacket packet, bool[] doNotDecode, int channels, int blockSize);
        protected abstract void Init(DataPacket packet);


        /// <summary>
        /// The packet must be positioned at the start of a residue entry; on return it has advanced
        /// past the type and every field the subclass reads.
        /// </summary>
        internal static VorbisResidue Init(VorbisStreamDecoder vorbis, DataPacket packet)
        {
            int rawType = packet.ReadBits(16);
            // Only raw types 0, 1 and 2 pass; any other 16-bit value throws.
            if (rawType < 0 || rawType > 2)
                throw new InvalidDataException();

            VorbisResidue res;
            switch (rawType)
            {
                case 2:
                    res = new Residue2(vorbis);
                    break;
                case 1:
                    res = new Residue1(vorbis);
                    break;
                // After the range check this branch is reached only for type 0.
                default:
                    res = new Residue0(vorbis);
                    break;
            }

            res.Init(packet);
            return res;
        }

        protected VorbisResidue(VorbisStreamDecoder vorbis)
        {
            _vorbis = vorbis;
        }

        /// <summary>
        /// Reallocates when there is no cache, the channel count differs, or row 0 is shorter than
        /// the current mode's block size. Example: a cached 2x256 buffer requested for 2 channels
        /// with BlockSize 2048 becomes 2x2048. Only row 0's length is checked, and a reused buffer
        /// is not cleared.
        /// </summary>
        protected float[][] GetResidueBuffer(int channels)
        {
            if (_resBuf == null || _resBuf.Length != channels || (channels > 0 && _resBuf[0].Length < _vorbis.Mode.BlockSize))
            {
                _resBuf = new float[channels][];
                for (int i = 0; i < channels; ++i)
                    _resBuf[i] = new float[_vorbis.Mode.BlockSize];
            }
            return _resBuf;
        }

        #region Type Implementations

        // this is Type 0 w/ extra work
        private partial class Residue0 : VorbisResidue // cascade
        {
            /// <summary>
            /// _partSize and _classifications are stored as the raw field plus one, so both are at
            /// least 1 and the division by _partSize in Decode cannot be by zero.
            /// </summary>
            protected int _begin, _end, _partSize, _classifications, _classBook;
            int[] _cascade;
            int[,] _books;

            protected override void Init(DataPacket packet)
            {
                // fetch residue config (for the current entry)
                _begin = packet.ReadBits(24);
                _end = packet.ReadBits(24);
                _partSize = packet.ReadBits(24) + 1;
                _classifications = packet.ReadBits(6) + 1;
                _classBook = packet.ReadBits(8);

                if (_end < _begin)
                    throw new InvalidDataException("Invalid residue range!");

                // Count() comes from System.Linq, and the result bounds both the class book and
                // every per-pass book index.
                int bookCount = _vorbis.Codebooks.Count();
                if (_classBook >= bookCount)
                    throw new InvalidDataException("Invalid classbook in residue!");

                // read cascades
                _cascade = new int[_classifications];
                for (int i = 0; i < _classifications; i++)
                {
                    // Each cascade entry always has 3 low bits; 5 high bits follow only when the
                    // flag bit is set. Example: lo 5, flag 1, hi 2 gives (2 << 3) | 5 = 21, binary
                    // 10101, so books are read for passes 0, 2 and 4.
                    int lo_bits = packet.ReadBits(3);
                    int cflag = packet.ReadBit() ? 1 : 0;
                    int hi_bits = 0;
                    if (cflag != 0)
                    {
                        hi_bits = packet.ReadBits(5);
                    }
                    _cascade[i] = (hi_bits << 3) | lo_bits;
                }

                //read books
                _books = new int[_classifications, 8];
                for (int i = 0; i < _classifications; i++)
                {
                    // work shifts right once per pass, so bit j of the cascade decides whether a
                    // book is read for pass j; entries whose bit is clear stay 0.
                    for (int j = 0, work = _cascade[i]; j < 8; j++, work >>= 1)
                    {
                        if ((work & 1) != 0)
                        {
                            _books[i, j] = packet.ReadBits(8);

                            // validate the book
                            if (_books[i, j] >= bookCount)
                                throw new InvalidDataException("Invalid book in residue!");
                            VorbisCodebook book = _vorbis.Codebooks[_books[i, j]];
                            // Any referenced book whose MapType is 0 is rejected.
                            if (book.MapType == 0)
                                throw new InvalidDataException("Invalid book in residue!");
                        }
                    }
                }
            }

            internal override float[][] Decode(DataPacket packet, bool[] doNotDecode, int channels, int blockSize)
            {
                //naively assume all channels are decoded (because they don't know about extra coupling channels)
                var blockBuf = new float[channels][];
                for (int i = 0; i < channels; i++)
                {
                    blockBuf[i] = new float[blockSize];
                    Array.Clear(blockBuf[i], 0, blockSize);
                }

                // calculate actual parameters
                int actualSize = blockSize;
                int limit_residue_begin = _begin;
                int limit_residue_end = _end;

                // now the actual decoding loop!
                VorbisCodebook book = _vorbis.Codebooks[_classBook];
                {
                    // The class book's dimension count gives the number of values handled per work
                    // item.
                    int classwords = book.Dimensions;
                    // Example: blockSize 256 with _partSize 32 gives 8 work items.
                    int part_per_worditem = actualSize / _partSize;

                    // A negative count means the page loop below never runs, so the buffers come
                    // back all zero.
                    if (classwords <= 1)
                        part_per_worditem = -_classifications;

                    // With four or more channels the count is scaled by channels/3 using integer
                    // division: 8 items with 4 channels gives 32 / 3 = 10.
                    if (channels >= 4)
                    {
                        part_per_worditem *= channels;
                        part_per_worditem /= 3;
                    }

                    // All eight passes walk the same pages; only pass 0 reads weights.
                    for (int pass = 0; pass < 8; pass++)
                    {
                        int page_start = 0;
                        // Pages advance by classwords. With classwords 2 and 8 items, pages start
                        // at 0, 2, 4 and 6.
                        while (page_start < part_per_worditem)
                        {
                            int page_end = page_start + classwords;
                            for (int workitem = page_start; workitem < page_end; workitem++)
                            {
                                if (pass == 0)
                                {
                                    for (int k = 0; k < channels; k++)
                                    {
                                        if (doNotDecode[k])
                                            continue;

                                        if (workitem < 0)
                                            continue;

                                        // One weight is read per channel and work item, then
                                        // written backwards into the run starting at workitem *
                                        // classwords; for workitem 3 and classwords 2 that is
                                        // index 7, then 6. Indices past the row end are dropped.
                                        book.DecodeWeights(packet, k, blockSize);

                                        if (workitem >= 0)
                                        {
                                            for (int i_1 = classwords - 1; i_1 >= 0; i_1--)
                                            {
                                                long idx = (long)workitem * classwords + i_1;
                                                if (idx < blockBuf[k].Length)
                                                    blockBuf[k][idx] = book.WeightsValue;
                                            }
                                        }
                                    }
                                }
                                for (var index1 = 0; index1 < channels; ++index1)
                                {
                                    if (doNotDecode[index1])
                                        continue;

                                    // A true result stops the remaining channels for this work
                                    // item; the Residue0 and Residue1 versions always return
                                    // false.
                                    bool external = IncorporateExternal(book, packet, blockBuf, index1,
                                                                        classwords, workitem);

                                    if (external)
                                        break;
                                }
                            }
                            page_start += classwords;
                        }

                    }
                }


                return blockBuf;
            }


            /// <summary>
            /// Reads classwords scalars only when offset is non-negative, and writes each one
            /// twice: at offset * classwords + index0 and at _partSize * index0 + offset. Example:
            /// offset 3, classwords 2, _partSize 32 gives indices 6 and 3, then 7 and 35. Writes
            /// past the row end are skipped.
            /// </summary>
            protected virtual bool IncorporateExternal(VorbisCodebook book, DataPacket packet, float[][] buffer, int index1, int classwords, int offset)
            {
                if (offset >= 0)
                {
                    for (int index0 = 0; index0 < classwords; ++index0)
                    {
                        float value_vec = book.DecodeScalar(packet);
                        long idxA = (long)offset * classwords + index0;
                        long idxB = (long)_partSize * index0 + offset;
                        if (idxA < buffer[index1].Length)
                            buffer[index1][idxA] = value_vec;
                        if (idxB < buffer[index1].Length)
                            buffer[index1][idxB] = value_vec;
                    }
                }

                return false;
            }
        }

        // this is Type 1 -- just overload to the mult-channel handling
        private partial class Residue1 : Residue0 // interleave
        {
            /// <summary>
            /// Places the scalars contiguously from offset itself, so offset 3 with classwords 2
            /// writes indices 3 and 4.
            /// </summary>
            protected override bool IncorporateExternal(VorbisCodebook book, DataPacket packet, float[][] buffer, int index1, int classwords, int offset)
            {
                if (offset >= 0)
                {
                    for (int index0 = 0; index0 < classwords; ++index0)
                    {
                        float value_vec = book.DecodeScalar(packet);
                        long idx = (long)offset + index0;
                        if (idx < buffer[index1].Length)
                            buffer[index1][idx] = value_vec;
                    }
                }

                return false;
            }
        }

        
        // this is Type 2 w/ extra work
        private partial class Residue2 : Residue0 // interleaved cascade-based
        {
            /// <summary>
            /// Set at the start of each Decode to the interleaved length minus the channel count,
            /// and used by IncorporateExternal as its upper bound.
            /// </summary>
            int _entrySize;

            internal override float[][] Decode(DataPacket packet, bool[] doNotDecode, int channels, int blockSize)
            {
                //naively assume all channels are decoded (because they don't know about extra coupling channels)
                var blockBuf = new float[channels][];
                for (int i = 0; i < channels; i++)
                {
                    blockBuf[i] = new float[blockSize];
                    Array.Clear(blockBuf[i], 0, blockSize);
                }

                // are there any channels in this block that need to be decoded?
                int _doCount = 0;
                // Returns early with fresh zeroed buffers, not the cached one, only when every
                // channel is marked to skip.
                for (int i = 0; i < channels; i++)
                    if (doNotDecode[i]) _doCount++;
                if (_doCount == channels) return blockBuf;    // all channels marked as do not decode

                // calculate actual parameters
                // Type 2 decodes all the channels as one interleaved channel, so adjust to match
                int actualSize = (blockSize * channels);
                // Row 0 is replaced by the long interleaved row; the other rows are not read after
                // this.
                blockBuf[0] = new float[actualSize];
                int limit_residue_begin = _begin;
                int limit_residue_end = _end;


                // now the actual decoding loop!
                _entrySize = actualSize - channels;                                             //operating size of decoded data
                VorbisCodebook book = _vorbis.Codebooks[_classBook];                            //codebook indexed from residue structure
                {
                    int classwords = book.Dimensions;                                           //codebook dimensions
                    int classifications = _classifications;                                     //number of classifications
                    int n_to_read = _end - _begin;                                              //size of encoded residue
                    // Integer division with a floor of 1: 3 classifications give 10, and 64
                    // classifications give 0, which Math.Max raises to 1.
                    int part_per_worditem = Math.Max(1, 32 / classifications);
                    int max_passes = 8;                                                         //maximum stages per pass

                    for (int pass = 0; pass != max_passes; ++pass)
                    {
                        // Example: n_to_read 512, 10 partitions per group and _partSize 32 give a
                        // step of 320, so j takes the values 0 and 320.
                        for (int j = 0; j < n_to_read; j += part_per_worditem * _partSize)
                        {
                            if (pass == 0)
                            {
                                // On pass 0 one weight is read per group and stored at the start
                                // of each partition in that group that lies inside the interleaved
                                // vector.
                                book.DecodeWeights(packet, 0, n_to_read);
                                for (var index2 = part_per_worditem - 1; index2 >= 0; --index2)
                                {
                                    int offset_idx = j + index2 * _partSize;
                                    if (offset_idx < actualSize)
                                    {
                                        blockBuf[0][offset_idx] = book.WeightsValue;
                                    }
                                }
                            }

                            // Stops at the first partition whose start falls beyond the
                            // interleaved vector.
                            for (int i = 0; i < part_per_worditem && (j + i * _partSize < actualSize); ++i)
                            {
                                int offset_idx = j + i * _partSize;
                                // The return value is ignored here, so every partition in the
                                // group is visited.
                                IncorporateExternal(book, packet, blockBuf, 0, classwords, offset_idx);
                            }
                        }
                    }                   
                }

                // deinterleave the output data
                var retBuf = GetResidueBuffer(channels);
                var offset = 0;
                for (int sample = 0; sample < blockSize; ++sample)
                {
                    for (int channel = 0; channel < channels; ++channel)
                    {
                        retBuf[channel][sample] = blockBuf[0][offset++];
                    }
                }
            
                return retBuf;   // return deinterleaved data
            }

            /// <summary>
            /// Offsets outside [_begin, _entrySize) read nothing from the packet. The result is
            /// true once offset + classwords reaches _end: with _end 512, offset 510 and classwords
            /// 2 it returns true.
            /// </summary>
            protected override bool IncorporateExternal(VorbisCodebook book, DataPacket packet, float[][] buffer, int index1, int classwords, int offset)
            {
                if (offset >= _begin && offset < _entrySize)
                {
                    for (int index0 = 0; index0 < classwords; ++index0)
                    {
                        float value_vec = book.DecodeScalar(packet);
                        long idx = (long)offset + index0;
                        if (idx < buffer[index1].Length)
                            buffer[index1][idx] = value_vec;
                    }
                }
                return offset + classwords >= _end;
            }
        }

        #endregion
    }
}
