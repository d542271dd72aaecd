namespace ValraDor.FixedWidth
{
    public sealed partial class FixedWidthReader
    {
        /// <summary>
        /// The name given to each column, or null for an unnamed one.
        /// </summary>
        protected internal override string[] GetColumnNames()
        {
            return columns.GetNames();
        }

        public partial class ColumnCollection
        {
            /// <summary>
            /// The columns' names by ordinal; null where a column has none.
            /// </summary>
            internal string[] GetNames()
            {
                var names = new string[Count];
                foreach (var pair in nameMap)
                    names[pair.Value] = pair.Key;
                return names;
            }
        }
    }
}
