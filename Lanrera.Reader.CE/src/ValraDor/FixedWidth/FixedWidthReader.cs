using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using ValraDor.Common;

namespace ValraDor.FixedWidth
{
    /// <summary>
    /// A forward-only reader, for reading fixed-width column-oriented data
    /// </summary>
    [LicenseProvider(typeof(LicenseInfo))]
    public sealed partial class FixedWidthReader : ReaderBase
    {
        private TextReader textReader;
        private string _filename;
        private Encoding encoding;
        private bool hasRows;
        private InputBuffer buffer;
        private RecordBuffer _recordBuffer;
        private RawBuffer _rawBuffer;
        private ColumnCollection columns;
        private string _rawRecord;
        private UserSettings settings;
        private bool hasMoreRecords;
        private bool hasLines;

        /// <summary>
        /// Constructor that takes in a file name and encoding.
        /// </summary>
        /// <param name="fileName">Full path to file to process.</param>
        /// <param name="encoding">The file's encoding.</param>
        public FixedWidthReader(string fileName, Encoding encoding)
            : this(new StreamReader(fileName, encoding))
        {
            // Runs after the TextReader constructor has finished, so the buffers and the byte
            // order mark check are already in place.
            _filename = fileName;
            this.encoding = encoding;
        }

        /// <summary>
        /// Constructor that takes in a file name.
        /// </summary>
        /// <param name="fileName">Full path to file to process.</param>
        public FixedWidthReader(string fileName) : this(fileName, Encoding.UTF8)
        {
        }

        /// <summary>
        /// Constructor that takes in a TextReader.
        /// </summary>
        /// <param name="inputStream">TextReader that contains the text to process.</param>
        public FixedWidthReader(TextReader inputStream) : this()
        {
            hasMoreRecords = true;
            hasLines = true;
            textReader = inputStream;

            buffer = new InputBuffer();
            // The buffer holds twice the base size, which is 2048 characters.
            buffer.Chars = new char[Constants.BufferSize*2];
            _rawBuffer = new RawBuffer();

            _recordBuffer = new RecordBuffer();

            // Skips a leading byte order mark (U+FEFF, 65279) that the TextReader did not strip,
            // so it does not end up in the first field of the first record.
            if(textReader.Peek() == 65279)
            {
                textReader.Read();
            }
        }

        /// <summary>
        /// Constructor that takes a stream and a specific encoding.
        /// </summary>
        /// <param name="inputStream">Stream that contains the text to process.</param>
        /// <param name="encoding">The encoding that should be used to parse the stream's contents.</param>
        public FixedWidthReader(Stream inputStream, Encoding encoding)
            : this(new StreamReader(inputStream, encoding))
        {
            this.encoding = encoding;
        }

        private FixedWidthReader()
        {
            // The constructors that take a file or stream pass through here by way of the
            // TextReader constructor, so settings and columns always exist.
            settings = new UserSettings();
            columns = new ColumnCollection();
        }

        /// <summary>
        /// Overall structure of how the file is to be parsed.
        /// </summary>
        public UserSettings Settings
        {
            get { return settings; }
        }

        /// <summary>
        /// The raw representation of the record currently being processed, unparsed.
        /// </summary>
        /// <remarks>
        /// Just provide an empty string when there is no active record.
        /// </remarks>
        public string RawRecord
        {
            // Returns an empty string rather than null when nothing has been captured.
            get { return _rawRecord ?? ""; }
        }

        /// <summary>
        /// The columns of the data.
        /// </summary>
        public ColumnCollection Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        /// <summary>
        /// Gets a field based on the column's name.
        /// </summary>
        /// <param name="columnName">Name of the column to retrieve.</param>
        /// <returns>Value contained at the index of the column name.</returns>
        public string this[string columnName]
        {
            // The name is mapped to its position in the column collection, and the field is read
            // by that index.
            get { return this[columns.IndexOf(columnName)]; }
        }


        /// <summary>
        /// Returns a DataTable of all remaining records.
        /// </summary>
        /// <param name="maxRecords"></param>
        /// <returns></returns>
        public DataTable ReadToEnd(ulong maxRecords)
        {
            DataTable tmpDataTable = new DataTable("Table");
            GenerateColumns(tmpDataTable);

            // Add rows. The limit is checked before ReadRecord consumes the next line, so when the
            // loop stops on the limit, the next record is left for the next read.
            while ((ulong) tmpDataTable.Rows.Count < maxRecords && ReadRecord())
            {
                DataRow tmpRow = tmpDataTable.NewRow();
                PopulateDataRow(tmpRow);
                tmpDataTable.Rows.Add(tmpRow);
            }
            return tmpDataTable;
        }

        public DataTable ReadToEnd()
        {
            // The default cap is 10 * 1024 * 50 = 512,000 records.
            return ReadToEnd((ulong) (Constants.BufferFactor*Constants.BufferSize*Constants.BufferBlocks));
        }

