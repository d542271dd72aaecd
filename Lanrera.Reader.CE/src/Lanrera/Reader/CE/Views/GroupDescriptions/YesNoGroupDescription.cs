using System.Collections;
using System.Globalization;
using Xceed.Wpf.DataGrid;

namespace Lanrera.Reader.CE.Views.GroupDescriptions
{
    /// <summary>
    /// GroupDescription for grouping DataGrid rows by Yes/No values.
    /// </summary>
    public class YesNoGroupDescription : DataGridGroupDescription
    {
        /// <summary>
        /// One shared comparer serves every instance, because it holds no per-grid state.
        /// </summary>
        private static YesNoComparer yesNoComparer = new YesNoComparer();

        public YesNoGroupDescription() : base() { SortComparer = yesNoComparer; }
        public YesNoGroupDescription(string propertyName) : base(propertyName) { SortComparer = yesNoComparer; }

        public override object GroupNameFromItem(object item, int level, CultureInfo cultureInfo)
        {
            return base.GroupNameFromItem(item, level, cultureInfo) is true ? "Yes" : "No";
        }

        /// <summary>
        /// Private class to order the groups so that Yes is always first.
        /// </summary>
        private class YesNoComparer : IComparer
        {
            private static Hashtable sortValueForYesNo = new Hashtable();

            /// <summary>
            /// The static constructor fills the table once, before the first comparison.
            /// Hashtable.Add throws on a duplicate key, so each label can appear only once. The
            /// lower value is meant to sort first, so Yes (0) comes before No (1).
            /// </summary>
            static YesNoComparer()
            {
                sortValueForYesNo.Add("Yes",    0);
                sortValueForYesNo.Add("No",     1);
            }

            public int Compare(object a, object b)
            {
                // Ranked groups come in rank order, unranked ones after them.
                int rankA = sortValueForYesNo.Contains(a) ? (int)sortValueForYesNo[a] : int.MaxValue;
                int rankB = sortValueForYesNo.Contains(b) ? (int)sortValueForYesNo[b] : int.MaxValue;
                return rankA.CompareTo(rankB);
            }
        }
    }
}
