/*
 * Identifies a property by a format GUID plus a numeric property id within that format; the
 * constructor sets both fields.
 */
using System;
using System.Runtime.InteropServices;

namespace NAudio.CoreAudioApi
{
    public struct PropertyKey
    {
        public Guid formatId;
        public int propertyId;

        public PropertyKey(Guid formatId, int propertyId)
        {
            this.formatId = formatId;
            this.propertyId = propertyId;
        }
    }
}
