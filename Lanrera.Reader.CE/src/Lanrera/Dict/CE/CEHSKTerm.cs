using Lanrera.Common;

namespace Lanrera.Dict.CE
{
	public class CEHSKTerm : BaseTerm
	{
		public const string DB_ISADULT = Constants.FieldName.ISADULT;
		public const string DB_REPLACEMENT = Constants.FieldName.REPLACEMENT;

		/// <summary>
		/// The HSK level as the word lists group it, "HSK 1" to "HSK 6"; null for an unrated term.
		/// </summary>
		public string DispHSK { get { return HSK > 0 ? "HSK " + HSK : null; } }

		public int HSK { get; set; }

		public CEHSKTerm() : base() {}
	}
}
