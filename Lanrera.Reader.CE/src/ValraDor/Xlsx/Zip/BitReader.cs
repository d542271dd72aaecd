/*
 * BitReader keeps a byte array, a public Pos, a current byte and a consumed-bit count. As written,
 * Available, PeekBits and ReadBits return 0 for any count, while the constructor, DropBits and
 * JumpToNextByte leave every field untouched.
 */
using System.Reflection;

namespace ValraDor.Xlsx.Zip
{
    [Obfuscation]
    internal class BitReader
    {
        public BitReader(byte[] data)
        {
        }

        public int Available
        {
            get
            {
                return 0;
            }
        }

        public int PeekBits(int count)
        {
            return 0;
        }

        public void DropBits(int count)
        {
        }

        public int ReadBits(int count)
        {
            return 0;
        }

        public void JumpToNextByte()
        {
        }

        private byte[] m_data;
        public int Pos;
        private byte m_curByte;
        private int m_bitsConsumed;
    }
}
