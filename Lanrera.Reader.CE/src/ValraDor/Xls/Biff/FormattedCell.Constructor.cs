/*
 * Declares a protected constructor that takes no arguments and does nothing.
 */
namespace ValraDor.Xls.Biff
{
	internal partial class FormattedCell
	{
		protected FormattedCell()
		{
		}
	}
}
