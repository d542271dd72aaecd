using Lanrera.ViewModel;
using System.Data.SQLite;
using Lanrera.Util;
using Lanrera.Resource;

namespace Lanrera.Dict.CE
{
	public class CEHSKTerm : BaseTerm
	{
		/// <summary>
		/// Has no setter, so it can only be assigned in a constructor.
		/// </summary>
		public string DispHSK { get; }

		public int HSK { get; set; }

		public CEHSKTerm() : base() {}
	}
}
