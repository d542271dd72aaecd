/*
 * Exposes two public static arrays, one of integers and one of strings, and a nested enumeration
 * of seventeen codes numbered zero through sixteen.
 */
namespace Norradex.Common
{
    public static class StringUtils
    {
        /// <summary>
        /// Neither array has an initializer, so both hold null until something assigns them.
        /// </summary>
        public static int[] EntryWeights;
        public static string[] EntryRegex;

        public enum EC
        {
            U1 = 0,
            U2 = 1,
            U3 = 2,
            NORM = 3,
            CLAS = 4,
            CAPT = 5,
            SCIE = 6,
            SLNG = 7,
            LOAN = 8,
            PART = 9,
            PROV = 10,
            VARI = 11,
            OVAR = 12,
            ABBR = 13,
            PHON = 14,
            NAME = 15,
            SURN = 16,
        }
    }
}
