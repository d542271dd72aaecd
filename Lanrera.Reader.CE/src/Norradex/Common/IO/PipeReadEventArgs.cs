using System;

namespace Norradex.Common.IO
{
    /// <summary>
    /// Carries one read result; the buffer may be larger than the data received.
    /// </summary>
    public class PipeReadEventArgs : EventArgs
    {
        private readonly byte[] pBuffer;
        private readonly int readLen;

        /// <summary>
        /// Only the first readLen bytes of pBuffer hold data from this read.
        /// </summary>
        public PipeReadEventArgs(byte[] pBuffer, int readLen)
        {
            this.pBuffer = pBuffer;
            this.readLen = readLen;
        }
        /// <summary>
        /// Buffer containing the Bytes read.
        /// </summary>
        public byte[] PBuffer
        {
            get { return pBuffer; }
        }
        /// <summary>
        /// Number of Bytes read.
        /// </summary>
        public int ReadLen
        {
            get { return readLen; }
        }
    }
}
