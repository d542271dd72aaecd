/*
 * Identifies a property by a GUID paired with an integer ID.
 */
using System;
using System.Runtime.InteropServices;

namespace CSCore.Win32
{
	public struct PropertyKey
	{
		public Guid ID;

		public int PropertyID;

		public PropertyKey(Guid id, int propertyid)
		{
			ID = id;
			PropertyID = propertyid;
		}

		public override string ToString()
		{
			// Gives the GUID's standard text, then a comma and space, then the ID in decimal.
			return String.Format("{0}, {1}", ID, PropertyID);
		}
	}
}
