/*
 * Offers the integer, 80-bit float and skip operations that AIFF chunk code reads through. As
 * written, no operation takes input from a stream: every numeric read yields zero, the byte-array
 * helper yields null, and Skip and the constructor change no state.
 */
using System;
using System.IO;

namespace CSCore.Codecs.AIFF
{
    internal class AiffBinaryReader
    {
        private readonly BinaryReader _binaryReader;

        /// <summary>
        /// The reader passed in is not stored, so _binaryReader keeps its default value of null.
        /// </summary>
        public AiffBinaryReader(BinaryReader binaryReader)
        {
        }

        public double ReadIeeeExtended()
        {
            return default(double); //(80 bit floating point value according to the IEEE-754 specification and the Standard Apple Numeric Environment specification)
        }

        public int ReadInt32()
        {
            return default(int);
        }

        public uint ReadUInt32()
        {
            return default(uint);
        }

        public short ReadInt16()
        {
            return default(short);
        }

        public ushort ReadUInt16()
        {
            return default(ushort);
        }

        /// <summary>
        /// No bytes are consumed for any count, whether positive, zero or negative.
        /// </summary>
        public void Skip(long count)
        {
        }

        private byte[] ConvertBigEndianToLittleEndian(int count)
        {
            return default(byte[]);
        }

        private double SANEToDouble(byte[] bytes)
        {
            return default(double);
        }

        private double Round(double num, int precision)
        {
            return default(double);
        }

        private double UInt64BitsToDouble(ulong val)
        {
            return default(double);
        }
    }
}
