// Stand-in for the product's activation hub, a licence server that cannot be had. Like an
// activation server facing an unlicensed copy, it refuses every request (403), the SignalR
// negotiation included.
using System.Net;

namespace Lanrera.StandInServers
{
    public sealed class ActivationHubStandIn : LoopbackServer
    {
        protected override void Answer(HttpListenerRequest request, out int status, out string contentType, out string body)
        {
            status = 403;
            contentType = "text/plain";
            body = "activation refused: " + request.Url.AbsolutePath;
        }
    }
}
