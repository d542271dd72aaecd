namespace CSCore.Utils
{
    /// <summary>
    /// Class to calculate CRC8 hashes.
    /// </summary>
    internal class CRC8: CRCBase<byte>
    {
        /// <summary>
        /// Created on first access to Instance and then reused.
        /// </summary>
        private static CRC8 _instance;

        /// <summary>
        /// Initializes a new instance of the <see cref="CRC8"/> class.
        /// </summary>
        public CRC8()
            : base(8, 0xD5, 0xFF, true)
        { }

        /// <summary>
        /// Gets the <see cref="CRC8"/> hash generator.
        /// </summary>
        public static CRC8 Instance { get { return _instance ?? (_instance = new CRC8()); } }

        /// <summary>
        /// Calculates the specified checksum.
        /// </summary>
        public override byte CalcCheckSum(byte[] buffer, int offset, int count)
        {
            // With reflection enabled, Refin wraps the table lookup; otherwise the lookup runs
            // directly. Both use the same polynomial, initial value and final XOR value.
            return _bitReflect ?
                Refin(LookupTable, buffer, offset, count, _polynom, _initialValue, _finalXorValue) :
                LookupTable(buffer, offset, count, _polynom, _initialValue, _finalXorValue);
        }

        /// <summary>
        /// Calculates the specified checksum.
        /// </summary>
        public unsafe byte CalcCheckSum(byte* buffer, int offset, int count)
        {
            // The caller must make sure that buffer points to at least offset + count readable
            // bytes.
            return _bitReflect ?
                Refin(LookupTable, buffer, offset, count, _polynom, _initialValue, _finalXorValue) :
                LookupTable(buffer, offset, count, _polynom, _initialValue, _finalXorValue);
        }
    }
}
