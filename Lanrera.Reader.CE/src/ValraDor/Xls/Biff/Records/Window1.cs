using System;
using System.IO;
using Arr = System.Collections.ArrayList;

namespace ValraDor.Xls.Biff.Records
{
    /// <summary>
    /// The Window1 record.
    /// </summary>
    internal class Window1 : Record
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Window1"/> class.
        /// </summary>
        public Window1()
        {
        }

        /// <summary>
        /// Save the record.
        /// </summary>
        /// <param name="output">Output</param>
        public void Save(BinaryWriter output)
        {
        }

        /// <summary>
        /// Represents the options in the Window1 record.
        /// </summary>
        [Flags]
        private enum WindowOptions : ushort
        {
            /// <summary>
            /// Whether the window is hidden.
            /// </summary>
            Hidden = 1,
        }
    }
}
