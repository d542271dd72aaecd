/*
 * Provides an XLS reader, opened from a path or a stream, as the workbook that the base
 * spreadsheet reader walks.
 */
using ValraDor.Common;

namespace ValraDor.Xls
{
    public sealed class XlsDataReader : SpreadsheetDataReader
    {
        public XlsDataReader()
        {
        }

        public XlsDataReader(string fileName)
        {
            this.fileName = fileName;
            spreadsheet = new XlsReader(fileName);
        }

        public XlsDataReader(System.IO.Stream inputStream)
        {
            // Without a fileName, the base reports an empty workbook with its unnamed message.
            spreadsheet = new XlsReader(inputStream);
        }
    }
}
