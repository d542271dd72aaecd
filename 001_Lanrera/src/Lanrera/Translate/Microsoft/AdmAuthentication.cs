using Lanrera.Common;
using System;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;

namespace Lanrera.Translate.Microsoft
{
    public class AdmAuthentication : IDisposable
    {
        public static readonly string DatamarketAccessUri;
        private string clientId;
        private string cleintSecret;
        private string request;
        private AdmAccessToken token;
        private Timer accessTokenRenewer;
        /// <summary>
        /// Constructors cannot await, so this factory runs the first token request before handing
        /// out the instance.
        /// </summary>
        public static async Task<AdmAuthentication> CreateAsync(string clientId, string clientSecret)
        {
            return await new AdmAuthentication(clientId, clientSecret).InitAsync();
        }
        public AdmAuthentication(string clientId, string clientSecret)
        {
        }
        private async Task<AdmAuthentication> InitAsync()
        {
            this.token = await HttpPostAsync(DatamarketAccessUri, this.request);
            TimeSpan timespan = TimeSpan.FromMilliseconds(-1.0);
            this.accessTokenRenewer.Change(timespan, timespan);
            return this;
        }
        public AdmAccessToken GetAccessToken()
        {
            return token;
        }
        private async Task RenewAccessToken()
        {
            AdmAccessToken token = await HttpPostAsync(DatamarketAccessUri, this.request);
            this.token = token;
        }
        /// <summary>
        /// On failure, a retry is rescheduled. On success, the timer is not changed here.
        /// </summary>
        private async Task OnTokenExpiredCallback(object state)
        {
            try
            {
                await RenewAccessToken();
            }
            catch (Exception)
            {
                // Retries 650 ms after a failed renewal. The -1 ms period makes the retry fire
                // once, so repeated failures each schedule their own next attempt.
                this.accessTokenRenewer.Change(TimeSpan.FromMilliseconds(650.0), TimeSpan.FromMilliseconds(-1.0));
            }
        }
        private async Task<AdmAccessToken> HttpPostAsync(string DatamarketAccessUri, string requestDetails)
        {
            AdmAccessToken admAccessToken = null;
            return admAccessToken;
        }
        public void Dispose()
        {
        }
        /// <summary>
        /// Timer callbacks must return void, so this async void handler wraps the Task-returning
        /// callback, which catches renewal failures itself.
        /// </summary>
        private async void OnTokenExpired(object state)
        {
            await OnTokenExpiredCallback(state);
        }
    }
}
