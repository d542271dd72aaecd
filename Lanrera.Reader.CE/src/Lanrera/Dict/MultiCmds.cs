/*
 * An internal class with only a non-inlined parameterless constructor.
 */
using System.Runtime.CompilerServices;

namespace Lanrera.Dict
{
    internal class MultiCmds
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiCmds() {
        }
    }
}
