using System;
using System.IO;

namespace CSCore.Codecs.WAV
{
    [System.ComponentModel.LicenseProvider(typeof(CSCoreLicenseProvider))]
    public class WaveWriter : IDisposable, IWriteable
    {
        private readonly WaveFormat _waveFormat;
        //position of the stream where the riff header starts
        private readonly long _waveStartPosition;

        private int _dataSize;
        private bool _disposed;
        private Stream _stream;
        private BinaryWriter _writer;
        private bool _isDisposing;

        /// <summary>
        /// Gets a value indicating whether this <see cref="WaveWriter"/> is disposed.
        /// </summary>
        /// <value><c>true</c> if disposed; otherwise, <c>false</c>.</value>
        public bool IsDisposed
        {
            get { return _disposed; }
        }

        public bool IsDisposing
        {
            get { return _isDisposing; }
        }

#pragma warning disable 419
#pragma warning disable 1587
        /// <summary>
        /// Initializes a new instance of the <see cref="WaveWriter" /> class.
        /// </summary>
        /// <param name="fileName">Path to the file where the written data will be stored in.</param>
        /// <param name="waveFormat">
        /// The <see cref="Codecs.WAV.WaveFormat" /> which should be used to write the data.
        /// </param>
#pragma warning restore 1587
#pragma warning restore 419
        public WaveWriter(string fileName, WaveFormat waveFormat)
        {
            // File.Create truncates any existing file, so the header always starts at position 0
            // here.
            _stream = File.Create(fileName);
            _waveFormat = waveFormat;
            // Captured before the header is written so UpdateHeader can find the RIFF size field
            // even when the stream does not start at 0. The stream must be seekable for that.
            _waveStartPosition = _stream.Position;
            _writer = new BinaryWriter(_stream);
            WriteHeader();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaveWriter"/> class.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> where the data will be written to.</param>
        /// <param name="waveFormat">
        /// The <see cref="Codecs.WAV.WaveFormat" /> which should be used to write the data.
        /// </param>
        public WaveWriter(Stream stream, WaveFormat waveFormat)
        {
            // The writer takes ownership of this stream: Dispose closes it.
            _stream = stream;
            _waveFormat = waveFormat;
            _waveStartPosition = _stream.Position;
            _writer = new BinaryWriter(_stream);
            WriteHeader();
        }

        #region IDisposable Members

        /// <summary>
        /// Finish all work (update the header) and release all resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose can run more than once: the null checks make later calls skip the header
            // update.
            _isDisposing = true;
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Writes all samples contained in the <see cref="IWaveSource" /> to a file.
        /// </summary>
        /// <param name="filename">Path to the destination file.</param>
        /// <param name="source"><see cref="IWaveSource" /> which contains all samples, which should be written.</param>
        /// <param name="deleteFileIfAlreadyExists">
        /// If <c>true</c>, the file will be deleted if it exists; otherwise an exception will be thrown.
        /// </param>
        /// <param name="maxlength">
        /// Maximum length of bytes that should be written from the source (0 or less for unlimited).
        /// </param>
        /// <exception cref="System.ArgumentException">
        /// The specified already exists and deleteFileIfAlreadyExists is set to false.;filename
        /// </exception>
        [Obsolete("Use the Extensions.WriteToWaveStream extension instead.")]
        public static void WriteToFile(string filename, IWaveSource source, bool deleteFileIfAlreadyExists, int maxlength = -1)
        {
            if (File.Exists(filename))
            {
                if (!deleteFileIfAlreadyExists)
                    throw new ArgumentException("The specified already exists and deleteFileIfAlreadyExists is set to false.", "filename");
                File.Delete(filename);
            }

            WaveWriter writer = null;
            try
            {
                writer = new WaveWriter(filename, source.WaveFormat);

                // Holds one second of audio, and at least one byte if the format reports zero
                // bytes per second.
                byte[] buffer = new byte[Math.Max(source.WaveFormat.BytesPerSecond, 1)];
                int written = 0;
                int read;
                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Trims the last block so the total never passes maxlength. For example, with
                    // maxlength 1000, written 900 and read 400, only 100 bytes are written.
                    if (maxlength > 0 && written + read > maxlength)
                        read = maxlength - written;

                    writer.Write(buffer, 0, read);
                    written += read;

                    if (maxlength > 0 && written >= maxlength)
                        break;
                }
            }
            finally
            {
                if (writer != null)
                    writer.Dispose();
            }
        }

        /// <summary>
        /// Writes a <see cref="Single" /> sample to the <see cref="WaveWriter" />.
        /// </summary>
        /// <param name="sample">Sample which should be written.</param>
        public void WriteSample(float sample)
        {
            CheckForDisposed();

            // BinaryWriter stores the float as 4 little-endian bytes, which matches the 4 added to
            // _dataSize.
            _writer.Write(sample);
            _dataSize += 4;
        }

