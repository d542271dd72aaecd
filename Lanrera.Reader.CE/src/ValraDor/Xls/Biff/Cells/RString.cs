/*
 * Extends FormattedCell with a public string field that holds the cell's text.
 */
namespace ValraDor.Xls.Biff.Cells
{
    using ValraDor.Xls.Biff;
    using ValraDor.Xls.Biff.Records;

    internal class RString : FormattedCell
    {
        public string Value;
    }
}
