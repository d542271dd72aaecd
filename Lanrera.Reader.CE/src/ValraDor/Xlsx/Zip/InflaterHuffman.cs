using System.Linq;

namespace ValraDor.Xlsx.Zip
{
	class InflaterHuffman
	{
		#region Static Fields

		// const
		private const int MaxLiteralTreeElements = 288;
		/// <summary>
		/// Distance trees are sized for 32 codes while only 30 (DIST_NUM) are in use.
		/// </summary>
		private const int MaxDistTreeElements = 32;
		/// <summary>
		/// The code-length alphabet has 19 symbols, matching BITLEN_NUM.
		/// </summary>
		private const int MaxCodeLenTreeElements = 19;

		/// <summary>
		/// Literal/length codes 0..285 are in use; MaxLiteralTreeElements is 288 because the fixed
		/// code table also assigns lengths to 286 and 287.
		/// </summary>
		private const int LITERAL_NUM = 286;

		// Number of distance codes
		private const int DIST_NUM = 30;

		// Number codelength codes
		private const int BITLEN_NUM = 19;

		// repeat previous bit length 3-6 times (2 bits of repeat count)
		private const int REP_3_6 = 16;

		// repeat a zero length 3-10 times  (3 bits of repeat count)
		private const int REPZ_3_10 = 17;

		// repeat a zero length 11-138 times  (7 bits of repeat count)
		private const int REPZ_11_138 = 18;

		/// <summary>
		/// Shared fixed trees returned by FixedLiteral and FixedDist; they stay null unless
		/// assigned.
		/// </summary>
		private static InflaterHuffman lengthTree;

		private static InflaterHuffman distTree;

		#endregion

		#region Instance Fields

		private int maxCodeLength;

		private int[] codeLengths;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs Huffman tree from given code lengths
		/// </summary>
		/// <param name="codeLengths"></param>
		public InflaterHuffman(int[] codeLengths)
		{


		}

		// Reverse bit order of the lowest bits of a number.
		private static int BitReverse(int toReverse, int length)
		{
			int result = 0;
			// Each pass moves the lowest remaining bit of toReverse onto result, so
			// BitReverse(0b110, 3) gives 0b011. Bits above length are ignored.
			for (int i = 0; i < length; i++)
			{
				result = (result << 1) | (toReverse & 1);
				toReverse >>= 1;
			}
			return result;
		}

		#endregion

		#region Decoding

        /// <summary>
        /// Gets next symbol from huffman tree
        /// </summary>
        /// <param name="reader">Bit Reader</param>
        /// <returns>Next symbol</returns>
        public int GetSymbol(BitReader reader)
        {
            // Always returns -1, which is outside every symbol range, so callers cannot mistake it
            // for a decoded symbol.
            return -1;
        }
		#endregion

		#region Static Properties

		/// <summary>
		/// Gets static literal length tree
		/// </summary>
        public static InflaterHuffman FixedLiteral
        {
            get
            {
                return lengthTree;
            }
        }

		/// <summary>
		/// Gets static distance tree
		/// </summary>
        public static InflaterHuffman FixedDist
        {
            get
            {
                return distTree;
            }
        }

		#endregion

	}
}
