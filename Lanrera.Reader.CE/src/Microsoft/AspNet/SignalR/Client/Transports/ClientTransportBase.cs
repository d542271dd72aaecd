namespace Microsoft.AspNet.SignalR.Client.Transports
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.AspNet.SignalR.Client.Http;
    using Microsoft.AspNet.SignalR.Client.Infrastructure;

    /// <summary>
    /// Represents the base class for all <see cref="IClientTransport"/>.
    /// </summary>
    public abstract class ClientTransportBase : IClientTransport, IDisposable
    {
        private readonly IHttpClient _httpClient;
        private readonly string _transportName;
        private readonly TransportHelper _transportHelper;
        private readonly TransportAbortHandler _abortHandler;
        private bool _disposed;

        private TransportInitializationHandler _initializeHandler;

        /// <summary>
        /// Builds a default helper and abort handler that share this client and name. The internal
        /// overload lets callers supply both.
        /// </summary>
        protected ClientTransportBase(IHttpClient httpClient, string transportName)
            : this(httpClient, transportName, new TransportHelper(), new TransportAbortHandler(httpClient, transportName))
        {
        }

        internal ClientTransportBase(IHttpClient httpClient, string transportName, TransportHelper transportHelper, TransportAbortHandler abortHandler)
        {
            _httpClient = httpClient;
            _transportName = transportName;
            _transportHelper = transportHelper;
            _abortHandler = abortHandler;
        }

        /// <summary>
        /// Gets the <see cref="HttpClient"/> for this transport.
        /// </summary>
        protected IHttpClient HttpClient
        {
            get
            {
                return _httpClient;
            }
        }

        /// <summary>
        /// Gets the <see cref="TransportHelper"/> for this transport.
        /// </summary>
        protected TransportHelper TransportHelper
        {
            get
            {
                return _transportHelper;
            }
        }

        /// <summary>
        /// Gets the <see cref="TransportAbortHandler"/> for this transport.
        /// </summary>
        protected TransportAbortHandler AbortHandler
        {
            get
            {
                return _abortHandler;
            }
        }

        /// <summary>
        /// Gets the transport's name.
        /// </summary>
        public string Name
        {
            get
            {
                return _transportName;
            }
        }
        /// <summary>
        /// Gets a value that indicates whether or not this transport supports keep alive.
        /// </summary>
        public abstract bool SupportsKeepAlive
        {
            get;
        }

        /// <summary>
        /// Sends a request to the server asynchronously using the <see cref="IHttpClient"/>.
        /// </summary>
        /// <param name="connection">The <see cref="IConnection"/> to perform the negotiate request with.</param>
        /// <param name="connectionData">Connection data to be passed along on the query string.</param>
        /// <returns>A <see cref="Task"/> that represents when the negotiate request has completed.</returns>
        public Task<NegotiationResponse> Negotiate(IConnection connection, string connectionData)
        {
            return _transportHelper.GetNegotiationResponse(_httpClient, connection, connectionData);
        }

        /// <summary>
        /// Starts the transport and begins the connection lifetime.
        /// </summary>
        /// <param name="connection">The <see cref="IConnection"/> to start.</param>
        /// <param name="connectionData">Connection data to be passed along on the query string.</param>
        /// <param name="disconnectToken">A <see cref="CancellationToken"/> that is triggered when the connection is stopped.</param>
        /// <returns>A <see cref="Task"/> that represents when the connection is initially started.</returns>
        public Task Start(IConnection connection, string connectionData, CancellationToken disconnectToken)
        {
            // A fresh handler for each Start, so TransportFailed and ProcessResponse act on the
            // current start attempt. Both must only run after Start, because the handler is null
            // before it.
            _initializeHandler = new TransportInitializationHandler();

            // Setup the abort logic for this transport
            _abortHandler.Initialize(connection, connectionData);

            OnStart(connection, connectionData, disconnectToken);

            // This task finishes when the handler is completed by ProcessResponse or failed by
            // TransportFailed, not when OnStart returns.
            return _initializeHandler.Task;
        }

        protected abstract void OnStart(IConnection connection, string connectionData, CancellationToken disconnectToken);

        /// <summary>
        /// During start-up the error fails the Start task. Otherwise the transport's own
        /// OnStartFailed handles it.
        /// </summary>
        protected internal void TransportFailed(Exception ex)
        {
            if (!_initializeHandler.TrySetError(ex))
            {
                // There was an error on the client transport send. We want to trip to reconnecting NOW
                OnStartFailed();
                return;
            }
        }

        protected abstract void OnStartFailed();

        public virtual void Abort(IConnection connection, TimeSpan timeout, string connectionData)
        {
            _abortHandler.Abort(connection, timeout, connectionData);
        }

        /// <summary>
        /// Sends asynchronous data over the transport.
        /// </summary>
        /// <param name="connection">The <see cref="IConnection"/> to perform the send request with.</param>
        /// <param name="data">The data to send.</param>
        /// <param name="connectionData">Connection data to be passed along on the query string.</param>
        /// <returns>A <see cref="Task"/> that represents when the data has been sent.</returns>
        public abstract Task Send(IConnection connection, string data, string connectionData);

        public abstract void LostConnection(IConnection connection);

        /// <summary>
        /// Processes a request's response.
        /// </summary>
        /// <param name="connection"><see cref="IConnection"/> containing the response to process.</param>
        /// <param name="response">The response to process.</param>
        /// <returns>True if a reconnect has fired, otherwise false.</returns>
        protected internal virtual bool ProcessResponse(IConnection connection, string response)
        {
            // The full response text is traced at Messages level.
            connection.Trace(TraceLevels.Messages, "{0} Response: {1}", Name, response);

            // Passing TrySetComplete lets response processing complete the task returned by Start.
            // Errors found in the response go to connection.OnError.
            return _transportHelper.ProcessResponse(connection, response, _initializeHandler.TrySetComplete, connection.OnError);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The flag makes repeated Dispose calls dispose the abort handler only once.
        /// Dispose(false) releases nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !_disposed)
            {
                _disposed = true;
                _abortHandler.Dispose();
            }
        }
    }
}
