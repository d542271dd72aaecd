/*
 * A formatted cell whose value is kept as text, with a byte enum that tells boolean cells from
 * error cells.
 */
namespace ValraDor.Xls.Biff.Cells
{
  using System;
  using System.Web;
  using System.Windows.Forms;

  internal class BoolErr : FormattedCell
  {
    public string Value;

    private enum Type : byte
    {
      Boolean = 0x00,
      Error = 0x01
    }
    
    /// <summary>
    /// Codes outside the seven listed cases return "#UNKNOWN!" instead of throwing; for example,
    /// 0x07 gives "#DIV/0!".
    /// </summary>
    private static string GetBoolError(byte errorCode)
    {
      switch (errorCode)
      {
        case 0x00:
          return "#NULL!";
        case 0x07:
          return "#DIV/0!";
        case 0x0F:
          return "#VALUE!";
        case 0x17:
          return "#REF!";
        case 0x1D:
          return "#NAME?";
        case 0x24:
          return "#NUM!";
        case 0x2A:
          return "#N/A";
        default:
          return "#UNKNOWN!";
      }
    }
  }
}
