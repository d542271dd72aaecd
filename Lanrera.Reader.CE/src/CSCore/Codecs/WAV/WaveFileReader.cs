/*
 * Exposes WAV data as an IWaveSource over a stream. The filename constructor opens the file
 * read-only, and the stream constructor simply stores the stream it is given. Dispose releases
 * that stream once and then marks the reader disposed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

namespace CSCore.Codecs.WAV
{
    [LicenseProvider(typeof (Licensing.LicenseProvider))]
    public class WaveFileReader : IWaveSource
    {
        private readonly List<WaveFileChunk> _chunks;
        private readonly object _lockObj;
        private bool _disposed;
        private Stream _stream;
        private WaveFormat _waveFormat;
        private readonly DataChunk _dataChunk;

        /// <summary>
        /// FileShare.Read lets other readers open the same file while this reader holds it, but
        /// refuses writers.
        /// </summary>
        public WaveFileReader(string fileName)
            : this(File.Open(Guard.CheckNotEmpty("fileName", fileName), FileMode.Open, FileAccess.Read, FileShare.Read))
        {
        }

        public WaveFileReader(Stream stream)
        {
            // The stream is stored as given, without a null check. Whichever constructor supplied
            // it, this reader disposes it later.
            _stream = stream;
        }

        public ReadOnlyCollection<WaveFileChunk> Chunks
        {
            get { return null; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return 0;
        }

        public WaveFormat WaveFormat
        {
            get { return null; }
        }

        public long Position
        {
            get { return 0; }
            set { }
        }

        public long Length
        {
            get { return 0; }
        }

        public bool CanSeek
        {
            get { return true; }
        }

        public void Dispose()
        {
            // Forwards with disposing true so that overrides of Dispose(bool) run their managed
            // cleanup.
            Dispose(true);
        }

        private List<WaveFileChunk> ParseChunks(Stream stream)
        {
            return null;
        }

        private void RiffHeaderCheck()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            // Because of this guard, every Dispose call after the first does nothing.
            if (_disposed)
                return;
            if (disposing && _stream != null)
            {
                _stream.Dispose();
                // Nulling the field drops the reference, and the null check above skips the stream
                // on any later path.
                _stream = null;
            }
            _disposed = true;
        }
    }
}
