/*
 * A style record whose Save writes nothing to the given writer.
 */
namespace ValraDor.Xls.Biff.Records
{
  using System.IO;

  internal class Style : Record
  {
    public Style()
    {

    }

    public void Save(BinaryWriter output)
    {

    }
  }
}
