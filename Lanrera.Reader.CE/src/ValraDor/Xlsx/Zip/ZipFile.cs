using System.IO;
using System.Collections;

namespace ValraDor.Xlsx.Zip
{
    /// <summary>
    /// Represents a zip file.
    /// </summary>
    internal class ZipFile
    {
        /// <summary>
        /// A mapping of names to indices.
        /// </summary>
        private Hashtable _nameLookup = new Hashtable();

        /// <summary>
        /// The entries of the zip.
        /// </summary>
        private System.Collections.ArrayList _zipEntries = new System.Collections.ArrayList();

        /// <summary>
        /// Inflate lookup table.
        /// </summary>
        private static readonly int[] _lengthBases;

        /// <summary>
        /// Inflate lookup table.
        /// </summary>
        private static readonly int[] _lengthExtraBits;

        /// <summary>
        /// Inflate lookup table.
        /// </summary>
        private static readonly int[] _distanceBases;

        /// <summary>
        /// Inflate lookup table.
        /// </summary>
        private static readonly int[] _distanceExtraBits;

        /// <summary>
        /// Inflate lookup table.
        /// </summary>
        private static readonly int[] _codeLengthOrder;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZipFile"/> class.
        /// </summary>
        /// <param name="data">Data.</param>
        public ZipFile(System.IO.Stream data)
        {
        }

        /// <summary>
        /// Provides access to a file indexed by name.
        /// </summary>
        /// <value>Bytes.</value>
        public byte[] this[string name]
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Provides access to a file indexed by number.
        /// </summary>
        /// <value>Bytes.</value>
        public byte[] this[int index]
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets names of all files.
        /// </summary>
        /// <value>Names.</value>
        public string[] Names
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Reads bytes.
        /// </summary>
        /// <param name="input">Input.</param>
        /// <param name="count">Number to read.</param>
        /// <returns>Bytes.</returns>
        private static byte[] ReadBytes(object input, int count)
        {
            return null;
        }

        /// <summary>
        /// Gets the huffman.
        /// </summary>
        /// <param name="first">First input.</param>
        /// <param name="second">Second input.</param>
        /// <param name="count">Count.</param>
        /// <returns>The huffman.</returns>
        private static InflaterHuffman GetHuffman(object first, object second, int count)
        {
            return null;
        }
    }
}
