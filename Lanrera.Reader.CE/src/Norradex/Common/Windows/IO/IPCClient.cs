namespace Norradex.Common.Windows.IO
{
    using System;
    using System.IO.Pipes;
    using System.Threading;
    using System.Threading.Tasks;

    using Norradex.Common.IO;

    using log4net;

    /// <summary>
    /// Named pipe client implementation.
    /// </summary>
    public class IPCClient : BaseIPC, IPipeClient
    {
        #region Properties

        /// <summary>
        /// Settings of this client's connection.
        /// </summary>
        protected class IPCConfiguration
        {
            public string ipcPipeHandle;
        }

        protected readonly IPCConfiguration Configuration;

        public IPCClient( string pipeName ) : base( pipeName )
        {
            Configuration = new IPCConfiguration { ipcPipeHandle = pipeName };
        }

        /// <summary>
        /// Convert pipe instance to a NamedPipeClient type
        /// </summary>
        private NamedPipeClientStream namedPipeClient { get { return pipe as NamedPipeClientStream; } }

        #endregion

        #region Methods

        /// <summary>
        /// Create NamedPipeClientStream
        /// </summary>
        /// <returns></returns>
        protected override PipeStream createPipe()
        {
            // "." targets the local machine; Asynchronous is needed for ReadAsync and WriteAsync
            // to use overlapped I/O.
            return new NamedPipeClientStream(
                ".", //Server name
                Configuration.ipcPipeHandle,  //Pipe name 
                PipeDirection.InOut,    //Pipe direction 
                PipeOptions.Asynchronous | PipeOptions.WriteThrough);

        }


        /// <summary>
        /// Attempts to connect to a pipe that already exist
        /// an Open call is placed on the thread pool polling the connection
        /// every 10 seconds and will loop until the connection is established
        /// if the server is not started
        /// </summary>
        /// <param name="name">name of the connection to connect to</param>
        public void Connect( string name )
        {
            Task.Factory.StartNew( () =>
            { // step 1 - try an conect to an established connection
                try
                {
                    // Returns early so a retry that races an already established connection does
                    // nothing.
                    if( namedPipeClient.IsConnected )
                        return;

                    // Waits up to 10000 ms for the server; a timeout leads to the retry below.
                    namedPipeClient.Connect( 10000 );

                    log.Info( "Connected to server" );
                    sendPipeSpecs();

                }
                catch( System.TimeoutException )
                {
                    // step 2 - nothing there, so re-que the open call on the thread pool again
                    if( log.IsDebugEnabled )
                        log.Debug( string.Format( "Pipe Creation Timeout. Retrying" ) );

                    // Retries indefinitely with no delay beyond the 10-second connect timeout;
                    // other exceptions are only logged and stop retrying.
                    Task.Factory.StartNew( () => Connect( name ) );
                }
                catch( Exception e )
                {
                    log.Error( e );
                }
            } );
        }

        /// <summary>
        /// clones this instance of the client, triggers an Init() then triggers a connect and converts to an async process
        /// </summary>
        /// <param name="userAgent"></param>
        public void ConnectAndReadAsync( string userAgent )
        {
            Task.Factory.StartNew( () =>
            {
                Task t = Task.Factory.StartNew( () =>
                {
                    Thread.CurrentThread.Name = userAgent;
                    // Init comes first, so the clone shares this instance's new pipe and its
                    // connect is the one this instance reads from.
                    Init();
                    var temp = Clone() as IPCClient;

                    try
                    {
                        // Connect only queues work and returns, so this catch sees errors from
                        // queuing, not from connecting.
                        temp.Connect( userAgent );
                    }
                    catch( Exception e )
                    {
                        log.Error( e );
                    }
                } );

                // Waits only for Init and the connect call to be queued, not for the connection;
                // ReadAsync then polls until it is connected.
                t.Wait();
                ReadAsync();
            } );
        }

        /// <summary>
        /// A shallow copy: it shares this instance's pipe.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion

        #region Static Constructor

        static IPCClient() { }

        #endregion
    }
}
