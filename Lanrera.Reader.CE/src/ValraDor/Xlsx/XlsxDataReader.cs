/*
 * Builds an XlsxReader from either a file name or an open stream and keeps it in the spreadsheet
 * field.
 */
using System.Data;
using ValraDor.Xlsx.Zip;
using ValraDor.Common;

namespace ValraDor.Xlsx
{
    /// <summary>
    /// An <see cref="System.Data.IDataReader"/> for Microsoft
    /// Excel's XLSX format.
    /// </summary>
    public sealed class XlsxDataReader : SpreadsheetDataReader
    {
        public XlsxDataReader(string fileName)
        {
            this.fileName = fileName;
            spreadsheet = new XlsxReader(fileName);
        }

        public XlsxDataReader(System.IO.Stream inputStream)
        {
            // Unlike the file-name constructor, this one leaves fileName unassigned.
            spreadsheet = new XlsxReader(inputStream);
        }
    }
}
