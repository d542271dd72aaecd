namespace ValraDor.Xlsx
{
  using System.Security.AccessControl;
  using Xls.Biff;
  using Xls.Biff.Records;
  using Common;
  // ReSharper disable All

  public sealed class XlsxReader : SpreadsheetReader
  {
    /// <summary>
    /// Opens a workbook in the zipped XML format from a file path.
    /// </summary>
    public XlsxReader(string fileName) : base(fileName)
    {
    }

    /// <summary>
    /// Same as the path constructor, but reads from a caller-supplied stream.
    /// </summary>
    public XlsxReader(System.IO.Stream inputStream) : base(inputStream)
    {
    }

    /// <summary>
    /// Reads the zipped XML workbook with ExcelDataReader.
    /// </summary>
    protected override ExcelDataReader.IExcelDataReader OpenWorkbook(System.IO.Stream inputStream)
    {
      return ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(inputStream);
    }
  }
}
