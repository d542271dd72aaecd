/*
 * The transport contract for a connection. Negotiate fetches a negotiation response, Start opens
 * the transport with a token for disconnection, and Send pushes data. Abort and LostConnection
 * handle shutdown and dropped links, and the transport is disposable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.AspNet.SignalR.Client.Transports
{
    public interface IClientTransport : IDisposable
    {
        string Name { get; }

        bool SupportsKeepAlive { get; }

        Task<NegotiationResponse> Negotiate(IConnection connection, string connectionData);

        Task Start(IConnection connection, string connectionData, CancellationToken disconnectToken);

        Task Send(IConnection connection, string data, string connectionData);

        void Abort(IConnection connection, TimeSpan timeout, string connectionData);

        void LostConnection(IConnection connection);
    }
}
