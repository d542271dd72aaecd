/*
 * Declares a static class that defines no members.
 */
namespace Norradex.Common
{
    public static class TextExtensions
    {
    }
}
