using System;
using System.Text;

namespace NAudio.Utils
{
    /// <summary>
    /// Really quick and dirty byte encoding class
    /// </summary>
    public class ByteEncoding : Encoding
    {
        /// <summary>
        /// Static instance member
        /// </summary>
        public static readonly ByteEncoding Instance = new ByteEncoding();

        /// <summary>
        /// Private, so Instance is the only object.
        /// </summary>
        private ByteEncoding()
        {
        }

        // the major work functions

        /// <summary>
        /// Byte Count
        /// </summary>
        public override int GetByteCount(char[] chars, int index, int count)
        {
            // Exactly one byte per char, so counts and maximums equal the input count.
            return count;
        }

        /// <summary>
        /// Get Bytes
        /// </summary>
        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            for (int i = 0; i < charCount; i++)
            {
                bytes[byteIndex + i] = (byte)chars[charIndex + i];
            }
            return charCount;
        }

        /// <summary>
        /// Get character count
        /// </summary>
        public override int GetCharCount(byte[] bytes, int index, int count)
        {
            return count;
        }

        /// <summary>
        /// Get chars
        /// </summary>
        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
        {
            for (int i = 0; i < byteCount; i++)
            {
                // Each byte maps to the char with the same code, from 0 to 255.
                chars[charIndex + i] = (char)bytes[byteIndex + i];
            }
            return byteCount;
        }

        /// <summary>
        /// Maximum Character Count
        /// </summary>
        public override int GetMaxCharCount(int byteCount)
        {
            return byteCount;
        }

        /// <summary>
        /// Maximum Byte Count
        /// </summary>
        public override int GetMaxByteCount(int charCount)
        {
            return charCount;
        }
    }
}
