/*
 * Worksheet exposes a public two-dimensional string array, Cells, and reports Size from a private
 * length. Its constructor takes raw bytes, an offset, a BoundSheet and WorkbookGlobals but, as
 * written, assigns nothing.
 */
using System;
using System.Data.OleDb;
using ValraDor.Xls.Biff.Records;
using ValraDor.Xls.Biff.Cells;
using System.Reflection;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.IO.Compression;

namespace ValraDor.Xls.Biff
{
    [Obfuscation]
    internal class Worksheet
    {
        private int m_length;
        public string[,] Cells;

        public Worksheet(Byte[] data, int offset, BoundSheet sheet, WorkbookGlobals globals)
        {
        }

        private void IncreaseBounds(int row, int col)
        {
        }

        /// <summary>
        /// Nothing in this class assigns the private m_length, so Size always returns 0.
        /// </summary>
        public int Size
        {
            get
            {
                return m_length;
            }
        }
    }
}
