using System;
using Microsoft.AspNet.SignalR.Client.Http;
using System.Threading;

namespace Microsoft.AspNet.SignalR.Client.Infrastructure
{
    /// <summary>
    /// Provides logic for making sure a connection is aborted if the client drops.
    /// </summary>
    public class TransportAbortHandler : IDisposable
    {
        private readonly string _transportName;
        private readonly IHttpClient _httpClient;
        private ManualResetEvent _startedAbort;
        private bool _disposed;
        private readonly object _stateLock = new object();
        private bool _abortInProgress;
        private readonly object _disposeLock;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="httpClient">An instance of <see cref="IHttpClient"/></param>
        /// <param name="transportName">Name of the transport using the abort handler.</param>
        public TransportAbortHandler(IHttpClient httpClient, string transportName)
        {
            this._disposeLock = new object();
            this._httpClient = httpClient;
            this._transportName = transportName;
        }

        /// <summary>
        /// Starts aborting the connection.
        /// </summary>
        /// <param name="connection">The <see cref="IConnection"/> to notify.</param>
        /// <param name="timeout">Indicates how long to wait for a response before registering the abort.</param>
        /// <param name="connectionData">Connection data to send up.</param>
        public virtual void Abort(IConnection connection, TimeSpan timeout, string connectionData)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            lock (this._stateLock)
            {
                // Nothing in this class sets the flag back to false, so only the first Abort call
                // sends a request and later calls return at once.
                if (!this._abortInProgress)
                {
                    ManualResetEvent startedAbort;

                    // Locks are always taken as _stateLock then _disposeLock, and no method takes
                    // them in reverse order.
                    lock (this._disposeLock)
                    {
                        if (this._disposed)
                        {
                            return;
                        }
                        this._abortInProgress = true;
                        startedAbort = this._startedAbort = new ManualResetEvent(false);
                    }

                    string url = UrlBuilder.BuildAbort(connection, this._transportName, connectionData);

                    // A failed post is only logged. The wait below still runs until the event is
                    // signalled or the timeout passes.
                    this._httpClient.Post(url, connection.PrepareRequest, null, false)
                        .Catch((ex, state) =>
                        {
                            var abortedConnection = (IConnection)state;
                            abortedConnection.Trace(TraceLevels.Events,
                                Resources.TransportAbortHandler_LogAbortFailure,
                                abortedConnection.ConnectionId, ex.GetBaseException());
                        }, connection);

                    // This blocks the caller for up to the timeout while it holds _stateLock.
                    // CompleteAbort and TryCompleteAbort take only _disposeLock, so they can still
                    // signal the event from another thread during the wait.
                    bool signalled;
                    try
                    {
                        signalled = startedAbort.WaitOne(timeout);
                    }
                    catch (ObjectDisposedException)
                    {
                        // Dispose released the event before the wait began, so there is nothing to wait for.
                        return;
                    }

                    if (!signalled)
                    {
                        connection.Trace(TraceLevels.Events,
                            Resources.TransportAbortHandler_LogAbortFailure,
                            connection.ConnectionId, timeout);

                        // The event is disposed and cleared under _disposeLock after a timeout. A
                        // late CompleteAbort then sees null and skips Set on a disposed handle.
                        lock (this._disposeLock)
                        {
                            if (this._startedAbort != null)
                            {
                                this._startedAbort.Dispose();
                                this._startedAbort = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Completes the abort the connection.
        /// </summary>
        public void CompleteAbort()
        {
            lock (this._disposeLock)
            {
                if (!this._disposed && this._startedAbort != null)
                {
                    this._startedAbort.Set();
                }
            }
        }

        /// <summary>
        /// Returns true if the abort successfully completes.
        /// </summary>
        /// <returns>Returns <c>true</c> if the abort successfully completes.</returns>
        public bool TryCompleteAbort()
        {
            lock (this._disposeLock)
            {
                if (this._disposed)
                {
                    // A disposed handler reports the abort as complete, so callers do not wait on
                    // it.
                    return true;
                }

                if (this._startedAbort != null)
                {
                    this._startedAbort.Set();
                    return true;
                }

                // False means no abort is pending, either because none started or because it timed
                // out.
                return false;
            }
        }

        /// <see cref="IDisposable.Dispose()"/>
        /// <param name="disposing"><c>True</c> if Dispose is being called from user code instead of a GC.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (this._disposeLock)
                {
                    if (!this._disposed)
                    {
                        if (this._startedAbort != null)
                        {
                            // Set runs before Dispose so that a thread waiting in Abort is
                            // released.
                            this._startedAbort.Set();
                            this._startedAbort.Dispose();
                            this._startedAbort = null;
                        }
                        this._disposed = true;
                    }
                }
            }
        }

        /// <see cref="IDisposable.Dispose()"/>
        public void Dispose()
        {
            this.Dispose(true);
        }
    }
}
