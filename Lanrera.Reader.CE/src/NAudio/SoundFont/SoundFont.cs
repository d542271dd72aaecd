using System;
using System.Linq;
using System.Text;
using System.IO;

namespace NAudio.SoundFont
{
    /// <summary>
    /// Class for reading a SoundFont file
    /// </summary>
    public partial class SoundFont
    {
        /// <summary>
        /// Set only by Load during construction; the properties below read them without null
        /// checks.
        /// </summary>
        private InfoChunk infoChunk;
        private PresetsChunk presetsChunk;
        private SampleDataChunk sampleDataChunk;

        /// <summary>
        /// Creates a new SoundFont object from a file
        /// </summary>
        /// <param name="fileName">File name to open</param>
        public SoundFont(string fileName)
        {
            // Load runs inside both using blocks, so the file is closed whether loading finishes
            // or throws.
            using (Stream fs = File.OpenRead(fileName))
            using (BinaryReader br = new BinaryReader(fs))
            {
                Load(br);
            }
        }

        /// <summary>
        /// Loads a SoundFont from a stream (not necessarily seekable)
        /// </summary>
        /// <param name="sfFile">Stream containing the soundfont</param>
        public SoundFont(Stream sfFile)
        {
            // Disposing the BinaryReader also closes the caller's stream, so it cannot be reused
            // after construction.
            using (BinaryReader br = new BinaryReader(sfFile))
            {
                Load(br);
            }
        }

        /// <summary>
        /// The File Info chunk.
        /// Includes SoundFont Name, Author, Description, etc.
        /// </summary>
        public InfoChunk FileInfo { get { return this.infoChunk; } }
        
        /// <summary>
        /// Array of available presets for this SoundFont file, for playback
        /// </summary>
        public Preset[] Presets { get { return this.presetsChunk.Presets.ToArray(); }}
        /// <summary>
        /// Array if avaiabled instruments in this soundfont
        /// </summary>
        public Instrument[] Instruments { get { return this.presetsChunk.Instruments.ToArray(); }}
        /// <summary>
        /// Array of sample headers in the soundfont
        /// </summary>
        public SampleHeader[] SampleHeaders { get { return this.presetsChunk.SampleHeaders.ToArray(); } }
        /// <summary>
        /// The raw sample data
        /// </summary>
        public byte[] SampleData { get { return this.sampleDataChunk.SampleData; } }
        /// <summary>
        /// Displays a textual description of this SoundFont
        /// </summary>
        /// <returns>Description of the SoundFont</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Zero characters are removed from each info string so they do not end up embedded in
            // the description text.
            sb.AppendFormat("sfbk: '{0}' '{1}' '{2}' '{3}'\r\n",
                new string(infoChunk.SoundFontName.Where(c => c!=0).ToArray()),
                new string(infoChunk.Author.Where(c => c!=0).ToArray()),
                new string(infoChunk.Comments.Where(c => c!=0).ToArray()),
                new string(infoChunk.TargetProduct.Where(c => c!=0).ToArray()));
            foreach (Preset p in presetsChunk.Presets)
            {
                sb.AppendFormat("Preset {0} {1} {2} {3}\r\n",
                    p.PresetName,p.PresetVoice,p.PresetBag,p.PresetBag1);
            }
            return sb.ToString();
        }
    }
}
