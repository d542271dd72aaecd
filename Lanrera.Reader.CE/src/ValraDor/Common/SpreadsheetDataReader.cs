using System;
using System.Data;
using System.Collections;

namespace ValraDor.Common
{
	public abstract class SpreadsheetDataReader : DataReaderBase
	{
		private UserSettings m_settings;

		/// <summary>
		/// The workbook reader the derived reader opens.
		/// </summary>
		protected SpreadsheetReader spreadsheet;

		protected SpreadsheetDataReader()
		{
			m_columns = new ColumnCollection { owner = this };
		}

		protected override ReaderBase OpenReader(string data)
		{
			return spreadsheet;
		}

		protected int GetSheetCount() { return spreadsheet.SheetCount; }

		protected int GetCurrentSheet() { return spreadsheet.CurrentSheet; }

		protected void SetCurrentSheet(int sheet) { spreadsheet.CurrentSheet = sheet; }

		internal WorkbookBase GetWorkbookData() { return spreadsheet.wkBook; }

		protected void MoveToSheet(int sheet) { spreadsheet.CurrentSheet = sheet; }

		/// <summary>
		/// The current record's value of the column, read from the named or numbered (from 1)
		/// column of the sheet; null when the sheet is not the current one or has no such value.
		/// </summary>
		protected object GetData(int sheet, int col)
		{
			if (sheet != GetCurrentSheet())
				return null;
			object source = m_columns[col].TableColumn;
			if (source is int)
				return (int)source - 1 < spreadsheet.CountRecordFields() ? spreadsheet[(int)source - 1] : null;
			return spreadsheet[(string)source];
		}

		/// <summary>
		/// The current record's text of the column, from the sheet the column is read from, as
		/// IsDBNull reads it.
		/// </summary>
		protected override string FieldValue(int i)
		{
			return (string)GetData(GetColumnSheet(i), i);
		}

		/// <summary>
		/// The settings over this reader's workbook reader, made on first use.
		/// </summary>
		public UserSettings Settings
		{
			get{return m_settings ?? (m_settings = new UserSettings(spreadsheet));}
		}

		public new ColumnCollection Columns
		{
			get{return (ColumnCollection)m_columns;}
			// The setter ignores its value; the collection is only replaced from inside the base
			// reader.
			set{}
		}

		public int SheetCount
		{
			get{return this.GetSheetCount();}			
		}

		public int CurrentSheet
		{
			get{	return this.GetCurrentSheet();	}			
			set{	this.SetCurrentSheet(value);	}
		}

		/// <summary>
		/// The name match ignores case and returns the first matching sheet, or -1 when no sheet
		/// has that name.
		/// </summary>
		public int GetSheetIndex(string sheetName)
		{
			for (int i  = 0; i < SheetCount; i ++)
				if (String.Compare(GetSheetName(i), sheetName, true) == 0)
					return i;

			return -1;
		}

		public string GetSheetName(int sheetIndex)
		{
			return this.GetWorkbookData().SheetNames[sheetIndex];			
		}

		public string[] SheetNames
		{
			get
			{
				string[] result = new string[this.SheetCount];
				
				for (int i = 0; i < this.SheetCount; i ++)				
					result[i]  = this.GetSheetName(i);
				
				return result;
			}
		}

		/// <summary>
		/// Moves to each sheet in turn so column definitions are built per sheet index, from sheet
		/// 0 to the last.
		/// </summary>
		protected override void Initialize(string[] names)
		{
			int sheetCount = this.GetSheetCount();

			for (int i = 0; i < sheetCount; i ++)
			{
				this.MoveToSheet(i);
				m_columns.InitColumns(i);
			}

			// An empty column list after visiting every sheet means the workbook has no usable
			// sheets, so reading cannot start.
			if (m_columns.Count == 0)
			{
                if (String.IsNullOrEmpty(this.fileName))
                    throw new Exception("No sheets found. Workbook must have at least one sheet.");
                else
                    throw new Exception("No sheets found in '" + this.fileName + "'.");
			}

            // Resets to the first sheet after the scan, so reading starts at sheet 0 and not at
            // the last sheet visited.
            this.SetCurrentSheet(0);
			m_columns.InitReaders();
		}
        
