using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;

namespace ValraDor.FixedWidth
{
    /// <summary>
    /// Provides a writer that can take a data row or buffer
    /// a flat fixed width file one row at a time or process
    /// an entire data table at once.
    /// </summary>
    public sealed partial class FixedWidthWriter : Common.WriterBase
    {
        /// <summary>
        /// Created once per writer and exposed read-only through Settings, so callers change
        /// options on this instance rather than replacing it.
        /// </summary>
        private UserSettings settings = new UserSettings();
        private int recordNumber;
        /// <summary>
        /// This stays null until the caller assigns a collection. Nothing in this class creates
        /// one.
        /// </summary>
        private ColumnCollection columns;

        #region Constructors
        /// <summary>
        /// Creates an instance of a FixedWidthWriter for a given file using the specified
        /// encoding.
        /// </summary>
        /// <param name="fileName">The file to write to.</param>
        /// <param name="encoding">The text encoding used by the file (if blank should attempt to detect encoding)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FixedWidthWriter(string fileName, Encoding encoding)
            : base(fileName, encoding) { }

        /// <summary>
        /// Creates an instance of a FixedWidthWriter for a given file.
        /// </summary>
        /// <param name="fileName">The file to write to.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FixedWidthWriter(string fileName)
            : base(fileName, null) { }

        /// <summary>
        /// Creates an instance of a FixedWidthWrite that uses the given TextWriter
        /// for output.
        /// </summary>
        /// <param name="outputStream">The TextWriter to write out to.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FixedWidthWriter(TextWriter outputStream)
            : base(outputStream) { }

        /// <summary>
        /// Creates an instance of a FixedWidthWriter that uses the given TextWriter
        /// for output.
        /// </summary>
        /// <param name="outputStream">The stream to write out to.</param>
        /// <param name="encoding">The text encoding that will be used by the stream provided - if null defaults to System Text Encoding</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FixedWidthWriter(Stream outputStream, Encoding encoding)
            : base(outputStream, encoding ?? Encoding.Default) { }
        #endregion