        /// <summary>
        /// Read the next record.
        /// </summary>
        /// <returns>True if there are more rows available. If false, no other rows are present in the file and no other operations besides <see cref="Dispose"/> should be performed.</returns>
        public override bool ReadRecord()
        {
            // The previous record's fields are cleared before any early return. After the end of
            // input, the reader therefore exposes no fields.
            ClearRecord();
            {
                // Once the end has been reached, or SkipLine has run out of lines, no further
                // reads are made from the TextReader.
                if (!hasMoreRecords || !hasLines)
                    return false;

                string line = textReader.ReadLine();
                if (line == null)
                {
                    // These flags stay false from here on, so every later ReadRecord or SkipLine
                    // call returns false without reading.
                    hasMoreRecords = false;
                    hasLines = false;
                    hasRows = false;
                    return false;
                }

                // Cut the line into the columns by their widths
                int position = 0;
                int inRecordIndex = 0;
                while (inRecordIndex < columns.Count)
                {
                    Column column = columns[inRecordIndex];

                    // Each column's start is the sum of the widths before it. With widths 3, 5 and
                    // 4, the columns start at 0, 3 and 8. Start is clamped to the line length, so
                    // a short line yields empty fields instead of throwing.
                    int start = Math.Min(position, line.Length);
                    // Takes the column width, but never more than is left on the line and never
                    // less than zero. For an 8-character line, a width-4 column at position 6 gets
                    // length 2.
                    int length = Math.Max(0, Math.Min(column.width, line.Length - start));
                    string value = line.Substring(start, length);

                    // Right-aligned data carries its padding on the left, so only the leading
                    // padding is trimmed. Left-aligned data is trimmed only at the end, so padding
                    // in the middle of the value is kept.
                    if (column.trimPadding)
                        value = column.alignment == TextAlignment.Right
                            ? value.TrimStart(column.paddingChar)
                            : value.TrimEnd(column.paddingChar);

                    // Padding goes on the same side that trimming removed it from. With a minimum
                    // length of 5 and padding '0', a right-aligned "42" becomes "00042".
                    if (value.Length < column.minLength)
                        value = column.alignment == TextAlignment.Right
                            ? value.PadLeft(column.minLength, column.paddingChar)
                            : value.PadRight(column.minLength, column.paddingChar);

                    AddField(value);

                    position += column.width;
                    inRecordIndex++;
                }

                // A record counts as a row only if at least one field was added. With no columns
                // defined, every line reads as no row, and this returns false even though lines
                // remain.
                hasRows = hasMoreRecords && CountRecordFields() > 0;
                // RawRecord is set only when capturing is enabled.
                if (settings.captureRawRecord)
                    _rawRecord = line;

                return hasRows;
            }
        }

        /// <summary>
        /// Skips a data row.
        /// </summary>
        /// <returns>True if a record was skipped.</returns>
        public bool SkipRecord()
        {
            // Skipping is a full read of the record, so the skipped fields remain current until
            // the next read.
            if (!ReadRecord())
                return false;

            return true;
        }

        /// <summary>
        /// Skips a data line.
        /// </summary>
        /// <returns></returns>
        public bool SkipLine()
        {
            if (!hasLines)
                return false;

            // Consumes one whole line without splitting it into fields or changing the current
            // record. Reaching the end also stops any further record reads.
            hasLines = textReader.ReadLine() != null;
            hasMoreRecords = hasLines;
            return hasLines;
        }

        /// <summary>
        /// Releases resources used by this class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clearing the field means a second Dispose call does nothing. Exceptions thrown while
            // disposing are swallowed.
            if (textReader != null)
                try
                {
                    textReader.Dispose();
                    textReader = null;
                }
                catch
                {
                }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Parse a string in a fixed-width format.
        /// </summary>
        /// <remarks>
        /// It is up to the caller to release the resources associated with the StringReader object.
        /// </remarks>
        /// <param name="data">String of text to parse.</param>
        /// <returns>FixedWidthReader object to use for getting the individual fields from the text.</returns>
        public static FixedWidthReader Parse(string data)
        {
            // The reader owns the StringReader, and disposing the reader disposes it.
            return new FixedWidthReader(new StringReader(data));
        }

        #region Nested type: ColumnCollection

        /// <summary>
        /// List of all data columns
        /// </summary>
        [LicenseProvider(typeof(LicenseInfo))]
        public partial class ColumnCollection : NamedColumnCollection
        {
            /// <summary>
            /// Adds a column to the file.
            /// </summary>
            /// <param name="column">Column to add.</param>
            public void Add(Column column)
            {
                Add(column, null);
            }

            /// <summary>
            /// Creates a column for the file.
            /// </summary>
            /// <param name="width">The width of data to expect for this column. </param>
            public void Add(int width)
            {
                Add(new Column(width));
            }

