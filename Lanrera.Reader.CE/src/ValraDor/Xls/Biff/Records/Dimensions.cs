/*
 * Keeps a record's first used and first unused row and column, read-only through its properties,
 * and hands the record bytes and workbook globals to its Record base.
 */
namespace ValraDor.Xls.Biff.Records
{
	internal class Dimensions:Record
	{
		int m_firstUsedRow;
		int m_firstUnusedRow;
		int m_firstUsedColumn;
		int m_firstUnusedColumn;

		/// <summary>
		/// The bytes, offset and size go unchanged to Record.
		/// </summary>
		public Dimensions(byte[] data, int offset, int size, WorkbookGlobals globals)
			:base(data, offset, size,globals)
		{
		}

		public int FirstUsedRow
		{
			get{return m_firstUsedRow;}
		}

		public int FirstUnusedRow
		{
			get{return m_firstUnusedRow;}
		}

		public int FirstUsedColumn
		{
			get{return m_firstUsedColumn;}
		}

		public int FirstUnusedColumn
		{
			get{return m_firstUnusedColumn;}
		}
	}
}
