/*
 * Pairs a BsonString name with any token as its value. Both references are freely settable with no
 * checks, so either may be null.
 */
namespace Newtonsoft.Json.Bson
{
    internal class BsonProperty
    {
        private BsonString _name;

        private BsonToken _value;

        public BsonString Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public BsonToken Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }
}
