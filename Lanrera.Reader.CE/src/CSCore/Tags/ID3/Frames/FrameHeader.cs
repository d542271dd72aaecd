/*
 * Parses the header in front of an ID3v2 frame in the layout of version 2.2, 2.3 or 2.4, and
 * leaves the stream at the first content byte. The constructor picks one decoder by version. Each
 * decoder reads the fixed header, takes the frame ID as ASCII with trailing NULs trimmed, and
 * computes the content size. The 2.3 and 2.4 decoders also read flags and an optional group byte.
 * For any other version value nothing is read, and the fields keep their defaults.
 */
using System;
using System.IO;
using System.Text;

namespace CSCore.Tags.ID3.Frames
{
    public class FrameHeader
    {
        private int _frameSize;
        private int _headerSize;
        private byte _groupIdentifier;
        private string _frameID;
        private int _dataLength;
        private FrameFlags _frameFlags;
        private byte _encodingFlag;

        public string FrameID
        {
            get { return _frameID; }
            private set { _frameID = value; }
        }

        public int FrameSize
        {
            get { return _frameSize; }
            private set { _frameSize = value; }
        }

        public FrameFlags Flags
        {
            get { return _frameFlags; }
            private set { _frameFlags = value; }
        }

        public byte GroupIdentifier
        {
            get { return _groupIdentifier; }
            private set { _groupIdentifier = value; }
        }

        public FrameIDFactory2.ID3v2FrameEntry GetFrameInformation()
        {
            return new FrameIDFactory2.ID3v2FrameEntry(_frameID);
        }


        public FrameHeader(Stream stream, ID3Version version)
        {
            switch (version)
            {
                case ID3Version.ID3v22:
                    DecodeFromFormatV22(stream);
                    break;
                case ID3Version.ID3v23:
                    DecodeFromFormatV23(stream);
                    break;
                case ID3Version.ID3v24:
                    DecodeFromFormatV24(stream);
                    break;
            }
        }

        private void DecodeFromFormatV22(Stream stream)
        {
            byte[] header = ReadBytes(stream, 6);
            _headerSize = 6;

            FrameID = Encoding.ASCII.GetString(header, 0, 3).TrimEnd('\0');
            // Version 2.2 has a 3-byte ID, a 24-bit big-endian size and no flags, so bytes 00 01
            // 00 give 256.
            FrameSize = (header[3] << 16) | (header[4] << 8) | header[5];
        }

        private void DecodeFromFormatV23(Stream stream)
        {
            //Frame Flags
            //%abc00000 %ijk00000
            //a = discard frame when tag is altered
            //b = discard frame when file is altered
            //c = read only
            //i = compressed data
            //j = encrypted data
            //k = part of a group
            byte[] header = ReadBytes(stream, 10);
            _headerSize = 10;

            FrameID = Encoding.ASCII.GetString(header, 0, 4).TrimEnd('\0');
            // The size is a plain 32-bit big-endian value, so bytes 00 00 01 00 give 256. A first
            // size byte of 0x80 or more makes the int negative, and the next check rejects it.
            FrameSize = (header[4] << 24) | (header[5] << 16) | (header[6] << 8) | header[7];
            if (FrameSize < 0)
                throw new InvalidDataException("Invalid frame size.");
            Flags = (FrameFlags)((header[8] << 8) | header[9]);

            // With the v2.3 grouping bit, one group byte follows the 10-byte header and is
            // consumed here; the frame size counts it, so the size left is one less.
            if ((header[9] & 0x20) != 0)
            {
                GroupIdentifier = ReadBytes(stream, 1)[0];
                FrameSize--;
            }
        }

        private void DecodeFromFormatV24(Stream stream)
        {
            byte[] header = ReadBytes(stream, 10);
            _headerSize = 10;

            FrameID = Encoding.ASCII.GetString(header, 0, 4).TrimEnd('\0');
            // Sizes here are syncsafe: only the low 7 bits of each byte count. Bytes 00 00 02 01
            // give 2 × 128 + 1 = 257, and no result can exceed 2^28 − 1.
            FrameSize = ((header[4] & 0x7F) << 21) | ((header[5] & 0x7F) << 14) | ((header[6] & 0x7F) << 7) | (header[7] & 0x7F);
            Flags = (FrameFlags)((header[8] << 8) | header[9]);

            // In this layout the grouping bit is 0x40 of the second flag byte rather than 0x20.
            // The group byte is consumed and subtracted the same way.
            if ((header[9] & 0x40) != 0)
            {
                GroupIdentifier = ReadBytes(stream, 1)[0];
                FrameSize--;
            }
        }

        /// <summary>
        /// This loops because Stream.Read may return fewer bytes than asked for. A zero return
        /// before count bytes means the stream ended inside the header, and that is reported as
        /// EndOfStreamException.
        /// </summary>
        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }
    }
}
