/*
 * Picks a working transport for a connection by trying candidate transports in order. Negotiate
 * fetches the server's negotiation response, then drops every WebSocket candidate if that response
 * yields no WebSocket endpoint. Start then tries the remaining candidates one after another, and a
 * failure or cancellation moves on to the next. The first candidate that starts is kept, and Send,
 * Abort, LostConnection and Dispose forward to it. Negotiate should run before Start so that the
 * pruned list is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client.Http;

namespace Microsoft.AspNet.SignalR.Client.Transports
{
    public class AutoTransport : IClientTransport, IDisposable
    {
        /// <summary>
        /// Stays null until a candidate starts successfully. Abort, LostConnection and Dispose
        /// check for null, but Send does not, so Send relies on Start having succeeded.
        /// </summary>
        private IClientTransport _transport;
        private readonly IHttpClient _httpClient;
        private int _transportIndex;
        private readonly List<IClientTransport> _transports;

        public AutoTransport(IHttpClient httpClient)
        {
            this._httpClient = httpClient;
            // The list order is the order of preference: WebSockets first, then server-sent
            // events, then long polling.
            this._transports = new List<IClientTransport>(3)
            {
                new WebSocketTransport(httpClient),
                new ServerSentEventsTransport(httpClient),
                new LongPollingTransport(httpClient),
            };
        }

        public AutoTransport(IHttpClient httpClient, IList<IClientTransport> transports)
        {
            this._httpClient = httpClient;
            // The caller's list is copied, so pruning in ResolveTransport leaves it unchanged. A
            // null list becomes an empty one, which ResolveTransport then rejects.
            this._transports = new List<IClientTransport>(transports ?? new List<IClientTransport>());
        }

        public bool SupportsKeepAlive
        {
            get { return true; }
        }

        public string Name
        {
            get { return null; }
        }

        public Task<NegotiationResponse> Negotiate(IConnection connection, string connectionData)
        {
            // The response passes through ResolveTransport, which may remove candidates before the
            // response is returned to the caller.
            return this.GetNegotiateResponse(connection, connectionData)
                .Then(response => this.ResolveTransport(response));
        }

        /// <summary>
        /// This is virtual, so a subclass can replace how the negotiation response is obtained.
        /// </summary>
        public virtual Task<NegotiationResponse> GetNegotiateResponse(IConnection connection, string connectionData)
        {
            return NegotiateRequest.Negotiate(connection, this._httpClient, connectionData);
        }

        public Task Start(IConnection connection, string connectionData, CancellationToken disconnectToken)
        {
            var tcs = new TaskCompletionSource<object>();

            // Delegate to the internal Start which will start each transport one at at time.
            this.Start(connection, connectionData, disconnectToken, tcs, 0);

            return tcs.Task;
        }

        private void Start(IConnection connection, string connectionData, CancellationToken disconnectToken, TaskCompletionSource<object> tcs, int index)
        {
            // This is reached when every candidate has failed or the list is empty. For example,
            // with three candidates, index 3 faults the task.
            if (index >= this._transports.Count)
            {
                tcs.SetException(new InvalidOperationException(Resources.Error_NoTransportInitializedAttempted));

                return;
            }

            var transport = this._transports[index];
            transport.Start(connection, connectionData, disconnectToken)
                     .ContinueWith(task =>
                     {
                         // A faulted or canceled start retries with index + 1, so candidates are
                         // tried one at a time, and the earlier exception is discarded.
                         if (task.IsFaulted || task.IsCanceled)
                         {
                             this.Start(connection, connectionData, disconnectToken, tcs, index + 1);
                             return;
                         }

                         // The chosen transport is stored before the task completes, so
                         // continuations of the returned task already see it.
                         this._transport = transport;
                         tcs.SetResult(null);
                     });
        }

        public Task Send(IConnection connection, string data, string connectionData)
        {
            return this._transport.Send(connection, data, connectionData);
        }

        public void Abort(IConnection connection, TimeSpan timeout, string connectionData)
        {
            if (this._transport != null)
            {
                this._transport.Abort(connection, timeout, connectionData);
            }
        }

        public void LostConnection(IConnection connection)
        {
            if (this._transport != null)
            {
                this._transport.LostConnection(connection);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the chosen transport is disposed here. Candidates that were never selected are not.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._transport != null)
                {
                    this._transport.Dispose();
                }
            }
        }

        private NegotiationResponse ResolveTransport(NegotiationResponse negotiationResponse)
        {
            // If no transports are specified we should throw an exception to prevent sockets 
            // from trying to connect.
            if (this._transports == null || this._transports.Count == 0)
            {
                throw new InvalidOperationException(Resources.Error_TransportsCannotBeEmpty);
            }

            if (negotiationResponse == null)
            {
                throw new InvalidOperationException(Resources.Error_StartRequestNoResponse);
            }

            // When the response yields no WebSocket endpoint, WebSocket candidates are removed and
            // disposed. ToArray takes a snapshot first, because removing items from the list while
            // enumerating it would throw.
            if (!negotiationResponse.TryGetWebSocketEndpointUrl(out _))
            {
                // WebSockets are not supported by the server, so do not attempt to use this transport
                var webSocketTransports = this._transports.OfType<WebSocketTransport>().ToArray();
                foreach (var transport in webSocketTransports)
                {
                    this._transports.Remove(transport);
                    transport.Dispose();
                }
            }

            return negotiationResponse;
        }
    }
}
