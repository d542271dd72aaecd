using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using ValraDor.Common;

namespace ValraDor.Xls
{
    /// <summary>
    ///	Provides functionality for reading from a MS Excel document.
    /// </summary>
    [LicenseProvider(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
    public sealed partial class XlsReader : SpreadsheetReader
    {
        /// <summary>
        ///	Initializes a new instance of the <see cref="XlsReader"/> class
        ///	with the file specified at the path <paramref name="fileName"/>.
        /// </summary>
        /// <param name="fileName">
        ///	The name (and path) of the file to read from.
        /// </param>
        public XlsReader(string fileName)
            : base(fileName)
        {}

        /// <summary>
        ///	Initializes a new instance of the <see cref="XlsReader"/> class
        ///	with the specified input stream.
        /// </summary>
        /// <param name="inputStream">
        ///	The input stream to read from.
        /// </param>
        public XlsReader(Stream inputStream)
            : base(inputStream)
        {}
    }
}
