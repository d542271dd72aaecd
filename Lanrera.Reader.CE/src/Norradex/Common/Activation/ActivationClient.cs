/*
 * Connects to a SignalR hub, calls its Hello method through a hub proxy and logs any "add"
 * messages the hub pushes. CreateAsync builds the client and completes only once the connection
 * has started, so Hello is meant for the instance it returns.
 */
using Norradex.Common;
using Norradex.Common.IO;
using Microsoft.AspNet.SignalR.Client;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace Norradex.Common.Activation
{
    public class ActivationClient
    {
        public async Task<string> Hello(string msg)
        {
            string res = await hubProxy.Invoke<string>("Hello", msg);
            return res;
        }


        public static Task<ActivationClient> CreateAsync(Uri uri = null, string hub = null)
        {
            // StartNew returns a task of a task; Unwrap gives one that finishes when ConnectAsync
            // does.
            return Task.Factory.StartNew(() => new ActivationClient().ConnectAsync(uri, hub)).Unwrap();
        }

        HubConnection hubConnection;
        IHubProxy hubProxy;

        readonly string hub;

        readonly string uri;

        async Task<ActivationClient> ConnectAsync(Uri uri, string hub)
        {

            hubConnection = new HubConnection(uri.ToString());
            hubProxy = hubConnection.CreateHubProxy(hub);

            hubProxy.On<string>("add", param => { Debug.WriteLine("Adding " + param); });

            await hubConnection.Start();
            return this;
        }
    }
}
