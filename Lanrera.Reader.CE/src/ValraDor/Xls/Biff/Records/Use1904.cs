using System.Linq;

namespace ValraDor.Xls.Biff.Records
{
	/// <summary>
	/// Specifies the base date for displaying date values.
	/// All dates are stored as count of days past this base date: [http://msdn.microsoft.com/en-us/library/dd905229.aspx]
	/// <para>If from 1900 then 'Day 1' = 1/1/1900.</para>
	/// <para>If from 1904 then 'Day 1' = 1/1/1904.</para>
	/// </summary>
	class Use1904 : Record
	{
		/// <summary>
		/// Holds the base-date setting for this record, as read from the record bytes.
		/// </summary>
		private bool value;


		/// <summary>
		/// Initializes a new instance of the <see cref="Use1904"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="size">The size.</param>
		public Use1904(byte[] data, int offset, int size)
		{
			// The flag is read from the record data; a cleared flag means the 1900 base date.
			value = data[offset] != 0;
		}

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public bool Value
		{
			get
			{
				//typically is true
				return value;
			}
		}
	}
}
