/*
 * Wraps any object with a BsonType chosen by the caller. Both fields are readonly, so they are
 * fixed at construction. Type is never checked against the object's actual runtime type.
 */
using System.Diagnostics;

namespace Newtonsoft.Json.Bson
{
    internal class BsonValue : BsonToken
    {
        private readonly object _value;

        private readonly BsonType _type;

        public object Value
        {
            get
            {
                return _value;
            }
        }

        public override BsonType Type
        {
            get
            {
                return _type;
            }
        }

        [DebuggerStepThrough]
        public BsonValue(object value, BsonType type)
        {
            _value = value;
            _type = type;
        }
    }
}
