/*
 * Pairs a marker name with a time value in a mutable struct. The constructor copies both arguments
 * into the public fields unchanged.
 */
using System.Runtime.CompilerServices;

namespace NAudio.WindowsMediaFormat
{
    public struct Marker
    {
        public string Name;

        public ulong Time;

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public Marker(string name, ulong time)
        {
            Name = name;
            Time = time;
        }
    }
}
