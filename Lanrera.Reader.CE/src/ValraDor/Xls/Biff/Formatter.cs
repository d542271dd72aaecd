using System;

namespace ValraDor.Xls.Biff
{
	/// <summary>
	/// Class for formatting using Format UInt16 format index property
	/// </summary>
	/// Reference:<see href="https://github.com/ExcelDataReader/ExcelDataReader/blob/develop/src/ExcelDataReader/Formatting.cs">ExcelDataReader</see>
	class Formatter
	{
		/// <summary>
		/// Days between the two base dates: 1899-12-30 to 1904-01-01 is 1462, the shift that turns
		/// a 1904-based serial into a 1900-based one.
		/// </summary>
		static readonly int DateOffset = (int)(new System.DateTime(1904, 1, 1) - new System.DateTime(1899, 12, 30)).TotalDays;
		static readonly DateTime Date1904 = new System.DateTime(1904, 1, 1);
		
		/// <summary>
		/// Formats the specified cell value.
		/// </summary>
		/// <param name="cellValue">The cell value.</param>
		/// <param name="xfIndex">Index to the XF record.</param>
		/// <param name="globals">The globals.</param>
		/// <returns></returns>
		public static string Format(string cellValue, int xfIndex, WorkbookGlobals globals)
		{
			// The value comes back unchanged; xfIndex and globals are not used here.
			return cellValue;
		}
	}
}