            /// <summary>
            /// Creates a column for the file.
            /// </summary>
            /// <param name="width">The width of data to expect for this column. </param>
            /// <param name="columnName">The friendly name of the column for lookup on the Reader.</param>
            public void Add(int width, string columnName)
            {
                Add(new Column(width), columnName);
            }

            /// <summary>
            /// Adds a new column to the file, using the column name for lookup.
            /// </summary>
            /// <param name="column">Column to add to the collection.</param>
            /// <param name="columnName">Name of the column to lookup.</param>
            public void Add(Column column, string columnName)
            {
                // Only named columns get an entry in the name map, and the name maps to the index
                // the column is about to take. Adding a duplicate name makes the name map's Add
                // call throw before the column is added.
                if (!string.IsNullOrEmpty(columnName))
                    nameMap.Add(columnName, this.Count);
                // The name is already mapped above, so the base collection takes the column alone.
                base.Add(column);
            }


            /// <summary>
            /// Gets the <see cref="Column"/> at the specified index.
            /// </summary>
            public Column this[int i]
            {
                get { return (Column) this.InnerList[i]; }
                set { this.InnerList[i] = value; }
            }


            /// <summary>
            /// Gets the <see cref="Column"/> with the specified column name.
            /// </summary>
            public Column this[string columnName]
            {
                // Throws if the name was never registered, because nameMap is indexed directly.
                get { return (Column) this.InnerList[nameMap[columnName]]; }
                set { this.InnerList[nameMap[columnName]] = value; }
            }
        }

        #endregion

        #region Nested type: Column

        /// <summary>
        /// Representation of a Column within the DataStream.
        /// </summary>
        [LicenseProvider(typeof(LicenseInfo))]
        public sealed class Column
        {
            /// <summary>
            /// Specifies the alignment to use when parsing the data.
            /// </summary>
            internal TextAlignment alignment;

            /// <summary>
            /// The character to use for determining padding.
            /// </summary>
            internal char paddingChar;

            /// <summary>
            /// Specifies if the reader should trim the padding characters from the results.
            /// </summary>
            internal bool trimPadding;

            /// <summary>
            /// Width of column
            /// </summary>
            internal int width;


            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="width"></param>
            public Column(int width)
            {
                // By default, a column is left-aligned, padded with spaces and trimmed, with a
                // minimum length of 0, which means no padding is added.
                this.width = width;
                this.alignment = TextAlignment.Left;
                this.paddingChar = ' ';
                this.trimPadding = true;
            }

            /// <summary>
            /// Gets or sets the alignment of the data to parse.
            /// </summary>
            public TextAlignment Alignment
            {
                get { return this.alignment; }
                set { this.alignment = value; }
            }

            /// <summary>
            /// Get or sets the character to use for padding.
            /// </summary>
            public char PaddingChar
            {
                get { return this.paddingChar; }
                set { this.paddingChar = value; }
            }

            /// <summary>
            /// Gets or sets if the reader should trim the padding characters from the output.
            /// </summary>
            public bool TrimPadding
            {
                get { return this.trimPadding; }
                set { this.trimPadding = value; }
            }

            /// <summary>
            /// Width of column
            /// </summary>
            public int Width
            {
                get { return width; }
                // ReadRecord reads the width on every record, so changing it affects the records
                // read after the change.
                set { this.width = value; }
            }

            /// <summary>
            /// Forces variable width fields to never be smaller than this length
            /// </summary>
            public int MinLength
            {
                get { return this.minLength; }
                set { this.minLength = value; }
            }

            internal int minLength;
        }

        #endregion

        #region Nested type: UserSettings

        /// <summary>
        /// Holds all the settings used to parse the data into a record.
        /// </summary>
        [LicenseProvider(typeof(LicenseInfo))]
        public class UserSettings
        {

            /// <summary>
            /// Off by default, so RawRecord stays empty unless this is enabled.
            /// </summary>
            internal bool captureRawRecord = false;

            internal UserSettings()
            {
            }

            /// <summary>
            /// If True then RawRecord Property will be populated
            /// </summary>
            public bool CaptureRawRecord
            {
                get { return captureRawRecord; }
                set { captureRawRecord = value; }
            }
        }

        #endregion

        #region Nested type: InputBuffer

        private struct InputBuffer
        {
            public char[] Chars;
            public int Position;
            public int Count;
            public int Start;
        }

        #endregion

        #region Nested type: RecordBuffer

        private struct RecordBuffer
        {
            public char[] Chars;
            public int Position;
        }

        #endregion

        #region Nested type: RawBuffer

        private struct RawBuffer
        {
            public char[] Chars;
            public int Length;
        }

        #endregion

        private struct Constants
        {
            public static int BufferSize;
            public static int BufferFactor;
            public static int BufferBlocks;

            static Constants()
            {
                BufferSize = 1024;
                BufferFactor = 10;
                BufferBlocks = 50;
            }
        }
    }
}
