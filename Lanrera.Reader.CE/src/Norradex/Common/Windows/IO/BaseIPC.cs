namespace Norradex.Common.Windows.IO
{
    using System;
    using System.IO.Pipes;
    using System.Text;
    using System.Threading.Tasks;

    using Norradex.Common.IO;

    using log4net;

    /// <summary>
    /// Base class for named pipe IPC.
    /// </summary>
    public abstract class BaseIPC : BasePipe
    {
        #region Constants and Fields

        /// <summary>
        /// The log.
        /// </summary>
        protected readonly ILog log;

        /// <summary>
        /// The message pipe.
        /// </summary>
        protected PipeStream pipe;

        /// <summary>
        /// Buffer length size.
        /// </summary>
        protected const int MAXLEN = 4096;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Creates the logger for the concrete pipe type.
        /// </summary>
        protected BaseIPC(string pipeName) : base(pipeName)
        {
            log = LogManager.GetLogger( GetType() );
        }

        #endregion

        #region Implemented Interfaces

        #region IPipe

        /// <summary>
        /// Get pipe connection status
        /// </summary>
        /// <returns></returns>
        protected override bool getIsConnected()
        {
            // Before Init has run, pipe is null and the instance counts as not connected.
            if( pipe == null )
                return false;

            return pipe.IsConnected;
        }

        /// <summary>
        /// part 2 of setup - created pipe instance and starts initial connection routine.
        /// </summary>
        public override void Init()
        {
            pipe = createPipe();
        }

        /// <summary>
        /// Starts asynchronous server read in, if the pipe is not connected it will re-queue itself back onto to thread pool and try again.
        /// </summary>
        public override void ReadAsync()
        {
            if( getIsConnected() )
            {
                byte[] pBuffer = new byte[MAXLEN];
                // Each read fills at most MAXLEN (4096) bytes, so a longer message arrives across
                // several doread calls, each decoded on its own.
                var s = pipe.ReadAsync( pBuffer, 0, MAXLEN ).ContinueWith( t =>
                    {
                        // t.Result rethrows if the read faulted, which ends this read loop without
                        // calling doclose.
                        int i = t.Result;
                        // A zero-byte read means the other end closed the pipe, so the loop stops
                        // and the pipe is closed instead of reading again.
                        if( i > 0 )
                        {
                            // Decoded as UTF-8, the encoding SendAsync(string) writes.
                            Task.Factory.StartNew( () => doread( Encoding.UTF8.GetString( pBuffer, 0, i ) ) );
                            pipe.Flush();
                            // Re-arms the read after each message, so exactly one read is
                            // outstanding per connection.
                            ReadAsync();
                        }
                        else
                            Task.Factory.StartNew( () => doclose() );
                    } );

                // The continuation has only just been scheduled, so this check sees a fault only
                // if it already completed with one.
                if( s.IsFaulted )
                    throw s.Exception;

            }
            else
                Task.Factory.StartNew( () => ReadAsync() );
        }

        /// <summary>
        /// Sends a message to the connected server, if the pipe is not connected the operation is queued on the thread pool and will execute when the connection is complete.
        /// </summary>
        /// <param name="msg">message to send</param>
        public override void SendAsync( string msg )
        {
            if( getIsConnected() )
            {
                log.Debug( msg );
                // Strings are sent as UTF-8, the encoding ReadAsync decodes.
                byte[] b = Encoding.UTF8.GetBytes( msg );
                SendAsync( b );
            }
            else
                Task.Factory.StartNew( () => SendAsync( msg ) );


        }
        /// <summary>
        /// Sends a message to the connected server, if the pipe is not connected the operation is queued on the thread pool and will execute when the connection is complete.
        /// </summary>
        /// <param name="bytes">Binary message to send</param>
        public override void SendAsync( byte[] bytes )
        {
            if( getIsConnected() )
            {
                // The write is not awaited; the Flush below can run before the write completes,
                // and write errors are swallowed by the empty continuation.
                pipe.WriteAsync( bytes, 0, bytes.Length ).ContinueWith( t => { } );
                pipe.Flush();
            }
            else
                Task.Factory.StartNew( () => SendAsync( bytes ) );

        }
        /// <summary>
        /// Clost the pipe if there is an active connection
        /// </summary>
        public override void Close()
        {
            if( getIsConnected() )
            {
                doclose();
            }

        }

        /// <summary>
        /// Returns a name for this instance of the pipe pair.
        /// </summary>
        protected string pipeHandle { get { return pipe.SafePipeHandle.DangerousGetHandle().ToString(); } }

        #endregion

        #endregion

        #region Abstract Members

        /// <summary>
        /// Part 1 of setup - helps cast/encapsulate the pipe connection.
        /// </summary>
        /// <returns>Pipe connection to inherit from <see cref="BasePipe"/>.</returns>
        protected abstract PipeStream createPipe();

        #endregion

        #region Read and Close

        private bool pipeSpecsRead;

        /// <summary>
        /// The first message is the peer's greeting (its PipeSpec); each later one raises PipeRead.
        /// </summary>
        protected virtual void doread( string msg )
        {
            if( !pipeSpecsRead )
            {
                pipeSpecsRead = true;
                readPipeSpecs( msg );
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes( msg );
            OnPipeRead( new PipeReadEventArgs( bytes, bytes.Length ) );
        }

        /// <summary>
        /// Releases the pipe and raises PipeClosed.
        /// </summary>
        protected virtual void doclose()
        {
            pipe.Dispose();
            OnPipeClosed( new EventArgs() );
        }

        #endregion

        #region Static Constructor

        static BaseIPC()
        {
        }

        #endregion
    }
}
