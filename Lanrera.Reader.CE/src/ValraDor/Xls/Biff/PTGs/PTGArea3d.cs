/*
 * PTGArea3d only forwards its byte array, offset and globals unchanged to the PTG base
 * constructor.
 */
using System;
using System.Reflection;

namespace ValraDor.Xls.Biff.PTGs
{
    [Obfuscation]
    internal class PTGArea3d: PTG
    {
        public PTGArea3d(Byte[] data, int offset, WorkbookGlobals globals)
            :base(data, offset, globals)
        {
        }
    }
}
