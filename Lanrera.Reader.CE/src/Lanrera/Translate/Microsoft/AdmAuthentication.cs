/*
 * Fetches an access token by posting client credentials as a form to the token service and caches
 * it for callers, then refreshes it in the background. CreateAsync builds the object and runs
 * InitAsync, which fetches the first token and arms the timer with the token's lifetime as both
 * due time and period. Each timer tick posts the same request body again and replaces the cached
 * token. If a renewal fails, the timer is set to fire once more after 650 ms. Dispose stops the
 * timer.
 */
using Lanrera.Common;
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;

namespace Lanrera.Translate.Microsoft
{
    public class AdmAuthentication : IDisposable
    {
        public static readonly string DatamarketAccessUri;
        private string clientId;
        private string cleintSecret;
        /// <summary>
        /// Built once in the constructor and reused for every token request.
        /// </summary>
        private string request;
        private AdmAccessToken token;
        private Timer accessTokenRenewer;
        /// <summary>
        /// The token service's address comes from the app setting DatamarketAccessUri.
        /// </summary>
        static AdmAuthentication()
        {
            DatamarketAccessUri = ConfigurationManager.AppSettings["DatamarketAccessUri"];
        }
        public static async Task<AdmAuthentication> CreateAsync(string clientId, string clientSecret)
        {
            // Use this rather than the constructor alone, which leaves the token null and the
            // timer unarmed.
            return await new AdmAuthentication(clientId, clientSecret).InitAsync();
        }
        public AdmAuthentication(string clientId, string clientSecret)
        {
            this.clientId = clientId;
            this.cleintSecret = clientSecret;
            // Escaping keeps an & or = inside the credentials from splitting the form body into
            // extra fields.
            this.request = string.Format("grant_type=client_credentials&client_id={0}&client_secret={1}&scope={2}",
                Uri.EscapeDataString(clientId), Uri.EscapeDataString(clientSecret), Uri.EscapeDataString("http://api.microsofttranslator.com"));
            // Dormant until InitAsync knows the token's lifetime.
            this.accessTokenRenewer = new Timer(OnTokenExpired, this, TimeSpan.FromMilliseconds(-1.0), TimeSpan.FromMilliseconds(-1.0));
        }
        private async Task<AdmAuthentication> InitAsync()
        {
            this.token = await HttpPostAsync(DatamarketAccessUri, this.request);
            // Renewed each time the token expires.
            TimeSpan timespan = TimeSpan.FromSeconds(double.Parse(this.token.expires_in, CultureInfo.InvariantCulture));
            this.accessTokenRenewer.Change(timespan, timespan);
            return this;
        }
        public AdmAccessToken GetAccessToken()
        {
            // Null until InitAsync completes; later the timer callback may replace it at any time.
            return token;
        }
        private async Task RenewAccessToken()
        {
            AdmAccessToken token = await HttpPostAsync(DatamarketAccessUri, this.request);
            this.token = token;
        }
        private async Task OnTokenExpiredCallback(object state)
        {
            try
            {
                await RenewAccessToken();
            }
            catch (Exception)
            {
                this.accessTokenRenewer.Change(TimeSpan.FromMilliseconds(650.0), TimeSpan.FromMilliseconds(-1.0));
            }
        }
        private async Task<AdmAccessToken> HttpPostAsync(string DatamarketAccessUri, string requestDetails)
        {
            // A refusal (400 invalid_client) throws WebException.
            WebRequest webRequest = WebRequest.Create(DatamarketAccessUri);
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            // ASCII is enough because every value in the body was percent-escaped.
            byte[] bytes = Encoding.ASCII.GetBytes(requestDetails);
            using (Stream outputStream = await webRequest.GetRequestStreamAsync())
            {
                outputStream.Write(bytes, 0, bytes.Length);
            }
            using (WebResponse webResponse = await webRequest.GetResponseAsync())
            {
                var serializer = new DataContractJsonSerializer(typeof(AdmAccessToken));
                // Reads the JSON response body into an AdmAccessToken.
                AdmAccessToken admAccessToken = (AdmAccessToken)serializer.ReadObject(webResponse.GetResponseStream());
                return admAccessToken;
            }
        }
        public void Dispose()
        {
            accessTokenRenewer.Dispose();
        }
        /// <summary>
        /// The timer needs a void callback, so it awaits the Task-returning method, which catches
        /// renewal errors itself.
        /// </summary>
        private async void OnTokenExpired(object state)
        {
            await OnTokenExpiredCallback(state);
        }
    }
}
