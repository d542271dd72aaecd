/*
 * Extends the binary value with a settable subtype, held apart from the object and type that
 * BsonValue stores.
 */
namespace Newtonsoft.Json.Bson
{
    internal partial class BsonBinary : BsonValue
    {
        private BsonBinaryType _binaryType;

        public BsonBinaryType BinaryType
        {
            get
            {
                return _binaryType;
            }
            set
            {
                _binaryType = value;
            }
        }
    }
}
