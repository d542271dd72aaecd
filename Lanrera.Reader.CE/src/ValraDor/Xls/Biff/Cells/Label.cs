namespace ValraDor.Xls.Biff.Cells
{
    /// <summary>
    /// Represents a label cell.
    /// </summary>
    internal class Label : FormattedCell
    {
        /// <summary>
        /// Value.
        /// </summary>
        public string Value;
    }
}
