using System;
using System.Collections.Generic;
using System.Data;

namespace ValraDor.Common
{
    /// <summary>
    /// A forward-only reader of records: each ReadRecord fills the current record's fields.
    /// </summary>
    public abstract class ReaderBase : IDisposable
    {
        private readonly List<string> fields = new List<string>();

        /// <summary>
        /// Reads the next record; false when there is none.
        /// </summary>
        public abstract bool ReadRecord();

        protected abstract void Dispose(bool disposing);

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// A field of the current record.
        /// </summary>
        public string this[int index]
        {
            get { return fields[index]; }
        }

        protected void AddField(string value)
        {
            fields.Add(value);
        }

        protected void ClearRecord()
        {
            fields.Clear();
        }

        protected internal int CountRecordFields()
        {
            return fields.Count;
        }

        /// <summary>
        /// The names of the columns, where the data or the layout gives them; null where not.
        /// </summary>
        protected internal virtual string[] GetColumnNames()
        {
            return null;
        }

        protected void PopulateDataRow(DataRow row)
        {
            for (int i = 0; i < fields.Count && i < row.Table.Columns.Count; i++)
                row[i] = fields[i];
        }

        /// <summary>
        /// Adds a text column to the table for each column name; unnamed ones are called Column1,
        /// Column2 and so on by position.
        /// </summary>
        protected void GenerateColumns(DataTable table)
        {
            string[] names = GetColumnNames() ?? new string[0];
            for (int i = 0; i < names.Length; i++)
                table.Columns.Add(string.IsNullOrEmpty(names[i]) ? "Column" + (i + 1) : names[i], typeof(string));
        }
    }
}
