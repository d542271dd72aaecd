using Microsoft.AspNet.SignalR.Client.Http;

namespace Microsoft.AspNet.SignalR.Client.Transports
{
    /// <summary>
    /// Adds only a constructor; all behaviour comes from ClientTransportBase.
    /// </summary>
    public abstract class HttpBasedTransport : ClientTransportBase
    {
        protected HttpBasedTransport(IHttpClient httpClient, string transportName)
            : base(httpClient, transportName)
        {
        }
    }
}
