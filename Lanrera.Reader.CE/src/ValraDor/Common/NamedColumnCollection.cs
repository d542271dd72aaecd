using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace ValraDor.Common
{
	/// <summary>
	/// A DataReader's column collection.
	/// </summary>
	[LicenseProvider(typeof(ValraDorLicenseProvider))]
	public abstract class NamedColumnCollection : ICollection
	{
		/// <summary>
		/// Columns are stored here in insertion order, and that position is the ordinal that
		/// GetIndex returns.
		/// </summary>
		private ArrayList columnList = new ArrayList();
		/// <summary>
		/// Maps a column name to its ordinal. Only named columns get an entry, so this map can hold
		/// fewer entries than columnList.
		/// </summary>
		private Dictionary<string, int> columnnLookupList = new Dictionary<string, int>();
		private bool caseSensitive;

		/// <summary>
		/// The columns in order, for derived collections.
		/// </summary>
		protected ArrayList InnerList { get { return this.columnList; } }

		protected IList List { get { return this.columnList; } }

		/// <summary>
		/// The name-to-ordinal map: the same map as the lookup list.
		/// </summary>
		protected Dictionary<string, int> nameMap { get { return this.columnnLookupList; } }

		public int IndexOf(String columnName)
		{
			return GetIndex(columnName);
		}

		public int IndexOfName(String columnName)
		{
			return GetIndex(columnName);
		}

		/// <summary>
		/// Names the column at the ordinal; a null or empty name leaves it unnamed.
		/// </summary>
		protected void SetColumnName(int columnIndex, String columnName)
		{
			if (!String.IsNullOrEmpty(columnName))
				this.columnnLookupList[columnName] = columnIndex;
		}

		/// <summary>
		/// Gets a value indicating whether to indicate if a dataset is case-sensitive or not.
		/// </summary>
		public bool CaseSensitive
		{
			get
			{
				return this.caseSensitive;
			}
			set
			{
				this.caseSensitive = value;
			}
		}

		/// <summary>
		/// Returns an array of column names.
		/// </summary>
		public String[] Names
		{
			get
			{
				// Dictionary key order is not insertion order, so these names need not line up with
				// column ordinals.
				String[] names = new String[this.columnnLookupList.Count];
				this.columnnLookupList.Keys.CopyTo(names, 0);
				return names;
			}
		}

		/// <summary>
		/// Returns the number of columns.
		/// </summary>
		public int Count
		{
			get
			{
				return this.columnList.Count;
			}
		}

		bool ICollection.IsSynchronized
		{
			get
			{
				return true;
			}
		}

		void ICollection.CopyTo(Array array, int index)
		{
			foreach (Object column in this.columnList)
			{
				array.SetValue(column, index);
				index++;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			foreach (Object column in this.columnList)
			{
				yield return column;
			}
		}

		object ICollection.SyncRoot
		{
			get
			{
				return this.columnList.SyncRoot;
			}
		}

		/// <summary>
		/// Returns the ordinal for a given column or -1 if the column could not be found.
		/// </summary>
		public int GetIndex(String columnName)
		{
			// An exact key match is tried first. When CaseSensitive is false, a name that differs
			// only in letter case also matches.
			if (this.columnnLookupList.ContainsKey(columnName))
			{
				return columnnLookupList[columnName];
			}

			if (!this.caseSensitive)
			{
				foreach (KeyValuePair<string, int> entry in this.columnnLookupList)
				{
					if (String.Equals(entry.Key, columnName, StringComparison.OrdinalIgnoreCase))
					{
						return entry.Value;
					}
				}
			}

			return -1;
		}

		/// <summary>
		/// Adds a column to the collection.
		/// </summary>
		protected void Add(Object column)
		{
			this.Add(column, null);
		}

		/// <summary>
		/// Adds a column to the collection.
		/// </summary>
		protected void Add(Object column, String columnName)
		{
			// The ordinal is the position just appended, so the name must be registered after the
			// list insert.
			this.columnList.Add(column);
			int index = columnList.Count - 1;

			if (columnName != null)
			{
				// Dictionary.Add throws on a duplicate name, but the column has already been
				// appended to the list by then.
				this.columnnLookupList.Add(columnName, index);
			}
		}

		/// <summary>
		/// Gets or sets a column by ordinal value.
		/// </summary>
		protected Object this[int columnIndex]
		{
			get
			{
				return this.columnList[columnIndex];
			}
			set
			{
				this.columnList[columnIndex] = value;

				// if not already, find columnname via ordinal.
				if (!this.columnnLookupList.ContainsValue(columnIndex))
				{
					DataReaderBase.DataReaderColumn column = value as DataReaderBase.DataReaderColumn;
					if (column != null && column.ColumnName != null)
					{
						this.columnnLookupList.Add(column.ColumnName, columnIndex);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets a column by name.
		/// </summary>
		protected Object this[string columnName]
		{
			get
			{
				// An unknown name throws KeyNotFoundException instead of returning -1 as GetIndex
				// does.
				int ordinal = this.columnnLookupList[columnName];
				return this.columnList[ordinal];
			}
			set
			{
				int ordinal = this.columnnLookupList[columnName];
				this.columnList[ordinal] = value;
			}
		}
	}
}
