// Stand-in for the translator's access-token service, which cannot be had. It answers a
// client-credentials request (grant_type=client_credentials) for the client id and secret it was
// started with by issuing a fresh token with its lifetime, and anything else with 400 invalid_client.
using System;
using System.Linq;
using System.Net;

namespace Lanrera.StandInServers
{
    public sealed class TranslatorTokenServiceStandIn : LoopbackServer
    {
        private readonly string clientId;
        private readonly string clientSecret;
        private readonly int expiresIn;

        public TranslatorTokenServiceStandIn(string clientId, string clientSecret, int expiresIn, int port) : base(port)
        {
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            this.expiresIn = expiresIn;
        }

        protected override void Answer(HttpListenerRequest request, out int status, out string contentType, out string body)
        {
            var form = ReadBody(request).Split('&')
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => Uri.UnescapeDataString(pair[0]), pair => pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : "");
            contentType = "application/json";
            if (request.HttpMethod == "POST" && Value(form, "grant_type") == "client_credentials"
                && Value(form, "client_id") == clientId && Value(form, "client_secret") == clientSecret)
            {
                status = 200;
                body = "{\"token_type\":\"bearer\",\"access_token\":\"" + Guid.NewGuid().ToString("N") + "\",\"expires_in\":\"" + expiresIn
                    + "\",\"scope\":\"" + Value(form, "scope") + "\"}";
            }
            else
            {
                status = 400;
                body = "{\"error\":\"invalid_client\"}";
            }
        }

        private static string Value(System.Collections.Generic.IDictionary<string, string> form, string key)
        {
            string value;
            return form.TryGetValue(key, out value) ? value : null;
        }
    }
}
