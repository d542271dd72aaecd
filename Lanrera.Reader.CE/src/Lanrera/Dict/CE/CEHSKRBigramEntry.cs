/*
 * A rated word entry that also stores its bigram frequency and mutual information score.
 */
namespace Lanrera.Dict.CE
{
	public class CEHSKRBigramEntry : CEHSKRatedEntry
	{
		/// <summary>
		/// These column names are read by the bigram dictionary when it builds an entry from a row.
		/// </summary>
		public const string DB_BIGRAMFREQ = "bigramfreq";
		public const string DB_MUTUALINFO = "mutualinfo";

		public CEHSKRBigramEntry()
		{
		}

		public CEHSKRBigramEntry(
				string traditional,
				string simplified,
				string pinyin,
				string definition,
				int hsk,
				bool isAdult,
				string replacement,
				int bigramfreq,
				float mutualinfo)
			: base(traditional, simplified, pinyin, definition, hsk, isAdult, replacement)
		{
			BigramFreq = bigramfreq;
			MutualInfo = mutualinfo;
		}

		public int BigramFreq { get; set; }

		public float MutualInfo { get; set; }
	}
}
