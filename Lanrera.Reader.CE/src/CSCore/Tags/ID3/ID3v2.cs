using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CSCore.Tags.ID3.Frames;

namespace CSCore.Tags.ID3
{
    /// <summary>
    /// Represents an ID3v2 tag.
    /// </summary>
    public class ID3v2: IEnumerable<Frame>
    {
        #region Fields
        /// <summary>
        /// Stores the stream.
        /// </summary>
        private readonly Stream _stream;

        /// <summary>
        /// Stores the header.
        /// </summary>
        private ID3v2Header _header;

        /// <summary>
        /// stores the extended header.
        /// </summary>
        private ID3v2ExtendedHeader _extendedHeader;

        /// <summary>
        /// Stores the footer.
        /// </summary>
        private ID3v2Footer _footer;

        /// <summary>
        /// Stores a list of all <see cref="Frame"/>s.
        /// </summary>
        private readonly List<Frame> _frames;

        /// <summary>
        /// Stores the tag's <see cref="ID3v2QuickInfo"/> object.
        /// </summary>
        private ID3v2QuickInfo _quickInfo;

        /// <summary>
        /// Stores the padding.
        /// </summary>
        private byte[] _padding;
        #endregion

        #region Static

        /// <summary>
        /// Reads an ID3-tag from the given file.
        /// </summary>
        /// <param name="filename">File to read the ID3-Tag from.</param>
        /// <returns>The <see cref="ID3v2"/> or null if the file does not contain a valid ID3v2 tag.</returns>
        /// <exception cref="ArgumentException"><paramref name="filename"/> is null.</exception>
        /// <exception cref="ID3v2Exception">The ID3v2 data is invalid, corrupt or contains errors.</exception>
        public static ID3v2 FromFile(string filename)
        {
            // An empty name is rejected as well as null, with the same exception type.
            if (String.IsNullOrEmpty(filename))
                throw new ArgumentException("filename");

            // The file is closed when this method returns, whether parsing succeeded, returned
            // null or threw.
            using (FileStream fs = File.OpenRead(filename))
            {
                return FromStream(fs);
            }
        }

        /// <summary>
        /// Reads an ID3-tag from the given stream.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> to read the ID3-tag from.</param>
        /// <returns>The <see cref="ID3v2"/> or null if the stream does not contain a valid ID3v2 tag.</returns>
        /// <exception cref="ArgumentException"><paramref name="stream"/> is null.</exception>
        /// <exception cref="ID3v2Exception">The ID3v2 data is invalid, corrupt or contains errors.</exception>
        public static ID3v2 FromStream(Stream stream)
        {
            if (stream == null)
                throw new ArgumentException("stream");

            return FromStream(stream, false);
        }

        /// <summary>
        /// Reads or skips an ID3-tag at the current position of the given stream.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> to read the ID3-tag from.</param>
        /// <param name="skip">If set to <c>true</c>, the tag only gets skipped.</param>
        /// <returns>The <see cref="ID3v2"/> or null if the stream does not contain a valid ID3v2 tag.</returns>
        private static ID3v2 FromStream(Stream stream, bool skip)
        {
            // The constructor only records the stream, so a null result costs nothing more than
            // this allocation.
            ID3v2 id3 = new ID3v2(stream);
            if (!id3.TryReadTag(stream, skip))
                return null;

            // QuickInfo reads the parsed frames, so it is built only after TryReadTag, and not in
            // skip mode, where no frames exist.
            if (!skip)
                id3._quickInfo = new ID3v2QuickInfo(id3);

            return id3;
        }

