namespace Microsoft.AspNet.SignalR.Client
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Microsoft.AspNet.SignalR.Client.Http;
    using Microsoft.AspNet.SignalR.Client.Hubs;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    /// <summary>
    /// A proxy hub connection class.
    /// </summary>
    public class HubConnection : Connection, IHubConnection, IConnection
    {
        private readonly Dictionary<string, HubProxy> _hubs;
        internal readonly Dictionary<string, Action<HubResult>> _callbacks;
        private int _callbackId;
        /// <summary>
        /// Initializes a new instance of the <see cref="HubConnection"/> class.
        /// </summary>
        /// <param name="url">The URL to the endpoint.</param>
        /// <param name="queryString">The querystring data to pass in the connection URL.</param>
        /// <param name="useDefaultUrl">Determines if we automatically add the /signalr suffix to the url or not</param>
        public HubConnection(string url, IDictionary<string, string> queryString, bool useDefaultUrl)
            : base(UrlBuilder.Build(url, queryString, useDefaultUrl))
        {
            _callbacks = new Dictionary<string, Action<HubResult>>();
            _hubs = new Dictionary<string, HubProxy>();
        }
        /// <summary>
        /// Called when the connection starts reconnecting.
        /// </summary>
        internal override void OnReconnecting()
        {
            foreach (var item in _hubs.Values)
            {
                item.RemoveSubscriptions();
            }
            base.OnReconnecting();
        }
        /// <summary>
        /// The callback called when a message is received on this connection.
        /// </summary>
        /// <param name="message">The message that was received.</param>
        protected override void OnMessageReceived(JToken message)
        {
            // Replies to pending calls carry an Id; a message without one is not a reply and goes
            // to the base handling instead.
            var result = message.ToObject<HubResult>();
            if (result.Id == null)
            {
                base.OnMessageReceived(message);
            }
            else
            {
                // Remove the callback then invoke it
                Action<HubResult> callback;
                // A reply whose id has no registered callback, because it was already handled or
                // never registered, is dropped without error.
                bool found;
                lock (_callbacks)
                {
                    // Removing before invoking means each callback runs at most once, even if the
                    // same id arrives again.
                    found = _callbacks.TryGetValue(result.Id, out callback);
                    if (found)
                    {
                        _callbacks.Remove(result.Id);
                    }
                }
                if (found)
                {
                    callback(result);
                }
            }
        }
        /// <summary>
        /// The callback called when this connection is sending data.
        /// </summary>
        /// <returns>The data that will be sent.</returns>
        protected override string OnSending()
        {
            // One entry per created proxy, named by its dictionary key; with no proxies this
            // serializes to an empty JSON array.
            var hubs = _hubs.Select(p => new HubRegistrationData { Name = p.Key });
            return JsonConvert.SerializeObject(hubs);
        }
        /// <summary>
        /// Called when a connection is closed.
        /// </summary>
        protected override void OnClosed()
        {
            // Pending callbacks are discarded on close, so their results are never delivered.
            lock (_callbacks)
            {
                _callbacks.Clear();
            }
            foreach (var item in _hubs.Values)
            {
                item.RemoveSubscriptions();
            }
            base.OnClosed();
        }
        /// <summary>
        /// Creates a <see cref="IHubProxy"/>.
        /// </summary>
        /// <param name="hubName">Name of the hub.</param>
        /// <returns></returns>
        public IHubProxy CreateHubProxy(string hubName)
        {
            HubProxy hubProxy;
            // One proxy per hub name: repeated calls with the same name return the same instance.
            // Names are matched case-sensitively by the default string comparer.
            if (!_hubs.TryGetValue(hubName, out hubProxy))
            {
                hubProxy = new HubProxy(this, hubName);
                _hubs[hubName] = hubProxy;
            }
            return hubProxy;
        }
        string IHubConnection.RegisterCallback(Action<HubResult> callback)
        {
            // Ids start at "1" and rise by one; Interlocked keeps concurrent registrations from
            // drawing the same number. Past int.MaxValue the counter wraps to negative values.
            var id = (Interlocked.Increment(ref _callbackId)).ToString();
            lock (_callbacks)
            {
                _callbacks[id] = callback;
            }
            return id;
        }
        void IHubConnection.RemoveCallback(string callbackId)
        {
            lock (_callbacks)
            {
                _callbacks.Remove(callbackId);
            }
        }
    }
}
