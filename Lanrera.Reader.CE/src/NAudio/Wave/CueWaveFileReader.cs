using System;
using System.Collections.Generic;
using System.IO;

namespace NAudio.Wave
{
    /// <summary>
    /// Audio File Reader with support for reading Cues
    /// </summary>
    public class CueWaveFileReader : WaveFileReader
    {
        /// <summary>
        /// Adds a Cues property to WaveFileReader; the file is opened through the base constructor,
        /// which closes it on dispose.
        /// </summary>
        private CueList cueList;

        /// <summary>
        /// Opens a Wave File with Cue support
        /// </summary>
        public CueWaveFileReader(String fileName)
            : base(fileName)
        {
        }

        /// <summary>
        /// List of Cues
        /// </summary>
        public CueList Cues
        {
            get { return cueList; }
        }
    }
}
