using System.IO;

namespace ValraDor.Xls.Biff.Records
{
	/// <summary>
	/// Class for processing WINDOW2 record: [http://msdn.microsoft.com/en-us/library/dd952190.aspx]
	/// <para>WINDOW2 record stores frozen pane index for WindowView</para>
	/// </summary>
	class Window2 : Record
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Window2"/> class.
		/// </summary>
		public Window2()
		{
			
		}

		/// <summary>
		/// Saves the specified output.
		/// </summary>
		/// <param name="output">The output.</param>
		public void Save(BinaryWriter output)
		{
		}
	}
}
