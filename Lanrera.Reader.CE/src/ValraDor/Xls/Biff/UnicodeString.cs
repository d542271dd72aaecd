/*
 * Holds a string value and a size, built either from a plain string or from a byte range read with
 * workbook globals.
 */
namespace ValraDor.Xls.Biff
{
  using System;
  using System.IO;

  internal class UnicodeString
  {
    public string Value;

    public int Size;

    [Flags]
    private enum Options : byte
    {
      None = 0x0
    }

    public UnicodeString(byte[] data, int offset, int length, WorkbookGlobals globals)
    {
    }

    public UnicodeString(string value)
    {
      Value = value;
    }

    public void Save(BinaryWriter output)
    {

    }
  }
}
