/*
 * Offers a static lookup from a byte error code to a string; NoInlining keeps the method from
 * being inlined into its callers.
 */
namespace ValraDor.Xls.Biff
{
    using System.Runtime.CompilerServices;

    internal class ErrorCode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Lookup(byte errorCode)
        {
            return null;
        }
    }
}