        /// <summary>
        /// Writes multiple <see cref="Single" /> samples to the <see cref="WaveWriter" />.
        /// </summary>
        /// <param name="samples">Array which contains all samples that should be written.</param>
        /// <param name="offset">Zero-based offset inside of the <paramref name="samples"/> array.</param>
        /// <param name="count">Amounts of samples that should be written.</param>
        public void WriteSamples(float[] samples, int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Each sample goes through WriteSample, so the disposed check and size count run
                // per sample.
                WriteSample(samples[offset + i]);
            }
        }

        /// <summary>
        /// Writes raw data to the <see cref="WaveWriter" />.
        /// </summary>
        /// <param name="buffer">The buffer which contains the data.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        public void Write(byte[] buffer, int offset, int count)
        {
            CheckForDisposed();

            // _dataSize must grow by exactly the bytes written. UpdateHeader uses it to locate the
            // data length field.
            _writer.Write(buffer, offset, count);
            _dataSize += count;
        }

        /// <summary>
        /// Writes a byte to the <see langword="WaveHeader" />.
        /// </summary>
        /// <param name="value">The value which should be written.</param>
        /// <exception cref="System.ObjectDisposedException">
        /// Can't write data to the WaveWriter (disposed).
        /// </exception>
        public void Write(byte value)
        {
            CheckForDisposed();

            _writer.Write(value);
            _dataSize += 1;
        }

        /// <summary>
        /// Writes a <see cref="Int16" /> to the <see langword="WaveHeader" />.
        /// </summary>
        /// <param name="value">The value which should be written.</param>
        /// <exception cref="System.ObjectDisposedException">
        /// Can't write data to the WaveWriter (disposed).
        /// </exception>
        public void Write(short value)
        {
            CheckForDisposed();

            _writer.Write(value);
            _dataSize += 2;
        }

        /// <summary>
        /// Writes a <see cref="Int32" /> to the <see langword="WaveHeader" />.
        /// </summary>
        /// <param name="value">The value which should be written.</param>
        /// <exception cref="System.ObjectDisposedException">
        /// Can't write data to the WaveWriter (disposed).
        /// </exception>
        public void Write(int value)
        {
            CheckForDisposed();

            _writer.Write(value);
            _dataSize += 4;
        }

        public void Write(float value)
        {
            CheckForDisposed();

            _writer.Write(value);
            _dataSize += 4;
        }

        private void CheckForDisposed()
        {
            if (IsDisposed)
                throw new ObjectDisposedException("WaveWriter", "Can't write data to the WaveWriter (disposed).");
        }

        /// <summary>
        /// Writes the Wave-Header to the destination stream.
        /// </summary>
        private void WriteHeader()
        {
            // Each ASCII tag is written as 4 bytes. The 0 after it reserves the RIFF size, filled
            // in by UpdateHeader.
            _writer.Write("RIFF".ToCharArray());
            _writer.Write(0);
            //Size
            _writer.Write("WAVE".ToCharArray());
            //Type

            //format chunk
            byte[] formatChunkBytes = _waveFormat.ToBytes();
            // The format chunk goes between "WAVE" and "data", so the data length field always
            // sits directly before the first data byte.
            _writer.Write(formatChunkBytes);

            //Data Chunk
            _writer.Write("data".ToCharArray());
            //ChunkId
            _writer.Write(0);

            // The data length is also a 0 placeholder until UpdateHeader runs.
            _writer.Flush();
        }

        private void UpdateHeader()
        {
            long oldPos = _writer.BaseStream.Position;

            // The RIFF size excludes the 8 bytes of the "RIFF" tag and the size field. For
            // example, a header starting at 0 and ending at 1044 gives 1036.
            long size = oldPos - _waveStartPosition - 8;
            _writer.BaseStream.Position = _waveStartPosition + sizeof(uint); //Size
            _writer.Write((uint)size);

            // This assumes the stream is at the end of the written data and that every data byte
            // was counted in _dataSize. The length field is the 4 bytes just before them.
            _writer.BaseStream.Position = oldPos - _dataSize - sizeof(uint); //Length of the data chunk
            _writer.Write(_dataSize);

            // Restores the position so the stream is left at the end of the data.
            _writer.BaseStream.Position = oldPos;
            _writer.Flush();
        }

        /// <summary>
        /// Releases all resources used by this <see cref="WaveWriter" />.
        /// </summary>
        /// <param name="disposing">
        /// If <c>true</c>, the <see cref="WaveWriter.Dispose" /> method was called directly, otherwise the destructor has been called.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_writer != null)
                {
                    // Must run before the writer is disposed, because disposing the BinaryWriter
                    // closes the underlying stream.
                    UpdateHeader();

                    _writer.Dispose();
                    _writer = null;
                }

                if (_stream != null)
                {
                    _stream.Dispose();
                    _stream = null;
                }
                _disposed = true;
            }
        }
    }
}
