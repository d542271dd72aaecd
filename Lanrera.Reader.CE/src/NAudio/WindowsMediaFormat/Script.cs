/*
 * Bundles a script type, a command string and a time value in a struct, and the constructor
 * assigns each argument to its matching field.
 */
using System;
using System.Runtime.CompilerServices;

namespace NAudio.WindowsMediaFormat
{
    public struct Script
    {
        public string Type;

        public string Command;

        public ulong Time;

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public Script(string type, string command, ulong time)
        {
            Type = type;
            Command = command;
            Time = time;
        }
    }
}
