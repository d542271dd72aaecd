using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace ValraDor.Common
{
    /// <summary>
    /// The IDataReader over a record reader: each derived reader opens its format's record reader
    /// over the assigned data, and the columns type its fields.
    /// </summary>
    public abstract class DataReaderBase : IDataReader
    {
        protected DataReaderColumnCollection m_columns;
        protected string fileName;
        /// <summary>
        /// Per column name, where its values come from (the sheet of a workbook).
        /// </summary>
        protected Hashtable tables = new Hashtable();

        private string data;
        private ReaderBase recordReader;
        private bool hasRecord;
        private bool isClosed;

        public DataReaderColumnCollection Columns
        {
            get { return m_columns; }
            set { m_columns = value; }
        }

        #region Hooks

        /// <summary>
        /// Opens this format's record reader over the assigned data.
        /// </summary>
        protected abstract ReaderBase OpenReader(string data);

        /// <summary>
        /// Receives the column names that the data itself gives (a header row).
        /// </summary>
        protected virtual void Initialize(string[] names)
        {
        }

        /// <summary>
        /// Whether a field's value counts as null; an empty or missing value does by default.
        /// </summary>
        protected virtual bool IsDBNull(int i, string columnValue)
        {
            return String.IsNullOrEmpty(columnValue);
        }

        #endregion

        #region Reading

        /// <summary>
        /// The text to read; the next Read starts over on it.
        /// </summary>
        public void AssignData(string data)
        {
            this.data = data;
            this.recordReader = null;
            this.hasRecord = false;
        }

        /// <summary>
        /// Opens the record reader and takes the column names the data gives.
        /// </summary>
        public void CreateColumns()
        {
            recordReader = OpenReader(data);
            string[] names = recordReader.GetColumnNames();
            if (names != null)
                Initialize(names);
        }

        public bool Read()
        {
            if (isClosed)
                throw new InvalidOperationException("The reader is closed.");
            if (recordReader == null)
                CreateColumns();
            hasRecord = recordReader.ReadRecord();
            return hasRecord;
        }

        private string Field(int i)
        {
            if (!hasRecord)
                throw new InvalidOperationException("There is no current record.");
            if (i < 0 || i >= FieldCount)
                throw new IndexOutOfRangeException(i.ToString(CultureInfo.InvariantCulture));
            return FieldValue(i);
        }

        /// <summary>
        /// The current record's text for the column: by default the field at its ordinal.
        /// </summary>
        protected virtual string FieldValue(int i)
        {
            return i < recordReader.CountRecordFields() ? recordReader[i] : null;
        }

        #endregion

        #region IDataRecord

        public int FieldCount { get { return m_columns == null ? 0 : m_columns.Count; } }

        public object this[int i] { get { return GetValue(i); } }

        public object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public string GetName(int i) { return m_columns[i].ColumnName; }

        public int GetOrdinal(string name)
        {
            int i = m_columns.GetIndex(name);
            if (i < 0)
                throw new IndexOutOfRangeException(name);
            return i;
        }

        public Type GetFieldType(int i) { return m_columns[i].DataType; }

        public string GetDataTypeName(int i) { return GetFieldType(i).Name; }

        public bool IsDBNull(int i) { return IsDBNull(i, Field(i)); }

        /// <summary>
        /// The field converted to its column's type; DBNull.Value where it counts as null.
        /// </summary>
        public object GetValue(int i)
        {
            string value = Field(i);
            if (IsDBNull(i, value))
                return DBNull.Value;
            Type type = m_columns[i].DataType;
            return type == typeof(string) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public string GetString(int i) { return Field(i); }
        public bool GetBoolean(int i) { return (bool)GetValue(i); }
        public byte GetByte(int i) { return Convert.ToByte(GetValue(i)); }
        public char GetChar(int i) { return Convert.ToChar(GetValue(i)); }
        public DateTime GetDateTime(int i) { return (DateTime)GetValue(i); }
        public decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
        public double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
        public float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        public Guid GetGuid(int i) { return new Guid(Field(i)); }
        public short GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
        public int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
        public long GetInt64(int i) { return Convert.ToInt64(GetValue(i)); }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            throw new NotSupportedException();
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            string value = Field(i) ?? "";
            if (buffer == null)
                return value.Length;
            int count = Math.Max(0, Math.Min(length, value.Length - (int)fieldoffset));
            value.CopyTo((int)fieldoffset, buffer, bufferoffset, count);
            return count;
        }

        public IDataReader GetData(int i)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IDataReader

        public int Depth { get { return 0; } }
        public bool IsClosed { get { return isClosed; } }
        public int RecordsAffected { get { return -1; } }

        public bool NextResult() { return false; }

        /// <summary>
        /// A table of the columns' names, ordinals and types, with the standard schema columns
        /// that DataTable.Load reads: every column may be null, and none is a key.
        /// </summary>
        public DataTable GetSchemaTable()
        {
            var schema = new DataTable("SchemaTable");
            schema.Columns.Add(SchemaTableColumn.ColumnName, typeof(string));
            schema.Columns.Add(SchemaTableColumn.ColumnOrdinal, typeof(int));
            schema.Columns.Add(SchemaTableColumn.ColumnSize, typeof(int));
            schema.Columns.Add(SchemaTableColumn.NumericPrecision, typeof(short));
            schema.Columns.Add(SchemaTableColumn.NumericScale, typeof(short));
            schema.Columns.Add(SchemaTableColumn.DataType, typeof(Type));
            schema.Columns.Add(SchemaTableColumn.ProviderType, typeof(int));
            schema.Columns.Add(SchemaTableColumn.IsLong, typeof(bool));
            schema.Columns.Add(SchemaTableColumn.AllowDBNull, typeof(bool));
            schema.Columns.Add(SchemaTableOptionalColumn.IsReadOnly, typeof(bool));
            schema.Columns.Add(SchemaTableOptionalColumn.IsRowVersion, typeof(bool));
            schema.Columns.Add(SchemaTableColumn.IsUnique, typeof(bool));
            schema.Columns.Add(SchemaTableColumn.IsKey, typeof(bool));
            schema.Columns.Add(SchemaTableOptionalColumn.IsAutoIncrement, typeof(bool));
            schema.Columns.Add(SchemaTableColumn.BaseSchemaName, typeof(string));
            schema.Columns.Add(SchemaTableOptionalColumn.BaseCatalogName, typeof(string));
            schema.Columns.Add(SchemaTableColumn.BaseTableName, typeof(string));
            schema.Columns.Add(SchemaTableColumn.BaseColumnName, typeof(string));
            for (int i = 0; i < FieldCount; i++)
                schema.Rows.Add(GetName(i), i, -1, null, null, GetFieldType(i), null, false, true, false, false, false, false, false, null, null, null, GetName(i));
            return schema;
        }

        public void Close()
        {
            if (recordReader != null)
                recordReader.Dispose();
            isClosed = true;
        }

        public void Dispose()
        {
            Close();
        }

        #endregion

        /// <summary>
        /// One column: its name, where its values come from and the type they are read as.
        /// </summary>
        public class DataReaderColumn
        {
            /// <summary>
            /// "string", "int", "double", "datetime" or a type's full name such as "System.Int32".
            /// </summary>
            internal string dataType;
            internal string columnName;
            private Type type;

            public string ColumnName
            {
                get { return columnName ?? (TableColumn == null ? null : TableColumn.ToString()); }
                set { columnName = value; }
            }

            /// <summary>
            /// The name or number of the column in the source table.
            /// </summary>
            public object TableColumn { get; set; }

            public Type DataType
            {
                get
                {
                    if (type != null)
                        return type;
                    switch ((dataType ?? "string").ToLowerInvariant())
                    {
                        case "string": return typeof(string);
                        case "int": return typeof(int);
                        case "double": return typeof(double);
                        case "datetime": return typeof(DateTime);
                        default: return Type.GetType(dataType, false, true) ?? typeof(string);
                    }
                }
                set { type = value; }
            }
        }
    }

    /// <summary>
    /// The columns of a data reader, by ordinal and by name.
    /// </summary>
    public class DataReaderColumnCollection : NamedColumnCollection
    {
        /// <summary>
        /// This collection, as derived collections name it.
        /// </summary>
        protected DataReaderColumnCollection m_columns { get { return this; } }

        /// <summary>
        /// Takes the columns of a sheet of the source (spreadsheets); nothing for text formats.
        /// </summary>
        public virtual void InitColumns(int sheet)
        {
        }

        /// <summary>
        /// Readies the columns for reading, once all are known.
        /// </summary>
        public virtual void InitReaders()
        {
        }

        /// <summary>
        /// Adds the column under its name: an empty name leaves it unnamed, and a name already
        /// taken keeps naming its first column.
        /// </summary>
        public void Add(DataReaderBase.DataReaderColumn column)
        {
            string name = column.ColumnName;
            base.Add(column);
            if (!String.IsNullOrEmpty(name) && !nameMap.ContainsKey(name))
                SetColumnName(Count - 1, name);
        }

        public new DataReaderBase.DataReaderColumn this[int columnIndex]
        {
            get { return (DataReaderBase.DataReaderColumn)base[columnIndex]; }
            set { base[columnIndex] = value; }
        }

        public new DataReaderBase.DataReaderColumn this[string columnName]
        {
            get { return (DataReaderBase.DataReaderColumn)base[columnName]; }
            set { base[columnName] = value; }
        }
    }
}
