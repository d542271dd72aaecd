/*
 * Runs one set of assertions against the xls and xlsx readers over matching sample workbooks,
 * first through the text-only SpreadsheetReader and then through the typed SpreadsheetDataReader.
 * The readers keep a cursor on a current sheet and record: reading advances it, and Reset or
 * switching CurrentSheet starts it over. Typed readers convert fields to the types declared in
 * Columns, or build columns from the sheet when none are declared.
 */
using System;
using System.Data;
using System.IO;
using ValraDor.Common;
using ValraDor.Xls;
using ValraDor.Xlsx;
using Xunit;

namespace Lanrera.Tests
{
    /// <summary>
    /// Both sample workbooks (tests/data, made by make_workbooks.py) hold the same two sheets.
    /// </summary>
    public class ValraDorSpreadsheetTests
    {
        private static string Sample(string extension)
        {
            // Samples are resolved in the test output directory, so the workbooks must be copied
            // there.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample." + extension);
        }

        private static void ReadsTheSample(SpreadsheetReader reader)
        {
            Assert.Equal(2, reader.SheetCount);
            Assert.Equal(new[] { "Words", "Notes" }, reader.SheetNames);
            // Sheet and column lookups by name ignore case, and an unknown sheet gives -1.
            Assert.Equal(1, reader.GetSheetIndex("notes"));
            Assert.Equal(-1, reader.GetSheetIndex("Missing"));
            Assert.Equal(new[] { "Word", "Count", "Score", "Seen", "Known" }, reader.Headers);
            Assert.Equal(2, reader.GetIndex("score"));
            // RecordCount leaves out the header row.
            Assert.Equal(2, reader.RecordCount);
            Assert.Equal(5, reader.ColumnCount);

            Assert.True(reader.ReadRecord());
            Assert.Equal("中国", reader["Word"]);
            // This reader returns every cell as text, so numbers and booleans come back as
            // strings.
            Assert.Equal("42", reader["Count"]);
            Assert.Equal("3.5", reader["Score"]);
            Assert.Equal(new DateTime(2024, 3, 1), DateTime.Parse(reader["Seen"]));
            Assert.Equal("True", reader["Known"]);
            Assert.True(reader.ReadRecord());
            Assert.Equal("日本", reader[0]);
            Assert.False(reader.ReadRecord());
            // The two-index form reads by record and column regardless of the cursor, which is
            // already past the end here: record 1, column 2 gives 0.25.
            Assert.Equal("0.25", reader[1, 2]);

            reader.Reset();
            Assert.True(reader.ReadRecord());
            // After Reset the first ReadRecord is record 0 again.
            Assert.Equal(0UL, reader.CurrentRecord);
            Assert.Equal(2, reader.Table.Rows.Count);

            // Switching sheets loads that sheet's headers; index 2 is out of range with two
            // sheets.
            reader.CurrentSheet = 1;
            Assert.Equal("Note", reader.GetHeader(0));
            Assert.True(reader.ReadRecord());
            Assert.Equal("第一", reader["Note"]);
            Assert.Throws<ArgumentOutOfRangeException>(() => reader.CurrentSheet = 2);

            // Changing HasHeaders restarts the cursor: one record was already read, yet the next
            // ReadRecord returns the header text Note as data.
            reader.Settings.HasHeaders = false;
            Assert.Equal(2, reader.RecordCount);
            Assert.True(reader.ReadRecord());
            Assert.Equal("Note", reader[0]);
        }

        [Fact]
        public void XlsReaderReadsSheetsHeadersAndRecords()
        {
            ReadsTheSample(new XlsReader(Sample("xls")));
            using (var stream = File.OpenRead(Sample("xls")))
                Assert.Equal(2, new XlsReader(stream).SheetCount);
            Assert.Throws<FileNotFoundException>(() => new XlsReader(Sample("missing")));
        }

        [Fact]
        public void XlsxReaderReadsSheetsHeadersAndRecords()
        {
            ReadsTheSample(new XlsxReader(Sample("xlsx")));
            using (var stream = File.OpenRead(Sample("xlsx")))
                Assert.Equal(2, new XlsxReader(stream).SheetCount);
        }