        /// <summary>
        /// Gets the options that alter how the fixed-width data is written.
        /// </summary>
        public UserSettings Settings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.settings; }
        }

        #region interface ValraDor.FixedWidthWriter
        /// <summary>
        /// Gets the collection of late-bound columns that, if used, define the write
        /// format and order of the fixed-width file.
        /// </summary>
        public ColumnCollection Columns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.columns; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.columns = value; }
        }

        /// <summary>
        /// Writes the provided content directly to the underlying writer.
        /// </summary>
        /// <param name="content"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(string content)
        {
            CheckDisposed();
            if (content == null)
                return;
            // A null value is ignored. The content is passed straight through, outside any column
            // layout, and record and field counters are left unchanged.
            WriteToStream(content);
        }

        /// <summary>
        /// Writes entire data table contents as fixed-width output.
        /// </summary>
        /// <param name="data">The data to write out.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteAll(DataTable data)
        {
            // Checking for disposal first means a disposed writer throws even when the table is
            // null.
            CheckDisposed();
            if (data == null)
                return;

            // Sized to the table's column count so it can be indexed by the same column ordinal as
            // each row value. Every entry starts as false.
            bool[] nonTextColumns = new bool[data.Columns.Count];
            for (int i = 0; i < data.Columns.Count; i++)
            {
                DataColumn column = data.Columns[i];
                string columnName = column.ColumnName;
                if (!String.IsNullOrEmpty(columnName))
                {
                    WriteField(columnName);
                }
                else
                {
                    // Columns with a null or empty name get a positional header such as
                    // "Column-3". The invariant culture keeps the digits the same whatever the
                    // current culture is.
                    WriteField("Column-" + i.ToString(CultureInfo.InvariantCulture));
                }
            }
            // The header row is always written, even when the table has no rows, so the output is
            // never empty for a non-null table.
            EndRecord();

            // Each data row goes through the same field and record path as the header, so widths
            // and delimiters apply to both in the same way.
            foreach (DataRow row in data.Rows)
            {
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    if (nonTextColumns[i])
                    {
                        WriteField(row[i], false, false);
                    }
                    else
                    {
                        WriteField(row[i], true, false);
                    }
                }
                EndRecord();
            }
            // Output is flushed once, after the whole table, not per row. A table that fails part
            // way through may leave rows still buffered in the writer.
            this.streamWriter.Flush();
        }

        /// <summary>
        /// Writes out an array of un-escaped string values as a row.
        /// </summary>
        /// <param name="values">Values to write to the row.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteRecord(string[] values)
        {
            // A null array returns without ending a record. An empty array still reaches EndRecord
            // and so produces an empty record.
            if (values == null)
                return;
            foreach (string field in values)
            {
                WriteField(field);
            }
            EndRecord();
        }

        /// <summary>
        /// Ends a record without writing a field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndRecord()
        {
            // EndRecord checks for disposal itself, so WriteRecord, which does not check first,
            // still fails once it reaches the end of a record.
            CheckDisposed();
            // By default this flag is false, so no delimiter is written and records run together
            // unless the caller turns it on.
            if (this.settings.useRecordDelimiter)
            {
                if (settings.recordDelimiter == '\0')
                    throw new ValraDorException("Cannot write record without specifying RecordDelimiter");

                // A short record is filled out first; the delimiter is written before the counters
                // are reset, so it belongs to the record being ended.
                AdjustStreamSize();
                this.streamWriter.Write(settings.recordDelimiter.ToString());
            }

            AdjustStreamSize();

            // Resetting the field count and the buffered character count makes the next field
            // start again at the first column.
            fieldCount = 0;
            // This count covers every ended record, the header row from WriteAll included.
            this.recordNumber++;
            BufferedCharacterCount = 0;
        }
        #endregion

        #region Disposable Members
        /// <summary>
        /// Cleans up resources - don't call directly - use Dispose().
        /// </summary>
        /// <param name="disposing"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // No resources of its own are held here, so cleanup is handed entirely to the base
            // writer.
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Gets a strongly-typed list of column definitions used when writing a
        /// fixed-width file.
        /// </summary>
        public sealed class ColumnCollection : Common.NamedColumnCollection
        {
            #region Column methods

            /// <summary>
            /// Adds a strongly-typed column definition to the end of collection.
            /// </summary>
            /// <param name="column">Information about a column to be written.</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(Column column)
            {
                base.List.Add(column);
            }

            /// <summary>
            /// Adds a simple column definition to the end of collection.
            /// </summary>
            /// <param name="width">The maximum Column width when writing the file.</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(int width)
            {
                base.List.Add(new Column(width));
            }

            /// <summary>
            /// Adds a simple column definition with a column name to the end of collection.
            /// </summary>
            /// <param name="width">The maximum Column width when writing the file.</param>
            /// <param name="columnName">The name of the column.</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(int width, string columnName)
            {
                // The name is applied to index Count - 1 right after the add, so the two calls
                // must stay in this order and must not be split by another add.
                base.List.Add(new Column(width));
                this.SetColumnName(this.List.Count - 1, columnName);
            }

            /// <summary>
            /// Adds a strongly-typed column to the end of collection with an optional column name.
            /// </summary>
            /// <param name="column">Information about a column to be written.</param>
            /// <param name="columnName">The name of the column.</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(Column column, string columnName)
            {
                // As with the width overload, the name goes to the column just appended at Count -
                // 1.
                base.List.Add(column);
                this.SetColumnName(this.List.Count - 1, columnName);
            }

            /// <summary>
            /// Gets or sets the <see cref="FixedWidthWriter.Column"/> with the specified index.
            /// </summary>
            public Column this[int i]
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The cast expects every list entry to be a Column. The Add overloads and the
                    // setters only ever store Column instances.
                    return (Column)base.List[i];

                }
                [MethodImpl(MethodImplOptions.NoInlining)]set { this.List[i] = value; }
            }

            /// <summary>
            /// Gets or sets the <see cref="FixedWidthWriter.Column"/> with the specified name.
            /// </summary>
            public Column this[string columnName]
            {
                // The name lookup goes through IndexOfName, and the result is used directly as a
                // list index.
                [MethodImpl(MethodImplOptions.NoInlining)]get { return (Column)List[IndexOfName(columnName)]; }
                [MethodImpl(MethodImplOptions.NoInlining)]set { this.List[IndexOfName(columnName)] = value; }
            }
            #endregion
        }

        /// <summary>
        /// Provides late-bound information about how to write a column when using
        /// a fixed-width file.
        /// </summary>
        public sealed class Column
        {
            /// <summary>
            /// The alignment to use for this column.
            /// </summary>
            internal TextAlignment alignment;
            /// <summary>
            /// The character to use to pad this column.
            /// </summary>
            internal char paddingChar;
            /// <summary>
            /// The length of the column in characters.
            /// </summary>
            internal int width;
            /// <summary>
            /// Initializes an instance of <see cref="Column"/>
            /// class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Column(int width)
            {
                // Only the width is set here. Alignment and PaddingChar keep their default values,
                // the first TextAlignment value and '\0', until they are assigned.
                this.width = width;
            }
            /// <summary>
            /// Gets or sets the text alignment for this column.
            /// </summary>
            public TextAlignment Alignment { [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.alignment; } [MethodImpl(MethodImplOptions.NoInlining)]set { this.alignment = value; } }
            /// <summary>
            /// Gets or sets the text padding character for this column.
            /// </summary>
            public char PaddingChar { [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.paddingChar; } [MethodImpl(MethodImplOptions.NoInlining)]set { this.paddingChar = value; } }
            /// <summary>
            /// Gets or sets the width in characters of this column.
            /// </summary>
            public int Width { [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.width; } [MethodImpl(MethodImplOptions.NoInlining)]set { this.width = value; } }
        }

        /// <summary>
        /// Defines late-bound options for writing the fixed-width file.
        /// </summary>
        public class UserSettings
        {
            /// <summary>
            /// The character written at the end of each record.
            /// </summary>
            internal char recordDelimiter;
            /// <summary>
            /// Flag indicating whether <see cref="RecordDelimiter"/> is written after
            /// each record.
            /// </summary>
            internal bool useRecordDelimiter;
            /// <summary>
            /// Flag indicating if the <see cref="RecordDelimiter"/> is set by the user or
            /// not.
            /// </summary>
            internal bool useCustomRecordDelimiter;

            /// <summary>
            /// Constructor for the user settings class for the FixedWidthWriter class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal UserSettings() { }
            /// <summary>
            /// Gets or sets the character written at the end of each record.
            /// </summary>
            public char RecordDelimiter { [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.recordDelimiter; } [MethodImpl(MethodImplOptions.NoInlining)]set { this.recordDelimiter = value; } }
            /// <summary>
            /// Gets or sets a value indicating whether to write the record delimiter.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if the record delimiter is written; otherwise, <c>false</c>.
            /// </value>
            public bool UseRecordDelimiter { [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.useRecordDelimiter; } [MethodImpl(MethodImplOptions.NoInlining)]set { this.useRecordDelimiter = value; } }
        }
    }
}
