using System;

namespace CSCore.SoundIn
{
    /// <summary>
    /// EventArgs which contains the recorded data.
    /// </summary>
    public class DataAvailableEventArgs : EventArgs
    {
        private byte[] _buffer;
        /// <summary>
        /// Only ByteCount bytes starting at Offset are valid; the rest of the buffer may hold stale
        /// data.
        /// </summary>
        private int _bytecount;
        private int _offset;
        private WaveFormat _format;

        /// <summary>
        /// Gets the recorded data.
        /// </summary>
        public byte[] Data
        {
            get { return _buffer; }
            private set { _buffer = value; }
        }

        /// <summary>
        /// Gets the byte count the Data property contains.
        /// </summary>
        public int ByteCount
        {
            get { return _bytecount; }
            private set { _bytecount = value; }
        }

        /// <summary>
        /// Gets the offset in the data buffer.
        /// </summary>
        public int Offset
        {
            get { return _offset; }
            private set { _offset = value; }
        }

        /// <summary>
        /// Gets the <see cref="WaveFormat"/> of the recorded data.
        /// </summary>
        public WaveFormat Format
        {
            get { return _format; }
            private set { _format = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataAvailableEventArgs"/> class.
        /// </summary>
        /// <param name="data">Buffer.</param>
        /// <param name="offset">Offset.</param>
        /// <param name="bytecount">Byte count.</param>
        /// <param name="format">Wave format.</param>
        public DataAvailableEventArgs(byte[] data, int offset, int bytecount, WaveFormat format)
        {
            // The array is stored as passed, not copied, so handlers see whatever the recorder
            // later writes into it; copy the range Offset..Offset+ByteCount if it must outlive the
            // handler.
            Data = data;
            // No range check is made: Offset and ByteCount are taken as given, and a null Data is
            // accepted.
            ByteCount = bytecount;
            Offset = offset;
            Format = format;
        }
    }
}
