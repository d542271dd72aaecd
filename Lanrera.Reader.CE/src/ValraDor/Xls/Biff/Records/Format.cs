namespace ValraDor.Xls.Biff.Records
{
	/// <summary>
	/// Class for processing FORMAT record: [http://msdn.microsoft.com/en-us/library/dd921502.aspx]
	/// </summary>
	class Format : Record
	{
		#region [-Instance-]

		/// <summary>
		/// Read as an unsigned 16-bit value, giving a range of 0..65535.
		/// </summary>
		public int FormatIndex;
		/// <summary>
		/// IsDate and IsTime are never set by this constructor and keep their default of false.
		/// </summary>
		public bool IsDate;
		public bool IsTime;

		/// <summary>
		/// Initializes a new instance of the <see cref="Format"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="size">The size.</param>
		/// <param name="globals">Workbook's globals</param>
		public Format(byte[] data, int offset, int size, WorkbookGlobals globals)
		{
			// format index: 16-bit unsigned integer
			// index into the table of format codes
			FormatIndex = GetUInt16(data, offset);

		}

		#endregion
	}
}
