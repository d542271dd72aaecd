using ValraDor.Common;
using ValraDor.Xls.OLE;

namespace ValraDor.Xls.Biff.Cells
{
	// Represents an integer or floating decimal cell.
	internal class RK : FormattedCell
	{
		/// <summary>
		/// The cell's number is kept as text, so callers parse it before numeric use.
		/// </summary>
		public string Value;

	}

}
