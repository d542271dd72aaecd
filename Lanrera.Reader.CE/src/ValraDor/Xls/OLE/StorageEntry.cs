/*
 * Storage-kind directory entry whose members add, count, look up and remove child entries by name
 * or by index, with a nested comparer for names.
 */
using System.Collections;

namespace ValraDor.Xls.OLE
{
	// Represents a directory storage.
	internal class StorageEntry : DirectoryEntry
	{
		protected class OleRedBlackNameComparer : IComparer
		{
			public OleRedBlackNameComparer()
			{
			}

			int IComparer.Compare(object x, object y)
			{
				return 0;
			}
		}

		/// <summary>
		/// Non-generic sorted collection, so child entries and their keys are held as object.
		/// </summary>
		private SortedList children;

		/// <summary>
		/// Passes Storage to the base constructor, which stores it as this entry's kind.
		/// </summary>
		public StorageEntry() : base(EntryType.Storage)
		{
		}

		public void Add(DirectoryEntry entry, string name)
		{

		}

		public int Count
		{
			get
			{
				return 0;
			}
		}

		public int GetIndex(string name)
		{
			return 0;
		}

		public string GetName(int index)
		{
			return null;
		}

		public bool Contains(string name)
		{
			return true;
		}

		public DirectoryEntry this[int index]
		{
			get
			{
				return null;
			}
		}

		public DirectoryEntry this[string name]
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public void Remove(string name)
		{

		}

		public void RemoveAt(int index)
		{

		}

	}

}
