using System;
using System.Text;

namespace ValraDor.Xls.Biff.Records
{
	/// <summary>
	/// Class for processing STRING record: [http://msdn.microsoft.com/en-us/library/dd949255.aspx]
	/// </summary>
	class String : Record
	{
		public string Value;


		/// <summary>
		/// Initializes a new instance of the <see cref="String"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="size">The size.</param>
		/// <param name="globals">Workbook's globals</param>
		public String(byte[] data, int offset, int size, WorkbookGlobals globals)
		{
			//length: 16-bit integer
			int length = BitConverter.ToInt16(data, offset);

			// An empty string leaves Value null rather than an empty string, so callers must
			// handle null.
			if (length == 0)
			{
				return;
			}

			//high byte flag: characters are stored as UTF-16 when set
			bool isUnicode = (data[offset + 2] & 0x01) != 0;
			// Single-byte text is decoded with the workbook's code page, so that code page must be
			// set before this record is parsed.
			Encoding encoding = isUnicode ? Encoding.Unicode : Encoding.GetEncoding(globals.CodePage);

			// Byte count doubles for UTF-16: a length of 5 reads 10 bytes. Text starts at offset +
			// 3, past the 2-byte length and the 1-byte flag.
			Value = encoding.GetString(data, offset + 3, isUnicode ? length * 2 : length);
		}
	}
}
