using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ValraDor.Common
{
    #region Interface

    [LicenseProvider(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
    public abstract partial class SpreadsheetReader : ReaderBase
    {
        /// <summary>
        /// The workbook being read; it is internal so that other types in this assembly can reach
        /// it.
        /// </summary>
        internal WorkbookBase wkBook;
        private int sheetIndex;
        private int recordIndex;
        private DataTable table;
        /// <summary>
        /// The settings object; it is internal so that other types in this assembly can reach it.
        /// </summary>
        internal UserSettings userSettings;
        private HeaderLookup headerLookup;

        #region User defined

        #region ctors and Finalizers

        public SpreadsheetReader(string fileName)
            : base()

      
        {
            using (Stream inputStream = File.OpenRead(fileName))
                Load(inputStream);
        }

        /// <summary>
        /// This constructor is internal, but the derived XlsReader exposes it through its own
        /// public constructor that takes a stream.
        /// </summary>
        internal SpreadsheetReader(Stream inputStream)
            : base()
        {
            Load(inputStream);
        }

        /// <summary>
        /// The parameterless constructor is private, so a derived class must pass either a file
        /// name or a stream.
        /// </summary>
        private SpreadsheetReader()
            : base()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        ///	The current record being read.
        /// </summary>
        public ulong CurrentRecord
        {
            get
            {
                return (ulong)Math.Max(recordIndex, 0);
            }

            set
            {
                // Positions the reader so that the next ReadRecord reads the given record.
                recordIndex = (int)value - 1;
                ClearRecord();
            }
        }

        /// <summary>
        ///	Gets the Xls settings.
        /// </summary>
        public ValraDor.Common.SpreadsheetReader.UserSettings Settings
        {
            get
            {
                return userSettings;
            }
        }

        public int HeaderCount
        {
            get
            {
                return headerLookup.Length;
            }
        }

        public string[] Headers
        {
            get
            {
                return (string[])headerLookup.Names.Clone();
            }

            set
            {
                SetHeaders(value);
            }
        }

        /// <summary>
        /// This has the same parameters as UserSettings.SettingChangedEventHandler, so it can be
        /// attached to the SettingChanged event of the settings object to react when a setting
        /// changes.
        /// </summary>
        internal void SettingChangedHandler(SpreadsheetReader.UserSettings.Setting setting, object previousValue
            , object newValue)
        {
            if (setting == UserSettings.Setting.HasHeaders)
                SelectSheet(sheetIndex);
            else
                SetHeaders(headerLookup.Names);
        }

        /// <summary>
        ///	Reset this <see cref="Reader"/> and all internal data so that
        ///	it can be used again from the first record.
        /// </summary>
        public void Reset()
        {
            recordIndex = -1;
            ClearRecord();
        }

        /// <summary>
        ///	Gets the value of the column at the index (by case sensitive headerName)
        /// </summary>
        public string this[string headerName]
        {
            get
            {
                int index = GetIndex(headerName);
                return index < 0 || index >= CountRecordFields() ? null : this[index];
            }
        }

        /// <summary>
        ///	Gets the value of the <paramref name="column"/> at the <paramref name="record"/>
        ///	index.
        /// </summary>
        public string this[int record, int column]
        {
            get
            {
                return wkBook.Sheets[sheetIndex][record + FirstRecordRow, column];
            }
        }

        /// <summary>
        ///	Gets the total number of sheets.
        /// </summary>
        public int SheetCount
        {
            get
            {
                return wkBook.Count;
            }
        }

        /// <summary>
        ///	Gets the current sheet index.
        /// </summary>
        public int CurrentSheet
        {

            get
            {
                return sheetIndex;
            }

            set
            {
                if (value < 0 || value >= SheetCount)
                    throw new ArgumentOutOfRangeException("value", value, "No such sheet.");
                SelectSheet(value);
            }
        }

        /// <summary>
        ///	Gets the total number of columns in the current sheet.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return wkBook.Sheets[sheetIndex].GetLength(1);
            }
        }

        /// <summary>
        ///	Gets the total number of records in the current sheet.
        /// </summary>
        public int RecordCount
        {
            get
            {
                return Math.Max(0, wkBook.Sheets[sheetIndex].GetLength(0) - FirstRecordRow);
            }
        }

        #endregion
        #region Protected and Public Instance Methods

        /// <summary>
        ///	Gets the name of the header for the specified column index.
        /// </summary>
        /// <param name="columnIndex">
        ///	The column index of the header name to retrieve.
        /// </param>
        /// <returns>
        ///	The name of the header at columnIndex.
        /// </returns>

        public string GetHeader(int columnIndex)
        {
             return headerLookup.Names[columnIndex];
        }

        /// <summary>
        ///	Gets the column index of the specified header name.
        /// </summary>
        ///	<param name="headerName">
        ///	The name of the header whose column index to look up.
        /// </param>
        /// <returns>
        ///	The column index of the header matching the given name.
        /// </returns>
        public int GetIndex(string headerName)
        {
            // -1 when no column has the header.
            object index = headerName == null ? null : headerLookup.Indexes[userSettings.caseSensitive ? headerName : headerName.ToLowerInvariant()];
            return index == null ? -1 : (int)index;
        }

        /// <summary>
        ///	Gets the sheet index for the sheet name.
        /// </summary>
        /// <param name="sheetName">The name of the sheet to retrieve the index of.</param>
        /// <returns>
        ///	The index of the sheet matching the given name.
        /// </returns>
        public int GetSheetIndex(string sheetName)
        {
            // -1 when no sheet has the name; its case is ignored.
            return Array.FindIndex(wkBook.SheetNames, name => string.Equals(name, sheetName, StringComparison.OrdinalIgnoreCase));
        }

        public string GetSheetName(int sheetIndex)
        {
            return wkBook.SheetNames[sheetIndex];
        }

        /// <summary>
        ///	Gets the names of all the Xls Sheets.
        /// </summary>
        public string[] SheetNames
        {
            get
            {
                return (string[])wkBook.SheetNames.Clone();
            }
        }

        public DataTable Table
        {
            // The current sheet as a table: one text column per header, one row per record.
            get
            {
                if (table == null)
                {
                    table = new DataTable(GetSheetName(sheetIndex));
                    GenerateColumns(table);
                    for (int record = 0; record < RecordCount; record++)
                    {
                        DataRow row = table.NewRow();
                        for (int column = 0; column < ColumnCount && column < table.Columns.Count; column++)
                            row[column] = this[record, column];
                        table.Rows.Add(row);
                    }
                }
                return table;
            }
        }

        /// <summary>
        /// [Inherited] Reads next record in the data. For the first record, this loads the first record into memory.
        /// </summary>
        public override bool ReadRecord()
        {
            ClearRecord();
            if (recordIndex + 1 >= RecordCount)
                return false;
            recordIndex++;
            for (int column = 0; column < ColumnCount; column++)
                AddField(this[recordIndex, column]);
            return true;
        }

        protected internal override string[] GetColumnNames()
        {
            return Headers;
        }

        protected override void Dispose(bool disposing)
        {
            wkBook = null;
        }

        #endregion

        #endregion

        [LicenseProvider(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
        public partial class UserSettings
        {
            /// <summary>
            /// Backing field for HasHeaders. It is internal so that the reader can read it
            /// directly.
            /// </summary>
            internal bool hasHeaders;
            /// <summary>
            /// Backing field for CaseSensitive. It is internal so that the reader can read it
            /// directly.
            /// </summary>
            internal bool caseSensitive;
            /// <summary>
            /// Backing delegate for the SettingChanged event. It stays null until a handler is
            /// attached.
            /// </summary>
            private SettingChangedEventHandler settingChanged;

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create a settings
        /// object and can only reach one through the reader's Settings property.
        /// </summary>
        internal UserSettings()
        {
            hasHeaders = true;
        }

        /// <summary>
        /// Passes the setting, its previous value and its new value on to the subscribers of
        /// SettingChanged.
        /// </summary>
        private void OnSettingChanged(Setting setting, object previousValue, object newValue)
        {
            if (settingChanged != null)
                settingChanged(setting, previousValue, newValue);
        }

        public bool CaseSensitive
        {
            get
            {
                return caseSensitive;
            }

            set
            {
                bool previous = caseSensitive;
                caseSensitive = value;
                OnSettingChanged(Setting.CaseSensitive, previous, value);
            }
        }

        public bool HasHeaders
        {
            get
            {
                return hasHeaders;
            }

            set
            {
                bool previous = hasHeaders;
                hasHeaders = value;
                OnSettingChanged(Setting.HasHeaders, previous, value);
            }
        }

        /// <summary>
        /// This event is internal, so only code in this assembly, such as the owning reader, can
        /// subscribe.
        /// </summary>
        internal event SettingChangedEventHandler SettingChanged
        {
            add
            {
                settingChanged += value;
            }

            remove
            {
                settingChanged -= value;
            }
        }

        /// <summary>
        /// Identifies which setting changed when SettingChanged is raised. There is one member for
        /// each public setting property.
        /// </summary>
        internal enum Setting
        {
            CaseSensitive,
            HasHeaders
        }
        }
        /// <summary>
        /// Holds the header names together with a lookup table from header name to column index, so
        /// that the name indexer and GetIndex need not scan the names on every call.
        /// </summary>
        private struct HeaderLookup
        {
            /// <summary>
            /// Header names in column order; entry i names column i.
            /// </summary>
            public string[] Names;

            /// <summary>
            /// The number of header names in use, kept beside Names rather than read from the
            /// array's length.
            /// </summary>
            public int Length;

            /// <summary>
            /// Maps a header name to its column index. A Hashtable compares string keys
            /// case-sensitively unless it is given another comparer.
            /// </summary>
            public Hashtable Indexes;
        }
        [StructLayout(LayoutKind.Sequential)]
        protected struct StaticSettings
        {
            /// <summary>
            /// Size in bytes used for file buffers. Because it is a const, its value is copied into
            /// any code that uses it when that code is compiled.
            /// </summary>
            public const int MaxFileBufferSize = 4096;
        }
    }
    #endregion
    #region Delegate Handling and Helper Functions

    public partial class SpreadsheetReader
    {
        public partial class UserSettings
        {
            /// <summary>
            /// Reports which setting changed, with its value before and after. The values are
            /// passed as object, so a bool setting such as HasHeaders arrives boxed.
            /// </summary>
            internal delegate void SettingChangedEventHandler(Setting setting, object previousValue
                                                                               , object newValue);
        }
    }
    #endregion
}
