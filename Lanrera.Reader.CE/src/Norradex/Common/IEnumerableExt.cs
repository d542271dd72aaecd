/*
 * Wraps any single value, null included, in a lazy one-element sequence.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Norradex.Common
{
    public static class IEnumerableExt
    {
        public static IEnumerable<T> Yield<T>(this T item) { yield return item; }
    }
}
