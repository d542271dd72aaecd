/*
 * Exercises the ValraDor text readers and writers with xUnit facts: fixed-width reading and
 * writing, a typed fixed-width data reader, CSV parsing, and XPath-driven XML reading. The
 * fixed-width reader facts share the Layout sample and the Reader helper, which adds the same
 * three columns to whichever reader it is given before any record is read. Each fact builds its
 * own readers and writers, so no state passes between facts. The temporary file in the first fact
 * is deleted in a finally block even when an assertion fails.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using ValraDor;
using ValraDor.Csv;
using ValraDor.FixedWidth;
using ValraDor.Xml;
using Xunit;

namespace Lanrera.Tests
{
    public class ValraDorTextTests
    {
        /// <summary>
        /// Two records for a 3-4-3 column layout; the first line is nine characters, one short of
        /// the ten the columns span, so its count column holds only "42".
        /// </summary>
        private const string Layout = "001中国  42\n002日本    7\n";

        /// <summary>
        /// Adds code (3), name (4) and count (3) and returns the same reader, so every construction
        /// path in the first fact is checked against one layout.
        /// </summary>
        private static FixedWidthReader Reader(FixedWidthReader reader)
        {
            reader.Columns.Add(3, "code");
            reader.Columns.Add(4, "name");
            // Right alignment with a space pad and MinLength 3 is why the short count comes back
            // as " 42" rather than "42".
            reader.Columns.Add(new FixedWidthReader.Column(3) { Alignment = TextAlignment.Right, PaddingChar = ' ', MinLength = 3 }, "count");
            return reader;
        }

        [Fact]
        public void FixedWidthReaderCutsLinesIntoColumns()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, Layout, Encoding.UTF8);
            try
            {
                var fromFile = Reader(new FixedWidthReader(path));
                Assert.True(fromFile.ReadRecord());
                // The name field is 中国 followed by two spaces; the test expects it back without
                // them, with 中国 taking two of the four characters.
                Assert.Equal("中国", fromFile["name"]);
                Assert.Equal(" 42", fromFile[2]);
                fromFile.Dispose();

                var fromStream = Reader(new FixedWidthReader(new MemoryStream(Encoding.UTF8.GetBytes(Layout)), Encoding.UTF8));
                // SkipRecord passes over the first record without exposing its fields, so the next
                // ReadRecord lands on 002.
                Assert.True(fromStream.SkipRecord());
                Assert.True(fromStream.ReadRecord());
                Assert.Equal("002", fromStream["code"]);
                Assert.Equal("  7", fromStream["count"]);
                // Past the last record ReadRecord returns false rather than throwing.
                Assert.False(fromStream.ReadRecord());

                var parsed = Reader(FixedWidthReader.Parse("header line\n" + Layout));
                // Set before the first read so RawRecord holds the unsplit line of the record just
                // read.
                parsed.Settings.CaptureRawRecord = true;
                // SkipLine drops the header text, which does not fit the layout, without treating
                // it as a record.
                Assert.True(parsed.SkipLine());
                Assert.True(parsed.ReadRecord());
                Assert.Equal("001中国  42", parsed.RawRecord);
                // ReadToEnd collects only the records after the current one, so its first row is
                // 日本, and takes the DataTable column names from the column collection.
                DataTable rest = parsed.ReadToEnd();
                Assert.Equal(new[] { "code", "name", "count" }, new[] { rest.Columns[0].ColumnName, rest.Columns[1].ColumnName, rest.Columns[2].ColumnName });
                Assert.Equal("日本", rest.Rows[0]["name"]);

                var fromEncoding = Reader(new FixedWidthReader(path, Encoding.UTF8));
                Assert.Equal(2, fromEncoding.ReadToEnd().Rows.Count);

                var limited = Reader(new FixedWidthReader(path, Encoding.UTF8));
                // ReadToEnd(1) stops after one row; the next ReadToEnd resumes at the second
                // record.
                Assert.Equal(1, limited.ReadToEnd(1).Rows.Count);
                Assert.Equal("日本", limited.ReadToEnd().Rows[0]["name"]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FixedWidthWriterPadsCutsAndFillsRecords()
        {
            var output = new StringWriter();
            var writer = new FixedWidthWriter(output);
            writer.Columns = new FixedWidthWriter.ColumnCollection();
            writer.Columns.Add(3, "code");
            writer.Columns.Add(new FixedWidthWriter.Column(4) { Alignment = TextAlignment.Right, PaddingChar = '0' }, "count");
            writer.Settings.UseRecordDelimiter = true;
            writer.Settings.RecordDelimiter = '\n';

            // abcdef is cut to three characters and 42 is right-aligned in four with zero padding,
            // giving abc0042.
            writer.WriteRecord(new[] { "abcdef", "42" });
            // With fewer values than columns, the missing count is filled entirely with its
            // padding char, giving "x  0000".
            writer.WriteRecord(new[] { "x" });
            // Write passes text straight through with no column layout, which is why "# end"
            // appears unpadded.
            writer.Write("# end\n");
            var table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("n", typeof(double));
            table.Rows.Add(7, 1.5);
            // WriteAll first writes the table's column names as a record, padded like data, then
            // each row with its values turned into text.
            writer.WriteAll(table);
            Assert.Equal("abc0042\nx  0000\n# end\nid 000n\n7  01.5\n", output.ToString());

            // A NUL record delimiter is rejected when a record is ended, not when the setting is
            // assigned.
            writer.Settings.RecordDelimiter = '\0';
            Assert.Throws<ValraDorException>(() => writer.EndRecord());
            ((IDisposable)writer).Dispose();
            Assert.Throws<ObjectDisposedException>(() => writer.Write("late"));
        }

        [Fact]
        public void FixedWidthDataReaderTypesFieldsAndChecksItsLayout()
        {
            // Columns take a type name, a width and an optional name; the second column stays
            // unnamed.
            var reader = new FixedWidthDataReader { Columns = new FixedWidthDataReader.ColumnCollection() };
            reader.Columns.Add("string", 3, "code");
            reader.Columns.Add("string", 4);
            reader.Columns.Add("int", 3, "count");
            reader.AssignData(Layout);
            Assert.True(reader.Read());
            Assert.Equal("001", reader["code"]);
            // Fields come back typed: count is the int 42, not padded text.
            Assert.Equal(42, reader.GetInt32(reader.GetOrdinal("count")));
            Assert.True(reader.Read());
            Assert.Equal(7, reader["count"]);
            Assert.False(reader.Read());

            var column = reader.Columns[0];
            column.Alignment = TextAlignment.Center;
            // Center alignment and TrimPadding exclude each other whichever is set first; a NUL
            // pad and MinLength below -1 are refused, while -1 is accepted.
            Assert.Throws<DataSchemaException>(() => column.TrimPadding = true);
            Assert.Throws<DataSchemaException>(() => column.PaddingChar = '\0');
            Assert.Throws<DataSchemaException>(() => column.MinLength = -2);
            column.MinLength = -1;
            column.Alignment = TextAlignment.Left;
            column.TrimPadding = true;
            Assert.Throws<DataSchemaException>(() => column.Alignment = TextAlignment.Center);
        }

        [Fact]
        public void CsvDataReaderParsesHeadersQualifiersAndEscapes()
        {
            // Parse reads the header and already positions the reader on the first data record, so
            // fields are read before any call to Read.
            var reader = CsvDataReader.Parse("name,city,note\n\"Li, Wei\",  北京 ,\"say \"\"hi\"\"\"\n\n# not a comment yet\nZhang,上海\n");
            Assert.Equal(3, reader.FieldCount);
            Assert.Equal("name", reader.GetName(0));
            Assert.Equal("Li, Wei", reader["name"]);
            // Unqualified spaces around 北京 are trimmed, and name lookup ignores case.
            Assert.Equal("北京", reader["city"]);
            Assert.Equal("北京", reader["CITY"]);
            Assert.Equal("say \"hi\"", reader[2]);

            // The blank line is skipped, and with comments off by default the # line is an
            // ordinary one-field record.
            Assert.True(reader.Read());
            Assert.Equal("# not a comment yet", reader[0]);
            Assert.True(reader.Read());
            Assert.Equal("Zhang", reader[0]);
            // Zhang,上海 has only two fields, so the missing note reads as DBNull.
            Assert.True(reader.IsDBNull(2));
            Assert.Equal(DBNull.Value, reader["note"]);
            Assert.Throws<IndexOutOfRangeException>(() => reader[7]);
            Assert.Throws<IndexOutOfRangeException>(() => reader["missing"]);
            Assert.False(reader.Read());

            // A blank header name leaves its column unnamed; a repeated one names its first column.
            var headers = new CsvDataReader();
            headers.AssignData("a,,b,a,\n1,2,3,4,5\n");
            // Called before loading so the table gets all five header columns.
            headers.CreateColumns();
            var table = new DataTable();
            table.Load(headers);
            Assert.Equal(5, table.Columns.Count);
            Assert.Equal(new object[] { "1", "2", "3", "4", "5" }, table.Rows[0].ItemArray);
            Assert.Equal(0, headers.GetOrdinal("a"));
            Assert.Equal(2, headers.GetOrdinal("b"));

            var typed = new CsvDataReader();
            // Declaring a as int before AssignData makes its field come back as the integer 1.
            typed.Columns.Add("int", "a");
            typed.AssignData("a,b\n1,2\n");
            Assert.True(typed.Read());
            Assert.Equal(1, typed["a"]);
        }

        [Fact]
        public void CsvSettingsApplyFromTheNextRead()
        {
            // Parse has already read the header and the 1,2 record under default settings; the
            // changes below affect only later reads.
            var reader = CsvDataReader.Parse("a,b\n1,2\n# skipped\n3;x\\;y\n\n\n'5;6';7\n");
            reader.Settings.UseComments = true;
            reader.Settings.Delimiter = ';';
            reader.Settings.EscapeMode = EscapeMode.Backslash;
            reader.Settings.TextQualifier = '\'';
            // With comments on, "# skipped" is passed over, and ; with backslash escaping splits
            // 3;x\;y into 3 and x;y.
            Assert.True(reader.Read());
            Assert.Equal(new object[] { "3", "x;y" }, new[] { reader[0], reader[1] });
            // With empty records kept, the first blank line becomes a record whose first field is
            // DBNull; re-enabling skipping passes the second one.
            reader.Settings.SkipEmptyRecords = false;
            Assert.True(reader.Read());
            Assert.True(reader.IsDBNull(0));
            reader.Settings.SkipEmptyRecords = true;
            Assert.True(reader.Read());
            // The single quote now qualifies, so the ; inside '5;6' stays in the field.
            Assert.Equal("5;6", reader[0]);

            // SafetySwitch is on by default, so a field one character over MaxFieldSize makes
            // Parse throw while reading its first record.
            Assert.Throws<ValraDorException>(() => CsvDataReader.Parse("a\n" + new string('x', CsvReader.MaxFieldSize + 1) + "\n"));
            var unguarded = new CsvDataReader();
            unguarded.Settings.SafetySwitch = false;
            unguarded.AssignData("a\n" + new string('x', CsvReader.MaxFieldSize + 1) + "\n");
            Assert.True(unguarded.Read());
            Assert.Equal(CsvReader.MaxFieldSize + 1, unguarded.GetString(0).Length);
        }

        [Fact]
        public void XmlDataReaderReadsColumnsByXPath()
        {
            const string data = "<root xmlns:p=\"urn:price\"><item id=\"1\"><name> 中国 </name><p:cost>2.5</p:cost></item><item id=\"2\"><name>日本</name></item></root>";
            // The second argument selects each record node; column paths such as @id and name are
            // read from that node.
            var reader = XmlDataReader.Parse(data, "/root/item");
            // The p prefix must be registered for the p:cost column path to resolve.
            reader.AddNamespace("p", "urn:price");
            reader.Columns.Add("int", "@id", "id");
            reader.Columns.Add("string", "name");
            reader.Columns.Add("double", "p:cost", "cost");
            reader.Settings.TrimWhitespace = true;

            Assert.True(reader.Read());
            Assert.Equal(1, reader["id"]);
            Assert.Equal("中国", reader["name"]);
            Assert.Equal(2.5, reader["cost"]);
            Assert.True(reader.Read());
            // The second item has no cost element, so that column reads as DBNull.
            Assert.True(reader.IsDBNull(reader.GetOrdinal("cost")));
            Assert.False(reader.Read());

            // The test expects a record even though /nothing matches no node, with the column path
            // v finding x.
            var whole = XmlDataReader.Parse("<data><v>x</v></data>", "/nothing");
            whole.Columns.Add("string", "v");
            Assert.True(whole.Read());
            Assert.Equal("x", whole["v"]);
            // Malformed XML surfaces as XmlException from Parse itself.
            Assert.Throws<System.Xml.XmlException>(() => XmlDataReader.Parse("<broken>", "/a"));
        }
    }
}
