using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NVorbis.Ogg
{
    /// <summary>
    /// Provides a mechanism for reading pages from an Ogg stream.
    /// </summary>
    public class ContainerReader : IContainerReader, IDisposable
    {
        /// <summary>
        /// Holds the header data of a single page.
        /// </summary>
        private class Page
        {
            public int StreamSerial { get; set; }
            /// <summary>
            /// Gets/Sets the <see cref="PageFlags"/> for the page.
            /// </summary>
            public PageFlags Flags { get; set; }

            /// <summary>
            /// Gets/Sets the granule position of the page.
            /// </summary>
            public long GranulePosition { get; set; }

            public int SequenceNumber { get; set; }

            /// <summary>
            /// Offset of the page's data, just past the segment table.
            /// </summary>
            public long Offset { get; set; }

            public int[] PacketSizes { get; set; }

            /// <summary>
            /// True when bytes were skipped to find this page.
            /// </summary>
            public bool IsResync { get; set; }

            /// <summary>
            /// True when the last lacing value was 255.
            /// </summary>
            public bool IsLastPacketContinued { get; set; }
        }

        Crc _crc = new Crc();

        BufferedReadStream _stream;
        
        Dictionary<int, PacketReader> _packetReaders;
        
        /// <summary>
        /// Serials of streams whose readers were disposed.
        /// </summary>
        List<int> _eosFoundList;

        long _nextPageOffset;
        int _pagesRead;

        byte[] _readBuf;

        /// <summary>
        /// Bits skipped while resyncing.
        /// </summary>
        long _wasteBits;

        /// <summary>
        /// Page header bits not yet credited to a stream.
        /// </summary>
        long _containerBits;

        /// <summary>
        /// Gets an array of the streams that have been found either in this call to Initialize or a previous pass through the container using FindNextStream.
        /// </summary>
        public int[] StreamSerials => _packetReaders.Keys.Concat<int>(_eosFoundList).ToArray();

        EventHandler<NewStreamEventArgs> NewStreamCallback;
        /// <summary>
        /// Raised when a new logical stream has been found.
        /// </summary>
        public event EventHandler<NewStreamEventArgs> NewStream { add { NewStreamCallback += value; } remove { NewStreamCallback -= value; } }

        /// <summary>
        /// Creates a new instance of <see cref="ContainerReader"/> for the specified file.
        /// </summary>
        /// <param name="path">The path of the file to read.</param>
        public ContainerReader(string path)
            : this(File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read), true)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="ContainerReader"/>.
        /// </summary>
        /// <param name="stream">The source <see cref="Stream"/> of the container.</param>
        /// <param name="closeOnDispose"><see langword="true"/> to have <paramref name="stream"/> closed when this instance is disposed.</param>
        public ContainerReader(Stream stream, bool closeOnDispose)
        {
            _packetReaders = new Dictionary<int, PacketReader>();
            _eosFoundList = new List<int>();
            // 65025 is 255 segments of 255 bytes, the largest page body. The 27-byte header and
            // the segment table also fit.
            _readBuf = new byte[65025];

            _stream = new BufferedReadStream(stream ?? throw new ArgumentNullException(nameof(stream)));
            _stream.CloseBaseStream = closeOnDispose;
        }


        /// <summary>
        /// Initializes the container and prepares the packet readers to gather packets.
        /// </summary>
        /// <returns><see langword="true" /> if this is a recognized container format, otherwise <see langword="false"/>.</returns>
        public bool Init()
        {
            // True when at least one valid page is found within the resync limit.
            return GatherNextPage() != -1;
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            // Iterating a snapshot keeps the loop valid if disposing a reader removes it from the
            // dictionary.
            foreach (var reader in _packetReaders.Values.ToArray())
            {
                reader.Dispose();
            }

            _nextPageOffset = 0;
            _containerBits = 0;
            _wasteBits = 0;

            _stream.Dispose();
        }

        /// <summary>
        /// Gets the <see cref="IPacketProvider"/> for the specified logical stream serial ID.
        /// </summary>
        /// <param name="streamSerial">The stream serial number to retrieve the provider for.</param>
        /// <returns>The <see cref="IPacketProvider"/> for the specified logical stream.</returns>
        public IPacketProvider GetStream(int streamSerial)
        {
            // Throws KeyNotFoundException for a serial that was never found or was disposed.
            return _packetReaders[streamSerial];
        }

        /// <summary>
        /// Reads the next logical stream in the container, if any.
        /// </summary>
        /// <returns><see langword="true" /> if a new logical stream is found, otherwise <see langword="false"/>.</returns>
        public bool FindNextStream()
        {
            var count = _packetReaders.Count;
            // Pages are read until a new reader is registered or the container ends.
            while (_packetReaders.Count == count)
            {
                if (GatherNextPage() == -1)
                    break;
            }
            return _packetReaders.Count > count;
        }

        /// <summary>
        /// Gets the number of pages read by the container.
        /// </summary>
        public int PagesRead => _pagesRead;

        /// <summary>
        /// Gets the total number of pages in the stream.
        /// </summary>
        /// <returns>The total number of pages in the stream.</returns>
        public int GetTotalPageCount()
        {
            while (GatherNextPage() != -1) ;
            // Reads every remaining page first, so the count covers the whole container.
            return _pagesRead;
        }

        /// <summary>
        /// Gets whether the source stream can be seeked.
        /// </summary>
        public bool CanSeek => _stream.CanSeek;

        /// <summary>
        /// Gets the number of bits read that were not part of a logical stream.
        /// </summary>
        public long WasteBits => _wasteBits;

        private Page ReadPage(long offset)
        {
            // Packet reads move the position, so every page read seeks first.
            _stream.Seek(offset, SeekOrigin.Begin);

            // the fixed part of the page header is 27 bytes long
            if (_stream.Read(_readBuf, 0, 27) != 27) return null;

            // capture pattern "OggS" and stream structure version
            if (_readBuf[0] != 0x4f || _readBuf[1] != 0x67 || _readBuf[2] != 0x67 || _readBuf[3] != 0x53) return null;
            if (_readBuf[4] != 0) return null;

            var pg = new Page();
            pg.Flags = (PageFlags)_readBuf[5];
            pg.GranulePosition = BitConverter.ToInt64(_readBuf, 6);
            pg.StreamSerial = BitConverter.ToInt32(_readBuf, 14);
            pg.SequenceNumber = BitConverter.ToInt32(_readBuf, 18);

            var crc = BitConverter.ToUInt32(_readBuf, 22);

            // the checksum is calculated with its own field set to zero
            _crc.Reset();
            for (var i = 0; i < 22; i++)
            {
                _crc.Update(_readBuf[i]);
            }
            // The checksum is computed with its own four bytes taken as zero, so zeros replace
            // bytes 22 to 25.
            _crc.Update(0);
            _crc.Update(0);
            _crc.Update(0);
            _crc.Update(0);
            _crc.Update(_readBuf[26]);

            var segCnt = (int)_readBuf[26];
            // The segment table overwrites the start of the buffer. The header fields have already
            // been copied out by this point.
            if (_stream.Read(_readBuf, 0, segCnt) != segCnt) return null;

            var packetSizes = new List<int>(segCnt);
            var size = 0;
            var packetIndex = 0;
            // With zero segments, the page carries no packets and PacketSizes is empty.
            for (var seg = 0; seg < segCnt; seg++)
            {
                var len = (int)_readBuf[seg];
                _crc.Update(len);

                if (packetIndex == packetSizes.Count)
                    packetSizes.Add(0);
                packetSizes[packetIndex] += len;

                // A lacing value below 255 ends a packet, and 255 means the packet goes on. Values
                // 255, 255, 10 give one 520-byte packet. If the final value is 255, the packet
                // continues on the next page.
                if (len < 255)
                {
                    ++packetIndex;
                    pg.IsLastPacketContinued = false;
                }
                else
                {
                    pg.IsLastPacketContinued = true;
                }

                size += len;
            }
            pg.PacketSizes = packetSizes.ToArray();
            // Offset is where the data starts, not where the header starts. A page at 1000 with 3
            // segments has its data at 1030.
            pg.Offset = offset + 27 + segCnt;

            if (_stream.Read(_readBuf, 0, size) != size) return null;
            for (var i = 0; i < size; ++i)
                _crc.Update(_readBuf[i]);

            if (_crc.Test(crc))
            {
                // Only header and segment-table bits of valid pages are counted here. They are
                // credited to a stream in AddPage.
                _containerBits += 8 * (27 + segCnt);
                ++_pagesRead;
                return pg;
            }
            return null;
        }

        private Page ReadPage()
        {
            var startingOffset = _nextPageOffset;
            var resync = false;

            Page pg;
            // A failed page read starts a byte-by-byte scan for the next 0x4f byte. The scan gives
            // up after 65536 bytes or at the end of the stream, so damaged data cannot stall the
            // reader forever.
            while ((pg = ReadPage(startingOffset)) == null)
            {
                // bad page.  skip ahead to the next possible capture pattern and try again...
                resync = true;
                // Start one byte past the failed offset so the same bad header is not read again.
                _stream.Seek(++startingOffset, SeekOrigin.Begin);

                int b;
                var cnt = 0;
                while ((b = _stream.ReadByte()) != 0x4f)
                {
                    if (b == -1 || ++cnt == 65536)
                        return null;
                    ++startingOffset;
                }
                // Counts every scanned byte, including the matching one. If 0x4f is the third byte
                // read, cnt is 2 and 24 bits are added.
                _wasteBits += 8 * (cnt + 1);
            }
            pg.IsResync = resync;

            // The next page begins right after this page's data: the data offset plus the sum of
            // the packet sizes.
            _nextPageOffset = pg.Offset;
            foreach (var size in pg.PacketSizes)
            {
                _nextPageOffset += size;
            }

            return pg;
        }

        private bool AddPage(Page pg)
        {
            // A new reader gets its packets before it is registered. Only a first sighting returns
            // true.
            if (!_packetReaders.TryGetValue(pg.StreamSerial, out PacketReader packetReader))
                packetReader = new PacketReader(this, pg.StreamSerial);

            // Container bits gathered since the previous added page go to this page's stream, and
            // then the counter restarts.
            packetReader.ContainerBits += _containerBits;
            _containerBits = 0;

            var dataOffset = pg.Offset;
            var last = pg.PacketSizes.Length - 1;
            for (var i = 0; i <= last; i++)
            {
                // Only the first packet can continue an earlier one or follow a resync. Only the
                // last can be continued or end the stream.
                var packet = new Packet(this, dataOffset, pg.PacketSizes[i])
                {
                    PageGranulePosition = pg.GranulePosition,
                    PageSequenceNumber = pg.SequenceNumber,
                    // only the first packet of a page can continue a previous one or follow a gap
                    IsContinuation = i == 0 && (pg.Flags & PageFlags.ContinuesPacket) == PageFlags.ContinuesPacket,
                    IsResync = i == 0 && pg.IsResync,
                    // only the last packet of a page can be continued or end the stream
                    IsContinued = i == last && pg.IsLastPacketContinued,
                    IsEndOfStream = i == last && (pg.Flags & PageFlags.EndOfStream) == PageFlags.EndOfStream,
                };
                packetReader.AddPacket(packet);

                dataOffset += pg.PacketSizes[i];
            }

            if (_packetReaders.ContainsKey(pg.StreamSerial))
                return false;

            _packetReaders.Add(pg.StreamSerial, packetReader);
            return true;
        }

        private int GatherNextPage()
        {
            while (true)
            {
                var pg = ReadPage();
                if (pg == null)
                    return -1;

                // pages of streams that are already closed are skipped
                if (_eosFoundList.Contains(pg.StreamSerial))
                    continue;

                if (AddPage(pg))
                {
                    var callback = NewStreamCallback;
                    if (callback != null)
                    {
                        var reader = _packetReaders[pg.StreamSerial];
                        var newStreamEvent = new NewStreamEventArgs(reader);
                        callback(this, newStreamEvent);
                        // An ignored stream's reader is disposed, and its page is not returned.
                        // Reading moves on to the next page.
                        if (newStreamEvent.IgnoreStream)
                        {
                            reader.Dispose();
                            continue;
                        }
                    }
                }
                return pg.StreamSerial;
            }
        }

        internal void DisposePacketReader(PacketReader packetReader)
        {
            var test = packetReader.StreamSerial;
            if (_packetReaders.TryGetValue(test, out PacketReader chk))
            {
                // Only the reader registered for this serial is removed. Its serial is then listed
                // so StreamSerials still reports it and its pages are skipped.
                if (object.ReferenceEquals(chk, packetReader))
                {
                    lock (_packetReaders)
                        _packetReaders.Remove(test);
                    _eosFoundList.Add(packetReader.StreamSerial);
                }
            }
        }

        internal int PacketReadByte(long offset)
        {
            _stream.Seek(offset, SeekOrigin.Begin);
            var b = _stream.ReadByte();
            return b;
        }

        internal void PacketDiscardThrough(long offset)
        {
            _stream.DiscardThrough(offset);
        }

        /// <summary>
        /// Reads pages until one for streamSerial arrives. It stops early if that stream is
        /// unknown, has already ended, or the container runs out.
        /// </summary>
        internal void GatherNextPage(int streamSerial)
        {
            int nextSerial;
            do
            {
                if (!_packetReaders.TryGetValue(streamSerial, out PacketReader reader) || reader.HasEndOfStream)
                    break;

                nextSerial = GatherNextPage();
                // Running out of pages means every open stream has ended too.
                if (nextSerial == -1)
                {
                    // the container has ended, so every open stream has ended too
                    foreach (var pr in _packetReaders.Values)
                    {
                        if (!pr.HasEndOfStream)
                            pr.SetEndOfStream();
                    }
                    break;
                }
            } while (nextSerial != streamSerial);
        }
    }
}
