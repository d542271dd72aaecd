using System;
using System.ComponentModel;

namespace ValraDor.Xls.Biff
{
	/// <summary>
	/// Cell - flat data structure, constructed from a byte array.
	/// </summary>
	[LicenseProvider(typeof(ValraDorLicenseProvider))]
	internal class Cell : Record
	{
		/// <summary>Row Number</summary>
		public int Row;
		/// <summary>Colum Number (cell)</summary>
		public int Column;

		protected Cell()
		{
		}

		/// <summary>
		/// BLANK Record.
		/// </summary>
		public Cell(Byte[] data, int offset, int size)
			:
			base(data, offset, size)
		{
			// Row and column are read as little-endian unsigned 16-bit values at byte offsets 4
			// and 6 from the record start. Their range is 0 to 65535.
			Row = BitConverter.ToUInt16(data, offset + 4);
			Column = BitConverter.ToUInt16(data, offset + 6);
		}
	}
}
