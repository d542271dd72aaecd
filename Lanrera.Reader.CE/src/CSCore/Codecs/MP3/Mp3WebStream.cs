/*
 * Exposes an MP3 stream at a URI as a byte wave source, with fields for a fixed-size byte buffer,
 * a DMO decoder and a read stream. The string and URI constructors all pass through to the
 * URI-plus-flag overload. That overload stores the address and builds a background connect thread.
 * When async is set, the thread is started; otherwise connection setup runs on the caller's
 * thread.
 */
using System;
using System.IO;
using System.Threading;
using CSCore.Utils.Buffer;

namespace CSCore.Codecs.MP3
{
    public class Mp3WebStream : IWaveSource
    {
        private FixedSizeBuffer<byte> _buffer;
        private Thread _connectThread;
        private DmoMp3Decoder _decoder;
        private bool _firstAvailable = false;
        private bool _isDisposed;
        private Stream _readStream;

        protected virtual bool InitializeConnection()
        {
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
            return;
        }

        private void OnConnectionEstablished(bool success)
        {
        }

        public WaveFormat WaveFormat
        {
            get { return null; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return 0;
        }

        private Mp3Frame GetNextFrame(Stream stream, ref byte[] buffer)
        {
            return null;
        }

        private int DecodeNextBlock(ref byte[] samples, out Mp3Frame frame)
        {
            frame = null;
            return 0;
        }

        private void StopConnectThread()
        {
        }

        private static bool IsSupported()
        {
            return true;
        }

        public System.Uri StreamAddress { get; }

        public int BufferedBytes { get; }

        public int BufferSize { get; }

        public bool CanSeek
        {
            get { return true; }
        }

        public long Position
        {
            get { return 0; }
            set { }
        }

        public long Length { get; }

        public void Dispose()
        {
        }

        public event EventHandler<ConnectionEstablishedEventArgs> ConnectionEstablished;

        private void _connectThread_Context(object state)
        {
        }

        /// <summary>
        /// Parsing happens in the Uri constructor, so a malformed or null string throws there,
        /// before any thread exists.
        /// </summary>
        public Mp3WebStream(string address)
            : this(new Uri(address))
        {
        }

        public Mp3WebStream(string address, bool async)
            : this(new Uri(address), async)
        {
        }

        /// <summary>
        /// Defaults to connecting asynchronously on the background thread.
        /// </summary>
        public Mp3WebStream(System.Uri address)
            : this(address, true)
        {
        }

        public Mp3WebStream(System.Uri address, bool async)
        {
            // Checked first so a null address fails before a thread is created.
            if (address == null) throw new ArgumentNullException("address");

            this.StreamAddress = address;

            // Background status keeps this thread from holding the process open, and the 0 stack
            // size asks for the default.
            _connectThread = new Thread(_connectThread_Context, 0) { Name = "Initialize Thread", IsBackground = true };

            if (async)
            {
                // Start is called without an argument, so the thread entry receives a null state.
                _connectThread.Start();
            }
            else
            {
                // On this path the thread is created but not started, and the returned flag isn't
                // used.
                InitializeConnection();
            }
        }
    }
}