        private static void ReadsTypedValues(SpreadsheetDataReader reader)
        {
            Assert.Equal(2, reader.SheetCount);
            Assert.Equal(new[] { "Words", "Notes" }, reader.SheetNames);
            Assert.Equal(1, reader.GetSheetIndex("NOTES"));
            Assert.True(reader.Settings.HasHeaders);
            // Columns are declared by .NET type name and matched to headers by name; Note has no
            // match on Words, so there it is DBNull.
            reader.Columns.Add("System.String", "Word");
            reader.Columns.Add("System.Int32", "Count");
            reader.Columns.Add("System.Double", "Score");
            reader.Columns.Add("System.DateTime", "Seen");
            reader.Columns.Add("System.Boolean", "Known");
            reader.Columns.Add("System.String", "Note");

            Assert.True(reader.Read());
            Assert.Equal("中国", reader["Word"]);
            // Count comes back as an Int32, where SpreadsheetReader gave the string 42.
            Assert.Equal(42, reader["Count"]);
            Assert.Equal(3.5, reader.GetDouble(2));
            Assert.Equal(new DateTime(2024, 3, 1), reader.GetDateTime(3));
            Assert.True(reader.GetBoolean(4));
            Assert.True(reader.IsDBNull(5));
            Assert.True(reader.Read());
            Assert.False(reader.GetBoolean(4));
            Assert.False(reader.Read());

            reader.CurrentSheet = 1;
            Assert.True(reader.Read());
            Assert.Equal("第一", reader["Note"]);
            // Word has no match on Notes, so position 0 is DBNull.
            Assert.True(reader.IsDBNull(0));
        }

        [Fact]
        public void XlsDataReaderTypesTheColumnsOfEachSheet()
        {
            ReadsTypedValues(new XlsDataReader(Sample("xls")));

            // A numbered column is read from the first sheet, so on another it has no value.
            var numbered = new XlsDataReader(Sample("xls"));
            numbered.Columns.Add("System.String");
            Assert.True(numbered.Read());
            Assert.Equal("中国", numbered.GetString(0));
            numbered.CurrentSheet = 1;
            Assert.True(numbered.Read());
            Assert.True(numbered.IsDBNull(0));
            // For a missing value GetString returns null while the indexer returns DBNull.Value.
            Assert.Null(numbered.GetString(0));
            Assert.Equal(DBNull.Value, numbered[0]);
        }

        [Fact]
        public void SpreadsheetDataReaderWithoutHeadersReadsTheHeaderRowFirst()
        {
            foreach (SpreadsheetDataReader reader in new SpreadsheetDataReader[] {
                new XlsDataReader(Sample("xls")), new XlsxDataReader(Sample("xlsx")) })
            {
                // Both formats must give the header row as the first record when HasHeaders is
                // off, with unnamed columns read by position.
                reader.Settings.HasHeaders = false;
                reader.Columns.Add("System.String");
                reader.Columns.Add("System.String");
                Assert.True(reader.Read());
                Assert.Equal("Word", reader.GetString(0));
                Assert.Equal("Count", reader.GetString(1));
                Assert.True(reader.Read());
                Assert.Equal("中国", reader.GetString(0));
                Assert.Equal("42", reader.GetString(1));
            }
        }

        [Fact]
        public void XlsxDataReaderTypesTheColumnsOfEachSheet()
        {
            ReadsTypedValues(new XlsxDataReader(Sample("xlsx")));
            var fromHeaders = new XlsxDataReader(File.OpenRead(Sample("xlsx")));
            Assert.True(fromHeaders.Read());
            // With no columns declared the reader builds them itself, 7 here, and Count stays the
            // string 42.
            Assert.Equal(7, fromHeaders.FieldCount);
            Assert.Equal("42", fromHeaders["Count"]);

            var loaded = new XlsxDataReader(Sample("xlsx"));
            // CreateColumns runs before DataTable.Load reads the reader's schema; the loaded table
            // then holds 7 columns and 2 rows, with Note DBNull for the Words sheet.
            loaded.CreateColumns();
            var table = new DataTable();
            table.Load(loaded);
            Assert.Equal(7, table.Columns.Count);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("日本", table.Rows[1]["Word"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["Note"]);
        }
    }
}
