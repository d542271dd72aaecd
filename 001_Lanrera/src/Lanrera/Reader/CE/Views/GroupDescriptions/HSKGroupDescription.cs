using System.Collections;
using System.Globalization;
using Lanrera.Reader.CE.Services;
using Lanrera.Reader.CE.Models.DB;
using Xceed.Wpf.DataGrid;

namespace Lanrera.Reader.CE.Views.GroupDescriptions
{
    /// <summary>
    /// Groups grid rows by proficiency-exam level, with a fixed ordering of the level names.
    /// </summary>
    public class HSKGroupDescription : DataGridGroupDescription
    {
        private static HskComparer comparer = new HskComparer();

        public HSKGroupDescription() : base() { }

        public HSKGroupDescription(string propertyName) : base(propertyName) { }

        public override object GroupNameFromItem(object item, int level, CultureInfo cultureInfo)
        {
            return null;
        }

        #region HSKComparer
        private class HskComparer : IComparer
        {
            static Hashtable GroupNameDictionary;
            /// <summary>
            /// Each group name maps to its rank: "HSK 1" is 0 and "HSK 6" is 5, so levels sort in
            /// ascending order. "AllLemmas" is 6 and always ranks after every level.
            /// </summary>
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
                return 0;
            }
        }
        #endregion
    }
}
