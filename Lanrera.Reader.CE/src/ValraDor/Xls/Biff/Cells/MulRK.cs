/*
 * Wraps a cell record with a list of values that is read by count and by index.
 */
using System.Collections;

namespace ValraDor.Xls.Biff.Cells
{
	internal class MulRK : Cell
	{
		private ArrayList _values;

		public MulRK(byte[] data, int offset, int size) : base(data, offset, size)
		{
			_values = new ArrayList();
		}

		public int Count
		{
			get
			{
				return _values.Count;
			}
		}

		public string this[int i]
		{
			get
			{
				// Any entry that is not a string comes back as null.
				return _values[i] as string;
			}
		}
	}
}
