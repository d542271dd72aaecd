/*
 * Groups and orders a data grid's rows by how recent a date property is. GroupNameFromItem turns
 * the grouped value into a label such as "Today" or "Last week". The nested Sorter is set as
 * SortComparer by both constructors and orders those labels by a fixed rank instead of
 * alphabetically. One static Sorter instance is shared by every DateGroupDescription.
 */
using System;
using System.Collections;
using System.Globalization;
using Xceed.Wpf.DataGrid;

namespace Lanrera.Reader.CE.Views.GroupDescriptions
{
    public class DateGroupDescription : DataGridGroupDescription
    {
        #region Sorter

        private class Sorter : IComparer
        {
            #region Fields

            /// <summary>
            /// Filled once by the static constructor; the first six ranks match the labels
            /// GroupNameFromItem returns.
            /// </summary>
            private static Hashtable whichGroupMap;

            #endregion Fields

            #region Static Constructors

            static Sorter()
            {
                whichGroupMap = new Hashtable
                {
                    { "Today", 0 },
                    { "Yesterday", 1 },
                    { "This week", 2 },
                    { "Last week", 3 },
                    { "This month", 4 },
                    { "Older", 5 },
                    { "Group 6", 6 },
                    { "Group 7", 7 }
                };
            }

            #endregion Static Constructors

            #region IComparer

            public int Compare(object x, object y)
            {
                // Ranked groups come in rank order, unranked ones after them.
                int rankA = whichGroupMap.Contains(x) ? (int)whichGroupMap[x] : int.MaxValue;
                // Two unranked names both get int.MaxValue and so compare as equal; "Today" (0)
                // against "Older" (5) gives a negative result, so "Today" comes first.
                int rankB = whichGroupMap.Contains(y) ? (int)whichGroupMap[y] : int.MaxValue;
                return rankA.CompareTo(rankB);
            }

            #endregion IComparer
        }

        #endregion Sorter

        #region Fields

        private static Sorter sorter;

        #endregion Fields

        #region Static Constructors

        static DateGroupDescription()
        {
            sorter = new Sorter();
        }

        #endregion Static Constructors

        #region Constructors

        public DateGroupDescription() : base() { SortComparer = sorter; }

        public DateGroupDescription(string propertyName) : base(propertyName) { SortComparer = sorter; }

        #endregion Constructors

        #region Overrides

        public override object GroupNameFromItem(object item, int level, CultureInfo cultureInfo)
        {
            // The group of the item's date, counted back from today; weeks start on Monday.
            object value = base.GroupNameFromItem(item, level, cultureInfo);
            // Null and any other non-DateTime value go to "Older".
            if (!(value is DateTime))
                return "Older";
            DateTime date = ((DateTime)value).Date, today = DateTime.Today;
            // DayOfWeek counts Sunday as 0, so the offset is 0 on Monday, 2 on Wednesday ((3+6)%7)
            // and 6 on Sunday ((0+6)%7).
            DateTime monday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
            if (date == today) return "Today";
            if (date == today.AddDays(-1)) return "Yesterday";
            if (date >= monday) return "This week";
            if (date >= monday.AddDays(-7)) return "Last week";
            // Reached only for dates before last week's Monday.
            if (date.Year == today.Year && date.Month == today.Month) return "This month";
            return "Older";
        }

        #endregion Overrides
    }
}
