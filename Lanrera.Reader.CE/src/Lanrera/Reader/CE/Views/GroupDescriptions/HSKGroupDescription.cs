/*
 * Groups grid items by their HSK label and sorts the groups by level. Both constructors set one
 * shared static comparer as SortComparer. GroupNameFromItem supplies the names that the comparer
 * ranks: HSK 1 to HSK 6 in order, then AllLemmas.
 */
using System.Collections;
using System.Globalization;
using Lanrera.Reader.CE.Models.DB;
using Xceed.Wpf.DataGrid;

namespace Lanrera.Reader.CE.Views.GroupDescriptions
{
    public class HSKGroupDescription : DataGridGroupDescription
    {
        /// <summary>
        /// Holds no per-instance state, so one instance serves every group description.
        /// </summary>
        private static HskComparer comparer = new HskComparer();

        public HSKGroupDescription() : base() { SortComparer = comparer; }

        public HSKGroupDescription(string propertyName) : base(propertyName) { SortComparer = comparer; }

        /// <summary>
        /// A base result that is null or not a string becomes AllLemmas, which the comparer ranks
        /// 6.
        /// </summary>
        public override object GroupNameFromItem(object item, int level, CultureInfo cultureInfo)
        {
            // The item's HSK label ("HSK 1" to "HSK 6"); unrated items fall under AllLemmas.
            return base.GroupNameFromItem(item, level, cultureInfo) as string ?? "AllLemmas";
        }

        #region HSKComparer
        private class HskComparer : IComparer
        {
            static Hashtable GroupNameDictionary;
            static HskComparer()
            {
                GroupNameDictionary = new Hashtable();
                GroupNameDictionary["HSK 1"] = 0;
                GroupNameDictionary["HSK 2"] = 1;
                GroupNameDictionary["HSK 3"] = 2;
                GroupNameDictionary["HSK 4"] = 3;
                GroupNameDictionary["HSK 5"] = 4;
                GroupNameDictionary["HSK 6"] = 5;
                GroupNameDictionary["AllLemmas"] = 6;
            }

            public int Compare(object a, object b)
            {
                // Ranked groups come in rank order, unranked ones after them.
                int rankA = GroupNameDictionary.Contains(a) ? (int)GroupNameDictionary[a] : int.MaxValue;
                // Keys match by string equality. For example, Compare("HSK 2", "AllLemmas")
                // compares 1 with 6 and returns a negative value. Two names missing from the table
                // both get int.MaxValue and compare equal.
                int rankB = GroupNameDictionary.Contains(b) ? (int)GroupNameDictionary[b] : int.MaxValue;
                return rankA.CompareTo(rankB);
            }
        }
        #endregion
    }
}
