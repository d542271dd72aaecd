/*
 * Describes fixed-width columns and turns them into a FixedWidthReader over string data.
 * OpenReader copies each column's width, alignment, padding, trimming and minimum length, in index
 * order, onto a new reader column under the same name. The Column setters reject a '\0' padding
 * character, a minimum length below -1, and centred alignment combined with padding trimming.
 */
namespace ValraDor.FixedWidth;

using System.IO;
using ValraDor.Common;
using ValraDor.Properties;

public sealed class FixedWidthDataReader : DataReaderBase
{
    /// <summary>
    /// Hides the base property with a typed view; the getter casts whatever the base holds, so a
    /// collection of another type throws InvalidCastException here.
    /// </summary>
    public new ColumnCollection Columns
    {
        get
        {
            return (ColumnCollection)base.Columns;
        }
        set
        {
            base.Columns = value;
        }
    }

    /// <summary>
    /// A fixed-width reader over the data, laid out by these columns; an unset padding character
    /// reads as a space.
    /// </summary>
    protected override ReaderBase OpenReader(string data)
    {
        // Null data is read as an empty string rather than passed on as null.
        FixedWidthReader reader = new FixedWidthReader(new StringReader(data ?? ""));
        for (int i = 0; i < Columns.Count; i++)
        {
            Column column = Columns[i];
            // A '\0' padding can only come from the Add overloads, which set fields directly,
            // since the PaddingChar setter rejects it; here it becomes a space.
            reader.Columns.Add(new FixedWidthReader.Column(column.width)
            {
                Alignment = column.alignment,
                PaddingChar = column.paddingChar == '\0' ? ' ' : column.paddingChar,
                TrimPadding = column.trimPadding,
                MinLength = column.minLength
            }, column.ColumnName);
        }
        return reader;
    }

    public sealed class Column : DataReaderColumn
    {
        // Fields
        internal TextAlignment alignment;
        internal char paddingChar;
        internal bool trimPadding;
        internal int width;
        internal int minLength;

        public TextAlignment Alignment
        {
            get
            {
                return this.alignment;
            }
            set
            {
                this.alignment = value;
                // Centred alignment and padding trimming are refused together, whichever property
                // is set second.
                if ((value == TextAlignment.Center) && this.TrimPadding)
                {
                    throw new DataSchemaException(Resources.InvalidCenteredTrimmedFixedWidthAlignment);
                }
            }
        }

        public char PaddingChar
        {
            get
            {
                return this.paddingChar;
            }
            set
            {
                // '\0' is left to mean unset, which OpenReader reads as a space.
                if (value == '\0')
                {
                    throw new DataSchemaException(Resources.InvalidNullColumnFixedWidthPaddingCharacter);
                }
                this.paddingChar = value;
            }
        }

        public bool TrimPadding
        {
            get
            {
                return this.trimPadding;
            }
            set
            {
                if (value && (this.Alignment == TextAlignment.Center))
                {
                    throw new DataSchemaException(Resources.InvalidCenteredTrimmedFixedWidthAlignment);
                }
                this.trimPadding = value;
            }
        }

        public int MinLength
        {
            get
            {
                return this.minLength;
            }
            set
            {
                // -1, 0 and above are accepted; for example -2 throws.
                if (value < -1)
                {
                    throw new DataSchemaException(Resources.InvalidNegativeFixedWidthMinimumLength);
                }
                this.minLength = value;
            }
        }
    }

    public sealed class ColumnCollection : DataReaderColumnCollection
    {
        public void Add(string dataType, int width)
        {
            // Fields are set directly, bypassing the property checks, so padding stays '\0',
            // alignment at its default, trimming off and minimum length 0.
            DataReaderColumn reader = new Column
            {
                dataType = dataType,
                columnName = null,
                width = width
            };
            this.Add(reader);
        }

        /// <summary>
        /// Like the two-argument Add, but the name is kept and passed on by OpenReader.
        /// </summary>
        public void Add(string dataType, int width, string columnName)
        {
            DataReaderColumn reader = new Column
            {
                dataType = dataType,
                columnName = columnName,
                width = width
            };
            this.Add(reader);
        }

        public FixedWidthDataReader.Column this[int columnIndex]
        {
            get
            {
                // Entries are cast back to Column, so any other DataReaderColumn kind in the
                // collection throws InvalidCastException on read.
                return (FixedWidthDataReader.Column)base[columnIndex];
            }
            set
            {
                base[columnIndex] = value;
            }
        }

        public FixedWidthDataReader.Column this[string columnName]
        {
            get
            {
                return (FixedWidthDataReader.Column)base[columnName];
            }
            set
            {
                base[columnName] = value;
            }
        }

        // Methods
        public ColumnCollection()
        {
        }
    }
}
