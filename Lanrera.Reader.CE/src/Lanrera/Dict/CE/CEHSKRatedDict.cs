using System.Data.SQLite;

namespace Lanrera.Dict.CE
{
    /// <summary>
    /// The Chinese-English dictionary of the HSK-rated words: only entries with an HSK level.
    /// </summary>
    public class CEHSKRatedDict : CEDict
    {
        protected override string getSelectSql()
        {
            return base.getSelectSql() + " WHERE Entries." + CEHSKRatedEntry.DB_HSK + " > 0";
        }
    }
}
