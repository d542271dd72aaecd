using System;

namespace ValraDor
{
    /// <summary>
    /// Where a value sits within its fixed-width column; Left is the default.
    /// </summary>
    public enum TextAlignment
    {
        Left,
        Right,
        Center,
    }

    /// <summary>
    /// An error met while reading or writing data.
    /// </summary>
    public class ValraDorException : Exception
    {
        public ValraDorException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A column layout that cannot be read.
    /// </summary>
    public class DataSchemaException : ValraDorException
    {
        public DataSchemaException(string message) : base(message)
        {
        }
    }
}
