/*
 * Array node that keeps its child tokens in insertion order. Add appends a token and points that
 * token's Parent at this array. Both enumerators walk the same list, so children come back in the
 * order they were added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Newtonsoft.Json.Bson
{
    internal class BsonArray : BsonToken, IEnumerable<BsonToken>, IEnumerable
    {
        private readonly List<BsonToken> _children;

        public void Add(BsonToken token)
        {
            _children.Add(token);
            // A token added to two arrays appears in both lists, but its Parent is whichever array
            // added it last.
            token.Parent = this;
        }

        public override BsonType Type
        {
            [DebuggerStepThrough]
            get
            {
                return BsonType.Array;
            }
        }

        [DebuggerStepThrough]
        public IEnumerator<BsonToken> GetEnumerator()
        {
            return _children.GetEnumerator();
        }

        [DebuggerStepThrough]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)_children).GetEnumerator();
        }

        [DebuggerStepThrough]
        public BsonArray()
        {
            _children = new List<BsonToken>();
        }
    }
}
