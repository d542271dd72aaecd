/*
 * Turns pushed audio capture data into a wave source that can be read on demand. The constructor
 * subscribes to the capture object's DataAvailable event, each captured chunk is written into an
 * internal buffering source, and Read drains that buffer. Listeners on this class's own
 * DataAvailable event are notified only after a chunk has been buffered, so they can read it at
 * once. Disposing this source also disposes the capture object it wraps.
 */
using System;
using CSCore.SoundIn;

namespace CSCore.Streams
{
    public class SoundInSource : IWaveSource
    {
        private readonly ISoundIn _soundIn;
        private readonly WriteableBufferingSource _buffer;
        private EventHandler<DataAvailableEventArgs> _dataAvailable;
        private bool _disposed;
        private bool _fillWithZeros;

        public event EventHandler<DataAvailableEventArgs> DataAvailable
        {
            add { _dataAvailable += value; }
            remove { _dataAvailable -= value; }
        }
        
        public ISoundIn SoundIn
        {
            get { return _soundIn; }
        }

        /// <summary>
        /// The default buffer holds one second of audio, for example 44100 × 4 = 176400 bytes for
        /// 44100 Hz, 16-bit stereo.
        /// </summary>
        public SoundInSource(ISoundIn soundIn)
            : this(soundIn, soundIn.WaveFormat.BytesPerSecond)
        {
        }

        public SoundInSource(ISoundIn soundIn, int bufferSize)
        {
            if (soundIn == null)
                throw new ArgumentNullException("soundIn");

            _soundIn = soundIn;
            _buffer = new WriteableBufferingSource(soundIn.WaveFormat, bufferSize) { FillWithZeros = true };
            _soundIn.DataAvailable += new EventHandler<DataAvailableEventArgs>(_soundIn_DataAvailable);
        }

        /// <summary>
        /// The first ByteCount bytes of Data are copied into the buffer. Subscribers then receive
        /// the same event arguments, with this source as sender.
        /// </summary>
        void _soundIn_DataAvailable(object sender, DataAvailableEventArgs e)
        {
            if (_buffer == null)
                return;

            _buffer.Write(e.Data, 0, e.ByteCount);

            if (_dataAvailable != null)
                _dataAvailable(this, e);
        }


        public int Read(byte[] buffer, int offset, int count)
        {
            return _buffer.Read(buffer, offset, count);
        }

        public WaveFormat WaveFormat
        {
            get { return _soundIn.WaveFormat; }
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

        public bool FillWithZeros
        {
            get { return true; }
            set { }
        }
        

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the wrapped capture object is released, and only on the explicit Dispose path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_soundIn != null)
                    _soundIn.Dispose();
            }
        }
    }
}
