/*
 * Splits lemma rows into Seen and Not Seen groups by the Seen count of each lemma's first word.
 * Both constructors set a shared static comparer as SortComparer. The comparer ranks Level 4 to
 * Level 10 in listed order, and any other name ranks after them.
 */
using System.Collections;
using System.Linq;
using System.Globalization;
using Lanrera.Reader.CE.Models.DB;
using Xceed.Wpf.DataGrid;

namespace Lanrera.Reader.CE.Views.GroupDescriptions
{
    public class SeenGroupDescription : DataGridGroupDescription
    {
        private static SeenComparer comparer = new SeenComparer();

        public SeenGroupDescription() : base() { SortComparer = comparer; }

        public SeenGroupDescription(string propertyName) : base(propertyName) { SortComparer = comparer; }

        public override object GroupNameFromItem(object item, int level, CultureInfo cultureInfo)
        {
            // The item must be a Lemma or the cast throws. An empty Words sequence makes
            // ElementAt(0) throw.
            Word word = ((Lemma)item).Words?.ElementAt(0);
            // A nonzero count, such as Seen = 3, gives Seen, and zero gives Not Seen.
            return word?.Seen != 0 ? "Seen" : "Not Seen";
        }

        #region SeenComparer
        private class SeenComparer : IComparer
        {
            static Hashtable GroupNameDictionary;
            static SeenComparer()
            {
                GroupNameDictionary = new Hashtable();

                // Each i++ stores the current value and then advances it, so Level 4 gets 0 and
                // Level 10 gets 6. Inserting a line shifts every later rank.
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
                // Ranked groups come in rank order, unranked ones after them.
                int rankA = GroupNameDictionary.Contains(a) ? (int)GroupNameDictionary[a] : int.MaxValue;
                int rankB = GroupNameDictionary.Contains(b) ? (int)GroupNameDictionary[b] : int.MaxValue;
                return rankA.CompareTo(rankB);
            }
        }
        #endregion
    }
}
