using System.Data;
using ValraDor.Xlsx.Zip;
using ValraDor.Xlsx.Xslx;
using ValraDor.Common;

namespace ValraDor.Xlsx
{
    /// <summary>
    /// An <see cref="System.Data.IDataReader"/> for Microsoft
    /// Excel's XLSX format.
    /// </summary>
    public sealed class XlsxDataReader : SpreadsheetDataReader
    {
    }
}
