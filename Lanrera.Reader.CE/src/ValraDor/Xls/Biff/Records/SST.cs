/*
 * SST is a Record with a public Strings array. As written, its constructor, Append and ReadStrings
 * change no state, so Strings stays null unless it is set from outside.
 */
using System;
using System.Collections;
using System.Reflection;

namespace ValraDor.Xls.Biff.Records
{
    [ Obfuscation ]
    internal class SST : Record
    {
        public string[] Strings;
        #region members

        private int m_uniqueCount;
        private ArrayList m_continues;

        #endregion

        #region construction
        public SST(Byte[] data, int offset, int size)
        {
        }
        #endregion

        #region methods
        public void Append(Continue cont)
        {
        }
        public void ReadStrings( WorkbookGlobals globals)
        {
        }
        #endregion
        /// <summary>
        /// With [Flags], members combine bitwise, and None, as the first member, is zero.
        /// </summary>
        [Flags]
        private enum StringFlags : byte
        {
            None,
        }
    }
}
