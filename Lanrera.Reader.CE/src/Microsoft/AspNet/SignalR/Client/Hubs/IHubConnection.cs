/*
 * Adds hub callback registration to a connection. The id that RegisterCallback returns is what
 * RemoveCallback takes.
 */
using System;

namespace Microsoft.AspNet.SignalR.Client.Hubs
{
    public interface IHubConnection : IConnection
    {
        string RegisterCallback(Action<HubResult> callback);

        void RemoveCallback(string callbackId);
    }
}
