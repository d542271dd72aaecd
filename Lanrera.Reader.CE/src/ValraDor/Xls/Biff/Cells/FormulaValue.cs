/*
 * Two FormattedCell subclasses: Number keeps its value as a string, and LabelSST keeps an int
 * index.
 */
using ValraDor.Xls.Biff.PTGs;
using System.Reflection;

namespace ValraDor.Xls.Biff.Cells
{
    [Obfuscation]
    internal class Number : FormattedCell
    {    
        public string Value;
    }

    [Obfuscation]
    internal class LabelSST : FormattedCell
    {
        public int SSTIndex;
    }

}
