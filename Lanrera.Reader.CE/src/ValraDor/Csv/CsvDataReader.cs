using System.ComponentModel;
using System.IO;
using ValraDor.Common;

namespace ValraDor.Csv
{
    /// <summary>
    /// Provides direct (forward‐only, read‐only) access to CSV (comma‐delimited) data.</summary>
    /// <remarks>
    /// The CsvDataReader uses a CSV-specific settings-class named <see cref="UserSettings"/> 
    /// which provides control over the settings for the CSV Data-Stream parser through public properties.
    /// These settings are applied whenever <see cref="Read"/> is called. When in doubt, set 
    /// any setting you may need before calling Read to be sure and avoid possible mis-reads.</remarks>
    [LicenseProvider(typeof(mDS.ValraDor.RuntimeLicenseProvider))]
    public sealed class CsvDataReader : DataReaderBase
    {
        #region -- Declarations --

        /// <summary>
        /// The Settings property hands out this field as it stands, and the summary asks for
        /// settings to be changed before Read is called.
        /// </summary>
        UserSettings settings;

        /// <summary>
        /// The parser the settings act on.
        /// </summary>
        readonly CsvReader csvReader = new CsvReader();

        #endregion

        public CsvDataReader()
        {
            settings = new UserSettings(csvReader);
            Columns = new ColumnCollection();
        }

        #region -- Properties --

        /// <summary>
        /// Gets the settings of the CSV parser.
        /// </summary>
        /// <remarks>
        /// The CsvDataReader uses a CSV-specific setting-class named <see cref="UserSettings"/> 
        /// which provides control over the settings for the CSV Data-Stream parser through public properties.
        /// These settings are applied whenever <see cref="Read"/> is called. 
        /// When in doubt, set any setting you may need before calling Read to be sure and avoid possible mis-reads.</remarks>
        public UserSettings Settings
        {
            // The same UserSettings instance comes back on every call, so changes made through it
            // reach the reader instead of a copy.
            get { return settings; }
        }

        /// <summary>
        /// Gets or sets the collection of column-settings.
        /// </summary>
        new public ColumnCollection Columns
        {
            // The cast only succeeds while base.Columns holds a ColumnCollection; any other
            // DataReaderColumnCollection stored in the base throws InvalidCastException here.
            get { return (ColumnCollection)base.Columns; }
            // This setter stores the value in the base without checking its type, so assigning
            // anything other than a ColumnCollection makes the getter above throw on its next
            // call.
            set { base.Columns = value; }
        }

        #endregion

        #region -- Methods --

        /// <summary>
        /// Called when a record-field is requested and the field's value 
        /// is checked for "value empty" before returning the value.</summary>
        /// <param name="i">The index of the column to check for empty.</param>
        /// <param name="columnValue">The column value returned as a string and passed through for reference.</param>
        protected override bool IsDBNull(int i, string columnValue) { return string.IsNullOrEmpty(columnValue); }

        /// <summary>
        /// Opens the CSV parser over the assigned data.
        /// </summary>
        protected override ReaderBase OpenReader(string data)
        {
            csvReader.Open(new StringReader(data ?? ""));
            return csvReader;
        }

        /// <summary>
        /// Add's the collection of column names to the DataReaderBase.Columns collection.
        /// </summary>
        /// <param name="names">A string[] of column names to be added.</param>
        protected override void Initialize(string[] names)
        {
            // add columns
            foreach (string s in names) Columns.Add("string", s);
        }

        /// <summary>
        /// Used to provide data to parse into the CsvReader, then
        /// calls CreateColumns and
        /// Read.</summary>
        public static CsvDataReader Parse(string data)
        {
            // Parse is the only entry point shown that builds a reader, so every step after this
            // one works on the reader created here rather than on one the caller owns.
            CsvDataReader d = new CsvDataReader();
            // The data has to be assigned first, because the column step that follows has nothing
            // to read until the reader holds its input.
            d.AssignData(data);
            // Columns must exist before the first Read, so that the values Read produces have
            // column definitions to land in; swapping this line with the next would leave that
            // first record without them.
            d.CreateColumns();
            // The returned reader has already gone through one Read, so a caller that calls Read
            // again straight away moves past this position rather than starting from it.
            d.Read();

            // The caller gets the reader back in the state left by the three calls above and takes
            // charge of it from here.
            return d;
        }

        #endregion

        /// <summary>
        /// Provides access to columns by index or name.
        /// </summary>
        /// <remarks>
        /// Use the ColumnCollection to change the settings for individual columns.</remarks>
        [LicenseProvider(typeof(mDS.ValraDor.RuntimeLicenseProvider))]
        public sealed class ColumnCollection : DataReaderColumnCollection
        {
            #region -- Methods --

            public ColumnCollection()
            {
            }

            /// <summary>
            /// Adds a specified column type to the collection.
            /// </summary>
            /// <param name="dataType">A string containing a valid SQL data type; ("string", "int", "double", "datetime")</param>
            public void Add(string dataType)
            {
                Add(new Column { dataType = dataType });
            }

