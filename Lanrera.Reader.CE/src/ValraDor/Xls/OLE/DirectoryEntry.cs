/*
 * Abstract base for directory entries, where each subclass passes its kind, stream or storage, to
 * the protected constructor.
 */
using System.IO;

namespace ValraDor.Xls.OLE
{
	// Generic directory entry in the compound file.
	internal abstract class DirectoryEntry
	{
		private EntryType type;

		public enum EntryType : int
		{
			Stream = 0,
			Storage = 1,
		}

		protected DirectoryEntry(EntryType type)
		{
			this.type = type;
		}

		public EntryType Type
		{
			get
			{
				return EntryType.Stream;
			}
		}

	}

}