        /// <summary>
        /// Skips the ID3v2 tag at the current position of the given stream.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> which contains the ID3v2 tag to skip.</param>
        /// <returns>True, if an ID3v2 tag was found and skipped, otherwise false.</returns>
        /// <exception cref="ArgumentException"><paramref name="stream"/> is null.</exception>
        /// <exception cref="ID3v2Exception">The ID3v2 data is invalid, corrupt or contains errors.</exception>
        public static bool SkipTag(Stream stream)
        {
            if (stream == null)
                throw new ArgumentException("stream");

            // In skip mode only the header, the extended header and the footer are parsed; a
            // non-null result means the stream now sits after the tag.
            return FromStream(stream, true) != null;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets a reference to the <see cref="ID3v2Header"/>.
        /// </summary>
        public ID3v2Header Header { get { return _header; } }

        /// <summary>
        /// Gets a reference to the <see cref="ID3v2ExtendedHeader"/>.
        /// </summary>
        public ID3v2ExtendedHeader ExtendedHeader { get { return _extendedHeader; } }

        /// <summary>
        /// Gets a reference to the <see cref="ID3v2Footer"/>.
        /// </summary>
        public ID3v2Footer Footer { get { return _footer; } }

        /// <summary>
        /// Gets a reference to the <see cref="ID3v2QuickInfo"/> object.
        /// </summary>
        public ID3v2QuickInfo QuickInfo { get { return _quickInfo; } }
        #endregion

        #region Indexer

        /// <summary>
        /// Gets the first <see cref="Frame"/> with the corresponding <see cref="FrameID"/>.
        /// </summary>
        /// <param name="id"><see cref="FrameID"/> of the frame.</param>
        /// <returns><see cref="Frame"/> with the corresponding frame id or null, if the frame id does not exist.</returns>
        public Frame this[FrameID id]
        {
            get
            {
                // Only the first match is returned; later frames with the same id stay reachable
                // through enumeration.
                return _frames.FirstOrDefault(f => f.FrameID == id);
            }
        }

        /// <summary>
        /// Gets the first <see cref="Frame"/> with the corresponding string-frame id.
        /// </summary>
        /// <param name="id">Frame id.</param>
        /// <returns><see cref="Frame"/> with the corresponding frame id or null, if the frame id does not exist.</returns>
        public Frame this[string id]
        {
            get
            {
                string rid = id;
                // This matches on each frame's ToString text, not on FrameID, so frames whose
                // FrameID is Unknown can still be found here.
                return _frames.FirstOrDefault(o => o.ToString() == rid);
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ID3v2"/> class.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> to read the ID3v2 tag.</param>
        /// <exception cref="ArgumentException"><paramref name="stream"/> is null.</exception>
        protected ID3v2(Stream stream)
        {
            if (stream == null)
                throw new ArgumentException("stream");

            _stream = stream;
            _frames = new List<Frame>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Tries to read the ID3v2 tag from the stream.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> to read the ID3v2 tag.</param>
        /// <param name="skip">If set to <c>true</c>, <paramref name="stream"/> only gets skipped to the position after the ID3v2 data, but no data gets processed.</param>
        /// <returns>True, if the ID3v2 tag could be found at the position in the stream, the position of the stream points after the ID3v2 data,
        /// otherwise false and the position of the stream does not change.</returns>
        /// <exception cref="ID3v2Exception">The ID3v2 data is invalid, corrupt or contains errors.</exception>
        private bool TryReadTag(Stream stream, bool skip)
        {
            // ReadHeader restores the position itself on failure, so returning false here leaves
            // the stream untouched.
            if (!ReadHeader()) return false;

            // DataLength is counted from the end of the header, so dataEnd must be taken right
            // after ReadHeader. The extended header, frames and padding all lie before it.
            long dataEnd = stream.Position + _header.DataLength;

            // On failure ReadExtendedHeader rewinds only to the end of the header. Moving back the
            // header's 10 bytes restores the original position, as the "false" contract requires.
            if (!ReadExtendedHeader(stream))
            {
                stream.Position -= 10;
                return false;
            }

            if (!skip)
            {
                // Frames are read until dataEnd is reached, a zero byte or end of stream is hit,
                // or no frame type accepts the data.
                while (stream.Position < dataEnd)
                {
                    long pos = stream.Position;
                    // ReadByte gives -1 at end of stream. A 0 in the first byte of a frame id
                    // marks the start of padding, so frame parsing stops here.
                    if (stream.ReadByte() <= 0)
                    {
                        stream.Position = pos;
                        break;
                    }

                    bool unpacked = false;
                    // Each frame type gets a fresh instance and its own attempt from pos. The
                    // first type whose TryUnpack succeeds claims the data, so the order of
                    // Frame.Types decides ties.
                    foreach (Type type in Frame.Types)
                    {
                        Frame frame = (Frame) Activator.CreateInstance(type, this);

                        try
                        {
                            // A previous TryUnpack may have moved the stream, so every attempt
                            // starts again at the frame start.
                            stream.Position = pos;
                            if (!frame.TryUnpack(stream)) continue;

                            _frames.Add(frame);
                            unpacked = true;
                            break;
                        }
                        catch
                        {
                            // The stream is put back at the frame start before the exception
                            // reaches the caller.
                            stream.Position = pos;
                            throw;
                        }
                    }

                    // Data that no type accepts ends frame parsing. Everything from pos to dataEnd
                    // is then kept as padding.
                    if (!unpacked)
                    {
                        stream.Position = pos;
                        break;
                    }
                }

                if (stream.Position < dataEnd)
                {
                    // Holds every byte between the last parsed frame and dataEnd, whether zeros or
                    // unparsed frames.
                    _padding = new byte[dataEnd - stream.Position];
                    stream.Read(_padding, 0, _padding.Length);
                }
            }

            // Applies in both modes. In skip mode this is the only step that moves over the frame
            // data.
            stream.Position = dataEnd;
            // The result is ignored, so a bad footer leaves Footer null but the tag still counts
            // as read.
            ReadFooter(stream);

            return true;
        }

        /// <summary>
        /// Reads the header of the ID3v2 tag.
        /// </summary>
        /// <returns>True, if the header could be read sucessfully, otherwise false.</returns>
        /// <exception cref="ID3v2Exception">The ID3v2 data is invalid, corrupt or contains errors.</exception>
        private bool ReadHeader()
        {
            long pos = _stream.Position;

            _header = new ID3v2Header();
            if (!_header.TryUnpack(_stream))
            {
                _stream.Position = pos;
                _header = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the extended header of the ID3v2 tag.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> to read the ID3v2 tag.</param>        
        /// <returns>True, if the header could be read sucessfully, otherwise false.</returns>
        /// <exception cref="ID3v2Exception">The ID3v2 data is invalid, corrupt or contains errors.</exception>
        private bool ReadExtendedHeader(Stream stream)
        {
            // Without the flag there is nothing to read, and this counts as success.
            if (!_header.Flags.HasFlag(ID3v2HeaderFlags.ExtendedHeader)) return true;

            long pos = stream.Position;

            _extendedHeader = new ID3v2ExtendedHeader();
            if (!_extendedHeader.TryUnpack(stream))
            {
                stream.Position = pos;
                _extendedHeader = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the footer of the ID3v2 tag.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> to read the ID3v2 tag.</param>        
        /// <returns>True, if the header could be read sucessfully, otherwise false.</returns>
        /// <exception cref="ID3v2Exception">The ID3v2 data is invalid, corrupt or contains errors.</exception>
        private bool ReadFooter(Stream stream)
        {
            // Without the flag there is nothing to read, and this counts as success.
            if (!_header.Flags.HasFlag(ID3v2HeaderFlags.Footer)) return true;

            long pos = stream.Position;

            _footer = new ID3v2Footer();
            if (!_footer.TryUnpack(stream))
            {
                stream.Position = pos;
                _footer = null;
                return false;
            }

            return true;
        }

        #endregion

        #region HelperMethods

        /// <summary>
        /// Removes the unsynchronisation bytes from the stream.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> to process.</param>
        private void DoUnsync(Stream stream)
        {
            stream.Position = 0;
            using (MemoryStream ms = new MemoryStream())
            {
                bool hadff = false;
                int i;
                while ((i = stream.ReadByte()) >= 0)
                {
                    // A 0x00 directly after 0xFF is dropped. Hadff is then cleared, so in FF 00 00
                    // only the first 00 is removed.
                    if (hadff && i == 0x00)
                    {
                        hadff = false;
                        continue;
                    }

                    hadff = i == 0xFF;
                    ms.WriteByte((byte)i);
                }

                stream.Position = 0;
                ms.Position = 0;
                // The result is never longer than the input and is written back from position 0.
                // The stream's length is not changed here.
                ms.CopyTo(stream);
            }
        }

        /// <summary>
        /// Removes any unneeded bytes and returns the rest.
        /// </summary>
        /// <param name="data">Array where the unrequired bytes get removed.</param>
        private byte[] GetWithoutPadding(byte[] data)
        {
            List<byte> bytes = new List<byte>(data);

            // Only trailing zeros are removed. An all-zero array gives an empty result.
            for (int i = data.Length - 1; i >= 0; i--)
            {
                if (data[i] == 0x00)
                {
                    bytes.RemoveAt(i);
                }
                else
                    break;
            }

            return bytes.ToArray();
        }
        #endregion

        #region Interface Implementations

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<Frame> GetEnumerator()
        {
            return _frames.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _frames.GetEnumerator();
        }
        #endregion
    }
}
