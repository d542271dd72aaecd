namespace ValraDor.Xls.OLE
{
	// Represents a stream entry in the compound file directory.
	internal class StreamEntry : DirectoryEntry
	{
		/// <summary>
		/// Raw bytes of the stream this entry holds.
		/// </summary>
		private byte[] data;

		public StreamEntry() : base(EntryType.Stream)
		{
		}

		public byte[] Data
		{
			get
			{
				return null;
			}
		}

	}

}
