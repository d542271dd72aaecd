/*
 * Holds sheets as two-dimensional string grids, plus sheet names, a lookup table and a count.
 */
using System.Collections;
using ValraDor.Xls.OLE;

namespace ValraDor.Common
{
	// Represents a generic spreadsheet.
	internal abstract class WorkbookBase
	{
		public string[][,] Sheets;
		public Hashtable SheetLookup;
		public string[] SheetNames;
		public int Count;

		public WorkbookBase()
		{

		}

	}

}
