using Lanrera.Common;

namespace Lanrera.Dict.CE
{
    /// <summary>
    /// A Chinese-English entry: its traditional and simplified headword, pinyin and definition,
    /// with its HSK level, whether it is adult language, and the word that replaces it.
    /// </summary>
    public class CEHSKRatedEntry : BaseEntry
    {
        public const string DB_TRADITIONAL = Constants.FieldName.TRADITIONAL;
        public const string DB_SIMPLIFIED = Constants.FieldName.SIMPLIFIED;
        public const string DB_HSK = "hsk";

        public CEHSKRatedEntry()
        {
        }

        public CEHSKRatedEntry(string traditional, string simplified, string pinyin, string definition, int hsk, bool isAdult, string replacement)
        {
            Traditional = traditional;
            Simplified = simplified;
            Pinyin = pinyin;
            Definition = definition;
            HSK = hsk;
            IsAdult = isAdult;
            Replacement = replacement;
        }

        /// <summary>
        /// The entry's row (EntryID) in the Entries table, which UpdateEntry and DeleteEntry take.
        /// </summary>
        public int RowId { get; set; }

        public string Traditional { get; set; }
        public string Simplified { get; set; }
        public string Pinyin { get; set; }
        public int HSK { get; set; }
        public bool IsAdult { get; set; }
        public string Replacement { get; set; }
    }
}
