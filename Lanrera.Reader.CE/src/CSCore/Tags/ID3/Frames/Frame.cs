/*
 * Reads one ID3v2 frame from a stream. FromStream parses the header for the tag's version and
 * checks that the declared size fits in the rest of a seekable stream. It then lets FrameFactory
 * build a concrete frame and seeks past the frame content. Concrete frames supply Decode, which is
 * reached through DecodeContent.
 */
using System;
using System.IO;

namespace CSCore.Tags.ID3.Frames
{
    public abstract class Frame
    {
        private FrameHeader _header;
        protected abstract void Decode(byte[] content);

        public static Frame FromStream(Stream stream, ID3v2 tag)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            if (tag == null)
                throw new ArgumentNullException("tag");

            var header = new FrameHeader(stream, tag.Header.Version);
            long contentStart = stream.Position;

            if (header.FrameSize < 0)
                throw new InvalidDataException("Invalid frame size.");
            if (stream.CanSeek && header.FrameSize > stream.Length - contentStart)
                throw new EndOfStreamException();

            Frame frame = FrameFactory.Instance.TryGetFrame(header, tag.Header.Version, stream);

            // This seeks to the end of the content no matter how much the factory consumed, so the
            // next read starts at the next frame header. For v2.3 and v2.4, any group byte was
            // already read and subtracted from FrameSize, so the end still lines up.
            stream.Position = contentStart + header.FrameSize;
            return frame;
        }

        public FrameHeader Header
        {
            get { return _header; }
            private set { _header = value; }
        }

        protected Frame(FrameHeader header)
        {
            Header = header;
        }

        public void DecodeContent(byte[] content)
        {
            Decode(content);
        }

        public string FrameId
        {
            get { return _header.FrameID; }
        }

        public int FrameSize
        {
            get { return _header.FrameSize; }
        }
    }
}
