/*
 * Event data for a parameter change, carrying the DataPacket given at construction as FirstPacket.
 */
#region

using System;

#endregion

namespace NVorbis
{
    [Serializable]
    public class ParameterChangeEventArgs : EventArgs
    {
        public ParameterChangeEventArgs(DataPacket firstPacket)
        {
            FirstPacket = firstPacket;
        }

        public DataPacket FirstPacket { get; private set; }
    }
}
