/*
 * Holds workbook-level state: a 1904 flag, a hashtable of formats marked as date or time, shared
 * strings and styles in ArrayLists, and a private per-sheet record with name, index, reference,
 * data and hidden flag.
 */
namespace ValraDor.Xlsx.OOXml.Read
{
  using System;
  using System.Collections;
  using System.IO;

  using Common;

  internal class Workbook : WorkbookBase
  {
    public bool Use1904 = false;

    public class Format
    {
      public bool IsDate = false;

      public bool IsTime = false;
    }

    public Hashtable Formats = new Hashtable();

    public ArrayList SST = new ArrayList();

    public class Style
    {
      /// <summary>
      /// Stays null until a number-format id is assigned.
      /// </summary>
      public string NumFmtId = null;
    }

    public ArrayList Styles = new ArrayList();

    private class Worksheet
    {
      public object Name;

      public int Index;

      public object Reference;

      public object Data;

      public bool Hidden;
    }

    public Workbook(Stream data)
    {
    }
  }
}
