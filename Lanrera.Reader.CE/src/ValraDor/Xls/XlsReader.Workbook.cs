using System.IO;
using ExcelDataReader;

namespace ValraDor.Xls
{
    public sealed partial class XlsReader
    {
        /// <summary>
        /// Reads the BIFF workbook with ExcelDataReader.
        /// </summary>
        protected override IExcelDataReader OpenWorkbook(Stream inputStream)
        {
            return ExcelReaderFactory.CreateBinaryReader(inputStream);
        }
    }
}
