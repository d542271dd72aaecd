using System.IO;
using ValraDor.Common;

namespace ValraDor.Xls.Biff.Records
{
	// A BIFF end of record (EOF) marker.
	internal class EOF : Record
	{
		/// <summary>
		/// Marks the end of a BIFF record stream and carries no fields.
		/// </summary>
		public EOF()
		{
		}

		public void Save(BinaryWriter output)
		{
		}

	}

}
