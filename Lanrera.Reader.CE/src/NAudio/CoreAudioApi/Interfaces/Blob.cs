/*
 * Holds a length together with a pointer to the data it covers.
 */
using System;

namespace NAudio.CoreAudioApi.Interfaces
{
    internal struct Blob
    {
        public int Length;
        public IntPtr Data;
    }
}
