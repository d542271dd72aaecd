/*
 * Holds workbook-wide state as public fields that callers set and read directly, with defaults of
 * BIFF8, Use1904 off, code page 1252 and empty sheet, XF and format tables.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections;

using ValraDor.Xls.Biff.Records;

namespace ValraDor.Xls.Biff
{
	/// <summary>
	/// 9.2 Workbook Globals Substream
	/// </summary>
	internal class WorkbookGlobals
	{
		public enum BiffVersion{Biff5, Biff7, Biff8}
		
        public BiffVersion Version = BiffVersion.Biff8;
        public int Size = 0;				
		public ArrayList Sheets	= new ArrayList();
		public SST SST = null;
		public bool Use1904 = false;
		/// <summary>
		/// Encoding and CodePage are separate fields that both start at 1252, so setting one leaves
		/// the other as it was.
		/// </summary>
		public Encoding Encoding = Encoding.GetEncoding(1252);
		public int CodePage = 1252;
		public ArrayList XF = new ArrayList();
		public Hashtable Formats = new Hashtable();
        
        public WorkbookGlobals()
        { 
        }
		
        public WorkbookGlobals(byte[] data)
        {           
			if (data.Length == 0)
				return;
		}

		public void Save(Stream output)
		{
		}
	}
}
