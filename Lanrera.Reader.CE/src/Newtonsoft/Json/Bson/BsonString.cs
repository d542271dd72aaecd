/*
 * Adds a byte count and a flag telling whether a length is included. Nothing here computes or
 * checks either one, so each holds what a caller last set.
 */
namespace Newtonsoft.Json.Bson
{
    internal partial class BsonString : BsonValue
    {
        private int _byteCount;

        private bool _includeLength;

        public int ByteCount
        {
            get
            {
                return _byteCount;
            }
            set
            {
                _byteCount = value;
            }
        }

        public bool IncludeLength
        {
            get
            {
                return _includeLength;
            }
            set
            {
                _includeLength = value;
            }
        }
    }
}
