using System.Collections;
using System.Linq;
using System.Globalization;
using Lanrera.Reader.CE.Services;
using Lanrera.Reader.CE.Models.DB;
using Xceed.Wpf.DataGrid;

namespace Lanrera.Reader.CE.Views.GroupDescriptions
{
    public class SeenGroupDescription : DataGridGroupDescription
    {
        private static SeenComparer comparer = new SeenComparer();

        public SeenGroupDescription() : base() { }

        public SeenGroupDescription(string propertyName) : base(propertyName) { }

        public override object GroupNameFromItem(object item, int level, CultureInfo cultureInfo)
        {
            // The item must be a Lemma, or the cast throws. Only the first word decides the group,
            // and ElementAt(0) throws if Words is empty.
            Word word = ((Lemma)item).Words?.ElementAt(0);
            // When Words is null, word?.Seen is a null int?, which is not equal to 0, so such
            // lemmas fall under "Seen".
            return word?.Seen != 0 ? "Seen" : "Not Seen";
        }

        #region SeenComparer
        private class SeenComparer : IComparer
        {
            static Hashtable GroupNameDictionary;
            static SeenComparer()
            {
                GroupNameDictionary = new Hashtable();

                // The post-increment gives ranks in listed order: "Level 4" is 0 and "Level 10" is
                // 6.
                int i = 0;
                GroupNameDictionary["Level 4"] = i++;
                GroupNameDictionary["Level 5"] = i++;
                GroupNameDictionary["Level 6"] = i++;
                GroupNameDictionary["Level 7"] = i++;
                GroupNameDictionary["Level 8"] = i++;
                GroupNameDictionary["Level 9"] = i++;
                GroupNameDictionary["Level 10"] = i++;
            }

            public int Compare(object a, object b)
            {
                return 0;
            }
        }
        #endregion
    }
}
