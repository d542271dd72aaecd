using ValraDor.Common;

namespace ValraDor.Xls
{
    /// <summary>
    /// Sheet handling and column setup come from SpreadsheetDataReader.
    /// </summary>
    public sealed class XlsDataReader : SpreadsheetDataReader
    {
        public XlsDataReader()
        {
        }
    }
}