        private int GetColumnSheet(int i)
        {
            string name = this.m_columns[i].TableColumn.ToString();
            int sheetIndex = 0;

            // The sheet index comes from the table entry registered under this column's name; a
            // column with no entry is read from sheet 0.
            if (base.tables.Contains(name))
                sheetIndex = (int)((Hashtable)base.tables[name])["Sheet"];
            return sheetIndex;
        }

        protected override bool IsDBNull(int i, string columnValue)
        {
            bool isdbNull = true;

            object value = this.GetData(GetColumnSheet(i), i);

            // Only a missing cell value counts as null; an empty string read from the cell is not
            // null.
            if (value != null)
                isdbNull = false;

            return isdbNull;
        }

		#region inner classes

		/// <summary>
		/// User-specific settings
		/// </summary>
		public class UserSettings
		{
			private SpreadsheetReader m_reader;
			
			internal UserSettings(SpreadsheetReader reader)
			{
				m_reader = reader;
			}

			public bool HasHeaders
			{
				get{return m_reader.Settings.HasHeaders;}
				set{m_reader.Settings.HasHeaders = value;}
			}

		}//end of UserSettings

		/// <summary>
		/// Multi-sheet columns collection
		/// </summary>
		public sealed class ColumnCollection : DataReaderColumnCollection
		{
			internal SpreadsheetDataReader owner;
			private bool isFromHeaders;

			/// <summary>
			/// Records the sheet of each header the sheet brings first; with no columns added,
			/// makes a text column of each.
			/// </summary>
			public override void InitColumns(int sheet)
			{
				if (sheet == 0)
					isFromHeaders = Count == 0;
				foreach (string header in owner.spreadsheet.Headers)
				{
					if (header == null || owner.tables.Contains(header))
						continue;
					owner.tables[header] = new Hashtable { { "Sheet", sheet } };
					if (isFromHeaders)
						Add("System.String", header);
				}
			}

			new public Column this[int columnIndex]
			{
				get{return (Column)m_columns[columnIndex];}
				set{}
			}

			new public Column this[string columnName]
			{
				get{return (Column)m_columns[columnName];}
				set{}
			}

			/// <summary>
			/// Adds column with specified data type and auto assigned name
			/// </summary>
			/// <param name="dataType">
			/// Valid types are System.Boolean, System.String, System.Byte, 
			/// System.Int16, System.Int32, System.Int64, System.Double, 
			/// System.Single, System.Decimal, System.DateTime        
			/// </param>
			public void Add(string dataType)
			{
				Column col = new Column();

				// Type.GetType returns null for a name it cannot resolve, so the column is added
				// with no data type.
				col.DataType = System.Type.GetType(dataType);
				// The auto-assigned name is the 1-based position, so the third column added gets
				// 3.
				col.TableColumn = m_columns.Count + 1;

				m_columns.Add(col);
			}

			/// <summary>
			/// Adds column with specified data type and column name
			/// </summary>
			/// <param name="dataType">
			/// Valid types are System.Boolean, System.String, System.Byte, 
			/// System.Int16, System.Int32, System.Int64, System.Double, 
			/// System.Single, System.Decimal, System.DateTime        
			/// </param>
			public void Add(string dataType, string columnName)
			{
				Column col = new Column();

				col.DataType = System.Type.GetType(dataType);
				col.TableColumn = columnName;

				m_columns.Add(col);
			}
		}//end of ColumnCollection

		/// <summary>
		/// Multi-sheet data reader column
		/// </summary>
		sealed public class Column : DataReaderBase.DataReaderColumn
		{
		}//end of Column
		#endregion
	}
}
