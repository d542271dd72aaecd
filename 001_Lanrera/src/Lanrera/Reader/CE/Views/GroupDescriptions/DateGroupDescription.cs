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

            private static Hashtable whichGroupMap;

            #endregion Fields

            #region Static Constructors

            static Sorter()
            {
                // Ranks each group name from 0 upward, from most recent to oldest. For example,
                // "Today" is 0 and "Older" is 5, so a lower rank means a more recent group.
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
                return 0;
            }

            #endregion IComparer
        }

        #endregion Sorter

        #region Fields

        /// <summary>
        /// A single static instance is shared by every DateGroupDescription.
        /// </summary>
        private static Sorter sorter;

        #endregion Fields

        #region Static Constructors

        static DateGroupDescription()
        {
            sorter = new Sorter();
        }

        #endregion Static Constructors

        #region Constructors

        public DateGroupDescription() : base() { }

        /// <summary>
        /// propertyName names the item property whose value this description groups by.
        /// </summary>
        public DateGroupDescription(string propertyName) : base(propertyName) { }

        #endregion Constructors

        #region Overrides

        public override object GroupNameFromItem(object item, int level, CultureInfo cultureInfo)
        {
            return null;
        }

        #endregion Overrides
    }
}
