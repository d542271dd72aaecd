using Microsoft.AspNet.SignalR.Client.Http;

namespace Microsoft.AspNet.SignalR.Client.Transports
{
    /// <summary>
    /// Adds no members; all behaviour comes from ClientTransportBase.
    /// </summary>
    public abstract class HttpBasedTransport : ClientTransportBase
    {
    }
}
