using System;
using System.IO;
using System.Text;
using ValraDor.Common;

namespace ValraDor.Csv
{
    /// <summary>
    /// How a special character is escaped inside a field: by doubling the text qualifier, or by a
    /// backslash before any character.
    /// </summary>
    public enum EscapeMode
    {
        Doubled,
        Backslash,
    }

    /// <summary>
    /// A forward-only parser of delimited text: fields split by the delimiter, optionally enclosed
    /// in the text qualifier, records ended by the record delimiter or a line break.
    /// </summary>
    public sealed class CsvReader : ReaderBase
    {
        /// <summary>
        /// The limits the safety switch enforces on one record.
        /// </summary>
        public const int MaxColumnCount = 100000;
        public const int MaxFieldSize = 100000;

        private TextReader reader;
        private string[] headers;
        private bool headersRead;

        internal bool HasHeaders = true;
        internal bool TrimWhitespace = true;
        internal char Delimiter = ',';
        internal char RecordDelimiter = '\0';
        internal char TextQualifier = '"';
        internal bool UseTextQualifier = true;
        internal char Comment = '#';
        internal bool UseComments;
        internal EscapeMode EscapeMode = EscapeMode.Doubled;
        internal bool SkipEmptyRecords = true;
        internal bool SafetySwitch = true;

        /// <summary>
        /// Starts reading the given text from its beginning.
        /// </summary>
        public void Open(TextReader input)
        {
            reader = input;
            headers = null;
            headersRead = false;
        }

        /// <summary>
        /// The header row, read once before the first record, where the data has one.
        /// </summary>
        protected internal override string[] GetColumnNames()
        {
            if (!HasHeaders)
                return null;
            if (!headersRead)
            {
                headersRead = true;
                if (ReadRecord())
                {
                    headers = new string[CountRecordFields()];
                    for (int i = 0; i < headers.Length; i++)
                        headers[i] = this[i];
                }
            }
            return headers;
        }

        public override bool ReadRecord()
        {
            while (true)
            {
                ClearRecord();
                if (reader == null || reader.Peek() < 0)
                    return false;
                if (UseComments && reader.Peek() == Comment)
                {
                    reader.ReadLine();
                    continue;
                }
                if (ParseRecord() || !SkipEmptyRecords)
                    return true;
            }
        }

        /// <summary>
        /// Reads one record's fields; false when every field is empty.
        /// </summary>
        private bool ParseRecord()
        {
            var field = new StringBuilder();
            bool inQuotes = false, quoted = false, hasContent = false;
            int c;
            while ((c = reader.Read()) >= 0)
            {
                char ch = (char)c;
                if (inQuotes)
                {
                    if (EscapeMode == EscapeMode.Backslash && ch == '\\' && reader.Peek() >= 0)
                        Append(field, (char)reader.Read());
                    else if (ch == TextQualifier && EscapeMode == EscapeMode.Doubled && reader.Peek() == TextQualifier)
                        Append(field, (char)reader.Read());
                    else if (ch == TextQualifier)
                        inQuotes = false;
                    else
                        Append(field, ch);
                    continue;
                }
                if (RecordDelimiter != '\0' ? ch == RecordDelimiter : ch == '\n' || ch == '\r')
                {
                    if (ch == '\r' && RecordDelimiter == '\0' && reader.Peek() == '\n')
                        reader.Read();
                    break;
                }
                if (ch == Delimiter)
                {
                    hasContent |= EndField(field, quoted);
                    quoted = false;
                }
                else if (UseTextQualifier && ch == TextQualifier && field.ToString().Trim().Length == 0)
                {
                    field.Clear();
                    inQuotes = quoted = true;
                }
                else if (EscapeMode == EscapeMode.Backslash && ch == '\\' && reader.Peek() >= 0)
                    Append(field, (char)reader.Read());
                else
                    Append(field, ch);
            }
            hasContent |= EndField(field, quoted);
            return hasContent;
        }

        private void Append(StringBuilder field, char ch)
        {
            if (SafetySwitch && field.Length >= MaxFieldSize)
                throw new ValraDorException("A field is longer than " + MaxFieldSize + " characters.");
            field.Append(ch);
        }

        /// <summary>
        /// Adds the field, trimmed unless it was enclosed; true when it is not empty.
        /// </summary>
        private bool EndField(StringBuilder field, bool quoted)
        {
            if (SafetySwitch && CountRecordFields() >= MaxColumnCount)
                throw new ValraDorException("A record has more than " + MaxColumnCount + " columns.");
            string value = quoted || !TrimWhitespace ? field.ToString() : field.ToString().Trim();
            AddField(value);
            field.Clear();
            return value.Length > 0 || quoted;
        }

        protected override void Dispose(bool disposing)
        {
            if (reader != null)
                reader.Dispose();
            reader = null;
        }
    }
}
