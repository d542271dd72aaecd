using System.ComponentModel;

namespace ValraDor.Xls.Biff
{
	/// <summary>
	/// Base class for all cell reocrds that contain formatting information.
	/// </summary>
	[LicenseProvider(typeof(ValraDorLicenseProvider))]
	internal partial class FormattedCell : Cell
	{
		/// <summary>
		/// This field is not set by any constructor in this file.
		/// </summary>
		public ushort XFIndex;
	}
}
