using System;

namespace ValraDor.Xls.Biff.Records
{
	/// <summary>
	/// Class for processing NAME record: [http://msdn.microsoft.com/en-us/library/dd922572.aspx]
	/// </summary>
	internal class Name : Record
	{
        
		/// <summary>
		/// Initializes a new instance of the <see cref="Name"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="size">The size.</param>
		/// <param name="globals">Workbook's globals</param>
		public Name(byte[] data, int offset, int size, WorkbookGlobals globals)
		{
			

		}

		/// <summary>
		/// https://msdn.microsoft.com/en-us/library/dd920583(v=office.12).aspx
		/// </summary>
		[Flags]
		enum NameFlags : ushort
		{
			/// <summary>
			/// If set, it indicates that this defined name is hidden.
			/// </summary>
			Hidden = 0x0001
		}
	}
}
