/*
 * Restricts the rated-word query to entries whose simplified form has two characters, sorts them
 * by bigram frequency, highest first, and turns each row into a bigram entry carrying frequency
 * and mutual information. The three populate hooks and the notification hook are all empty.
 */
using System.Data.SQLite;

namespace Lanrera.Dict.CE
{
	public class CEHSKRBigramDict : CEHSKRatedDict
	{
		/// <summary>
		/// The rated two-character words.
		/// </summary>
		protected override string getSelectSql()
		{
			// The appended " AND" clause needs the base SQL to already end inside a WHERE clause.
			return base.getSelectSql() + " AND length(Entries.Simplified) = 2";
		}

		protected override string getSelectOrder()
		{
			return getOrderBy();
		}

		protected override string getOrderBy()
		{
			// EntryID breaks ties between equal frequencies, so the order stays stable.
			return CEHSKRBigramEntry.DB_BIGRAMFREQ + " DESC, EntryID";
		}

		protected override IEntry createEntry()
		{
			return new CEHSKRBigramEntry();
		}

		protected override IEntry readToEntry(SQLiteDataReader rdr)
		{
			// SQLite hands back integers as long and reals as double, so each value is unboxed to
			// that type before narrowing; a NULL column would make its cast throw.
			return new CEHSKRBigramEntry(
				((string)rdr[CEHSKRatedEntry.DB_TRADITIONAL]),
				((string)rdr[CEHSKRatedEntry.DB_SIMPLIFIED]),
				((string)rdr[BaseEntry.DB_PINYIN]),
				((string)rdr[BaseEntry.DB_DEFINITION]),
				((int)(long)rdr[CEHSKRatedEntry.DB_HSK]),
				((bool)rdr[CEHSKTerm.DB_ISADULT]),
				((string)rdr[CEHSKTerm.DB_REPLACEMENT]),
				((int)(long)rdr[CEHSKRBigramEntry.DB_BIGRAMFREQ]),
				((float)(double)rdr[CEHSKRBigramEntry.DB_MUTUALINFO])) { RowId = (int)(long)rdr["EntryID"] };
		}

		protected override void onNotify(IEntry entry, int level)
		{
		}

		public bool IsSortByBigramFreq {
			get {
				// The assigned value is discarded.
				return true; /* not settable because it is always true */
			}
			set { }
		}

		protected override void prePopulate()
		{
		}

		protected override void populate()
		{
		}

		protected override void postPopulate()
		{
		}

	}
}
