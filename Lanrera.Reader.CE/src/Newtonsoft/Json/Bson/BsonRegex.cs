/*
 * Regular expression token made from two plain strings. The constructor wraps the pattern and the
 * options each in its own BsonString, built the same way. Type always reports BsonType.Regex.
 */
using System.Diagnostics;

namespace Newtonsoft.Json.Bson
{
    internal class BsonRegex : BsonToken
    {
        private BsonString _pattern;

        private BsonString _options;

        public BsonString Pattern
        {
            get
            {
                return _pattern;
            }
            set
            {
                _pattern = value;
            }
        }

        public BsonString Options
        {
            get
            {
                return _options;
            }
            set
            {
                _options = value;
            }
        }

        [DebuggerStepThrough]
        public BsonRegex(string pattern, string options)
        {
            Pattern = new BsonString(pattern, false);
            Options = new BsonString(options, false);
        }

        /// <summary>
        /// The type is fixed here, unlike BsonValue, which stores whatever type its constructor
        /// receives.
        /// </summary>
        public override BsonType Type
        {
            get
            {
                return BsonType.Regex;
            }
        }
    }
}