            /// <summary>
            /// Adds a named column of the specified type to the collection.
            /// </summary>
            /// <param name="dataType">A string containing a valid SQL data type; ("string", "int", "double", "datetime")</param>
            /// <param name="columnName">The name of the column.</param>
            public void Add(string dataType, string columnName)
            {
                Add(new Column { dataType = dataType, columnName = columnName });
            }

            /// <summary>
            /// Provides direct access to a CsvDataReader column by column-name.</summary>
            /// <param name="columnName">The column-name of the column to be returned.</param>
            /// <returns>The requested DataReaderColumn.</returns>
            public new Column this[string columnName]
            {
                get { return (Column)base[columnName]; }
                set { base[columnName] = value; }
            }

            /// <summary>
            /// Provides direct access to a CsvDataReader column by column-index.</summary>
            /// <param name="columnIndex">The index of the column to be returned.</param>
            /// <returns>The requested DataReaderColumn.</returns>
            public new Column this[int columnIndex]
            {
                get { return (Column)base[columnIndex]; }
                set { base[columnIndex] = value; }
            }

            #endregion
        }

        #region -- Column Type --

        /// <summary>
        /// A data-column definition for use in the CsvDataReader DataReaderColumnCollection.
        /// </summary>
        [LicenseProvider(typeof(mDS.ValraDor.RuntimeLicenseProvider))]
        public sealed class Column : DataReaderColumn
        {
        }

        #endregion

        #region -- UserSettings --

        /// <summary>
        /// Provides access to properties for any UserSettings-supported data modifiers.</summary>
        [LicenseProvider(typeof(mDS.ValraDor.RuntimeLicenseProvider))]
        public class UserSettings
        {
            #region -- Declarations --

            /// <summary>
            /// This is kept apart from the property values themselves.
            /// </summary>
            bool changed;
            /// <summary>
            /// This holds the CsvReader that these settings belong to.
            /// </summary>
            CsvReader reader;

            #endregion

            #region -- Methods --

            /// <summary>
            /// The constructor is internal, so code outside this assembly reaches settings only
            /// through CsvDataReader.Settings.
            /// </summary>
            internal UserSettings(CsvReader csvReader)
            {
                reader = csvReader;
            }

            #endregion

            #region -- Properties --

            /// <summary>
            /// Gets/Sets whether the input data includes a header row.</summary>
            public bool HasHeaders
            {
                get { return reader.HasHeaders; }
                set { reader.HasHeaders = value; changed = true; }
            }

            /// <summary>
            /// Gets/Sets whether whitespace will be trimmed from the beginning and end of each (non-bounded) field.
            /// </summary>
            public bool TrimWhitespace
            {
                get { return reader.TrimWhitespace; }
                set { reader.TrimWhitespace = value; changed = true; }
            }

            /// <summary>
            /// Gets/Sets the character used to delimit columns.</summary>
            public char Delimiter
            {
                // A comma until something assigns another.
                get { return reader.Delimiter; }
                set { reader.Delimiter = value; changed = true; }
            }
            /// <summary>
            /// Gets/Sets the character used to terminate each record.
            /// </summary>
            public char RecordDelimiter
            {
                get { return reader.RecordDelimiter; }
                set { reader.RecordDelimiter = value; changed = true; }
            }

            /// <summary>
            /// Gets/Sets the character used to qualifier a text-field in the data-stream; e.g. double-quote (&quot;) or single-quote (&apos;).</summary>
            public char TextQualifier
            {
                get { return reader.TextQualifier; }
                set { reader.TextQualifier = value; changed = true; }
            }
            /// <summary>
            /// When true, fields enclosed by <see cref="TextQualifier">text-qualifier</see> characters are read as single columns.</summary>
            public bool UseTextQualifier
            {
                get { return reader.UseTextQualifier; }
                set { reader.UseTextQualifier = value; changed = true; }
            }

            /// <summary>
            /// Gets/Sets the character that marks a comment.
            /// </summary>
            public char Comment
            {
                get { return reader.Comment; }
                set { reader.Comment = value; changed = true; }
            }
            /// <summary>
            /// When set, enables the parsing of comments.
            /// </summary>
            public bool UseComments
            {
                get { return reader.UseComments; }
                set { reader.UseComments = value; changed = true; }
            }

            /// <summary>
            /// Gets/Sets the format used to escape special characters.
            /// </summary>
            public EscapeMode EscapeMode
            {
                get { return reader.EscapeMode; }
                set { reader.EscapeMode = value; changed = true; }
            }

            /// <summary>
            /// When set, causes the reader to ignore records that are null-empty or consist only of delimiter characters.</summary>
            public bool SkipEmptyRecords
            {
                get { return reader.SkipEmptyRecords; }
                set { reader.SkipEmptyRecords = value; changed = true; }
            }

            /// <summary>
            /// When set, an exception is thrown if a reader exceeds maximum columns or field-size for a given record.</summary>
            public bool SafetySwitch
            {
                get { return reader.SafetySwitch; }
                set { reader.SafetySwitch = value; changed = true; }
            }

            #endregion
        }

        #endregion
    }
}
