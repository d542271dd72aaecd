/*
 * Reads a stream through a loop of asynchronous reads and reports what happens through callbacks:
 * Opened once when reading begins, Data for each chunk, and Closed when the stream ends, faults or
 * is cancelled. Start runs StartReading on a new task, and StartReading allocates the buffer.
 * StartRead then issues a read whose continuation, EndRead, either ends the loop or starts the
 * next read. A non-null buffer marks the reader as running, and the lock keeps clearing it from
 * racing with a new read.
 */
namespace Microsoft.AspNet.SignalR.Client.Transports
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;

    public class AsyncStreamReader
    {
        private readonly object _lockObject = new object();
        private readonly Stream _stream;
        /// <summary>
        /// Null until reading starts and again after EndReading; IsRunning depends on it.
        /// </summary>
        private byte[] _buffer;
        private int _read;
        private Action _setOpened;

        public AsyncStreamReader(Stream stream)
        {
            _stream = stream;
            _setOpened = OnOpened;
        }

        protected object BufferLock
        {
            get
            {
                return _lockObject;
            }
        }

        public Action Opened { get; set; }

        public Action<Exception> Closed { get; set; }

        public Action<ArraySegment<byte>> Data { get; set; }

        private bool IsRunning
        {
            get
            {
                return _buffer != null;
            }
        }

        public void Start()
        {
            var task = new Task(StartReading);
            task.Start();
        }

        private void StartReading()
        {
            // Swaps in a no-op and invokes the previous delegate, so OnOpened runs at most once
            // even if Start is called again.
            Interlocked.Exchange(ref _setOpened, () => { })();

            _buffer = new byte[1024];

            StartRead();
        }

        private void StartRead()
        {
            Task<int> task;

            lock (BufferLock)
            {
                if (!IsRunning)
                {
                    return;
                }

                // _read is always 0 here because OnRead resets it, so each read fills the buffer
                // from its start, up to 1024 bytes.
                task = _stream.ReadAsync(_buffer, _read, _buffer.Length - _read);
            }

            task.ContinueWith(t => EndRead(t));
        }

        private bool OnRead(int read)
        {
            if (read == 0)
            {
                // We've closed the stream so stop async reads
                return false;
            }

            // Increment the total bytes we've read so far
            _read += read;

            // The segment points into the shared buffer, which the next read overwrites once this
            // handler returns, so handlers must copy any bytes they keep.
            OnData(new ArraySegment<byte>(_buffer, 0, _read));

            _read = 0;

            return true;
        }

        private void EndReading(Exception ex)
        {
            lock (BufferLock)
            {
                _buffer = null;
            }

            var closed = Closed;
            if (closed != null)
            {
                closed(ex);
            }
        }

        private void OnOpened()
        {
            var opened = Opened;
            if (opened != null)
            {
                opened();
            }
        }

        private void OnData(ArraySegment<byte> data)
        {
            var dataHandler = Data;
            if (dataHandler != null)
            {
                dataHandler(data);
            }
        }

        private void EndRead(Task<int> task)
        {
            // Only EndReading clears the buffer, and it has already raised Closed, so this returns
            // without raising it twice.
            if (!IsRunning)
            {
                return;
            }

            if (task.IsFaulted)
            {
                EndReading(task.Exception.GetBaseException());
                return;
            }

            // A cancelled read or a zero-byte read (end of stream) closes with a null exception.
            if (task.IsCanceled || !OnRead(task.Result))
            {
                EndReading(null);
                return;
            }

            StartRead();
        }
    }
}
