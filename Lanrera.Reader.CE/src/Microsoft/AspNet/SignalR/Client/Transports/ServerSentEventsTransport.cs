/*
 * Implements a client transport that keeps one long-lived HTTP GET open and reads server-sent
 * events from its response stream. OnStart runs OpenConnection on a new task. Its success callback
 * stores the request, starts an SseEventSourceStreamReader, and routes each event to onMessage.
 * Request or stream failures go to onError, which reports the error and schedules Reconnect after
 * ReconnectDelay. Two fields are shared across attempts: _connectRequest, the current request that
 * cancellation or LostConnection aborts, and _connectionClosed, which once set blocks new opens
 * and suppresses error reporting and reconnects.
 */
namespace Microsoft.AspNet.SignalR.Client.Transports
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.AspNet.SignalR.Client.Http;
    using Microsoft.AspNet.SignalR.Client.Infrastructure;
    using Microsoft.AspNet.SignalR.Client.Transports.ServerSentEvents;
    using Microsoft.AspNet.SignalR.Client.Transports.Sse;

    /// <summary>
    /// A server sent events based <see cref="IClientTransport"/>.
    /// </summary>
    public class ServerSentEventsTransport : HttpBasedTransport
    {
        /// <summary>
        /// Request behind the most recent successful response; it is replaced on each connect or
        /// reconnect and aborted by LostConnection.
        /// </summary>
        private IRequest _connectRequest;
        /// <summary>
        /// Nothing here sets this back to false, so once it is true the transport makes no further
        /// connection attempts.
        /// </summary>
        private bool _connectionClosed;
        // Reconnect attempts wait this long unless a caller sets ReconnectDelay.
        private TimeSpan _reconnectDelay = TimeSpan.FromSeconds(2);

        public ServerSentEventsTransport(IHttpClient httpClient)
            : base(httpClient, "serverSentEvents")
        {
        }

        public override bool SupportsKeepAlive
        {
            get
            {
                return true;
            }
        }

        public TimeSpan ReconnectDelay
        {
            get
            {
                return _reconnectDelay;
            }
            set
            {
                _reconnectDelay = value;
            }
        }

        protected override void OnStart(IConnection connection, string connectionData, CancellationToken disconnectToken)
        {
            // The work runs on a separate task so OnStart returns before the HTTP request is made;
            // reconnecting is false, so the later state change starts from Connecting.
            new Task(() => OpenConnection(connection, connectionData, disconnectToken, reconnecting: false)).Start();
        }

        protected override void OnStartFailed()
        {
            _connectionClosed = true;
        }

        private void Reconnect(IConnection connection, string data, CancellationToken disconnectToken)
        {
            // Wait before attempting to reconnect
            TaskAsyncHelper.Delay(ReconnectDelay).Then(() =>
            {
                // The attempt is dropped if disconnect was requested during the delay or if
                // EnsureReconnecting returns false.
                if (!disconnectToken.IsCancellationRequested && connection.EnsureReconnecting())
                {
                    OpenConnection(connection, data, disconnectToken, reconnecting: true);
                }
            });
        }

        internal void OpenConnection(IConnection connection, string data, CancellationToken disconnectToken, bool reconnecting)
        {
            if (_connectionClosed)
            {
                return;
            }

            // Declared outside the lambdas so onError can dispose the registration that open
            // creates.
            IDisposable requestCancellationRegistration = null;

            Action open = () =>
            {
                // open runs only on the "initialized" event, which arrives through the reader
                // started after successCallback assigns _connectRequest. That makes the registered
                // state the live request, so cancelling disconnectToken aborts it.
                requestCancellationRegistration = disconnectToken.SafeRegister(state =>
                {
                    ((IRequest)state).Abort();
                },
                _connectRequest);

                // Moves the connection to Connected from Reconnecting or Connecting, matching
                // whether this attempt is a reconnect.
                connection.ChangeState(reconnecting ? ConnectionState.Reconnecting : ConnectionState.Connecting, ConnectionState.Connected);
            };

            Action<SseEvent> onMessage = sseEvent =>
            {
                if (!disconnectToken.IsCancellationRequested)
                {
                    switch (sseEvent.EventType)
                    {
                        case EventType.Data:
                            // A data payload of "initialized", in any letter case, signals that
                            // the connection is ready and calls open; it is not passed to
                            // ProcessResponse.
                            if (String.Equals(sseEvent.Data, "initialized", StringComparison.OrdinalIgnoreCase))
                            {
                                open();
                            }
                            else
                            {
                                ProcessResponse(connection, sseEvent.Data);
                            }
                            break;
                        case EventType.Id:
                            // Saves the event id as the connection's MessageId.
                            connection.MessageId = sseEvent.Data;
                            break;
                        // An event without event type specified defaults to "message"
                        case EventType.Message:
                            ProcessResponse(connection, sseEvent.Data);
                            break;
                        // Empty and Error events raise their data as an exception message through
                        // connection.OnError but do not start a reconnect.
                        case EventType.Empty:
                        case EventType.Error:
                            connection.OnError(new Exception(sseEvent.Data));
                            break;
                    }
                }
            };

            Action<Exception> onError = exception =>
            {
                if (requestCancellationRegistration != null)
                {
                    requestCancellationRegistration.Dispose();
                }

                // Errors after close and aborted-request errors, such as those caused by
                // LostConnection or the disconnect token, are ignored, so a deliberate shutdown
                // does not start a reconnect loop.
                if (!_connectionClosed && !exception.IsRequestAbortedException())
                {
                    connection.OnError(exception);
                    Reconnect(connection, data, disconnectToken);
                }
            };

            OpenConnection(connection,
                           data,
                           Http.GetAsync,
                           requestPreparer: SseEventSourceStreamReader.PrepareRequest,
                           successCallback: response =>
                           {
                               // If disconnect was requested while the GET was in flight, the
                               // response is closed and no reader is started.
                               if (disconnectToken.IsCancellationRequested)
                               {
                                   response.Close();
                               }
                               else
                               {
                                   _connectRequest = response.GetRequest();

                                   if (reconnecting)
                                   {
                                       // Raise the reconnect event if the connection comes back up.
                                       connection.OnReconnected();
                                   }

                                   var reader = new SseEventSourceStreamReader(response.GetStream());

                                   reader.Start(onMessage, onError);
                               }
                           },
                           errorCallback: onError);
        }

        public override void LostConnection(IConnection connection)
        {
            // The flag is set before the abort, so the aborted-request error and any pending
            // reconnect both find the transport closed and stop.
            _connectionClosed = true;

            if (_connectRequest != null)
            {
                _connectRequest.Abort();
            }
        }
    }
}
