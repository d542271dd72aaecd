/*
 * Defines an abstract, enumerable collection of object keys whose subclasses supply the ordering
 * through CompareTo, with nested node and enumerator types for a red-black tree layout. In the
 * code as written, each member returns a fixed default and no state changes: Add and Remove return
 * at once, GetEnumerator and First give null, and the flag properties give false.
 */
namespace Microsoft.Speech.Internal
{
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;

    internal abstract class RedBackList : IEnumerable
    {
        private RedBackNode _root;

        internal RedBackList()
        {
        }

        /// <summary>
        /// Subclasses define how two keys order here, but no member of this class calls it, so it
        /// does not affect any result below.
        /// </summary>
        protected abstract int CompareTo(object object1, object object2);
        internal void Add(object key)
        {
        }

        internal void Remove(object key)
        {
        }

        public IEnumerator GetEnumerator()
        {
            return null;
        }

        /// <summary>
        /// IsEmpty and ContainsMoreThanOneItem both return false, so a caller testing either flag
        /// goes down the non-empty branch, even when no key was added.
        /// </summary>
        internal bool IsEmpty { get { return false; } }
        internal bool CountIsOne { get { return false; } }
        internal bool ContainsMoreThanOneItem { get { return false; } }
        internal object First { get { return null; } }

        #region redblack tree imp

        /// <summary>
        /// Its constructor ignores the root it is given, and MoveNext returns false on the first
        /// call, so a loop over it yields no items.
        /// </summary>
        private class RedBackEnumerator : IEnumerator
        {
            private RedBackNode _root;
            private RedBackNode _node;
            private bool _moved;

            internal RedBackEnumerator(RedBackNode root)
            {
            }

            public object Current { get { return null; } }
            public bool MoveNext()
            {
                return false;
            }

            public void Reset()
            {
            }
        }
        /// <summary>
        /// Key returns null whatever key the constructor received, and the Left, Right, Parent and
        /// Red links start at their default values.
        /// </summary>
        private class RedBackNode
        {
            internal RedBackNode(object key)
            {
            }

            internal RedBackNode Left { get; set; }
            internal RedBackNode Right { get; set; }
            internal RedBackNode Parent { get; set; }

            internal bool Red { get; set; }
            internal object Key { get { return null; } }
            internal void ReplaceNode(RedBackNode node)
            {
            }
        }
        private RedBackNode Add(RedBackNode a, RedBackNode b)
        {
            return null;
        }

        private RedBackNode Add(RedBackNode a, object b)
        {
            return null;
        }

        private RedBackNode FixUpRemove(RedBackNode a)
        {
            return null;
        }

        private void PropagateRed(RedBackNode a)
        {
        }

        private void PropagateBlack(RedBackNode a)
        {
        }

        private void RemoveFixupLeft(RedBackNode a)
        {
        }

        private void RemoveFixupRight(RedBackNode a)
        {
        }

        private void FixUpAdd(RedBackNode a)
        {
        }
        #endregion
    }

}
