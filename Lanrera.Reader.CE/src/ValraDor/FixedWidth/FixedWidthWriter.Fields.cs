using System;
using System.Globalization;

namespace ValraDor.FixedWidth
{
    public sealed partial class FixedWidthWriter
    {
        /// <summary>
        /// The number of fields written to the current record.
        /// </summary>
        private int fieldCount;

        /// <summary>
        /// The characters written to the current record so far.
        /// </summary>
        private int BufferedCharacterCount { get; set; }

        /// <summary>
        /// Writes the value into the next column: padded to the column's width on the side its
        /// alignment leaves open (with its padding character, else a space), or cut to the width.
        /// A field past the last column is written as it is.
        /// </summary>
        public void WriteField(string content)
        {
            CheckDisposed();
            content = content ?? "";
            if (columns != null && fieldCount < columns.Count)
                content = Fit(content, columns[fieldCount]);
            this.streamWriter.Write(content);
            BufferedCharacterCount += content.Length;
            fieldCount++;
        }

        /// <summary>
        /// Writes a value as text in the invariant culture; null and DBNull as empty.
        /// </summary>
        public void WriteField(object content, bool isText, bool isQuoted)
        {
            WriteField(content == null || content is DBNull ? "" : Convert.ToString(content, CultureInfo.InvariantCulture));
        }

        private static string Fit(string content, Column column)
        {
            char padding = column.paddingChar == '\0' ? ' ' : column.paddingChar;
            if (content.Length >= column.width)
                return column.alignment == TextAlignment.Right ? content.Substring(content.Length - column.width) : content.Substring(0, column.width);
            int gap = column.width - content.Length;
            switch (column.alignment)
            {
                case TextAlignment.Right:
                    return new string(padding, gap) + content;
                case TextAlignment.Center:
                    return new string(padding, gap / 2) + content + new string(padding, gap - gap / 2);
                default:
                    return content + new string(padding, gap);
            }
        }

        /// <summary>
        /// Fills the columns a short record left unwritten with padding.
        /// </summary>
        private void AdjustStreamSize()
        {
            for (int i = fieldCount; columns != null && i < columns.Count; i++)
                WriteField("");
        }
    }
}
