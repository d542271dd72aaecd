/*
 * Client-side SignalR contracts. IConnection holds connection settings, identity tokens, state and
 * the hooks a transport calls back into. IHubProxy invokes server hub methods and subscribes to
 * events, and TraceLevels filters diagnostic output. Transports report incoming data, errors,
 * slowness and reconnection through the On methods, and stamp activity with MarkLastMessage and
 * MarkActive.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client.Http;
using Microsoft.AspNet.SignalR.Client.Hubs;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR.Client
{
    public enum ConnectionState
    {
        Connecting,
        Connected,
        Reconnecting,
        Disconnected,
    }

    public interface IConnection
    {
        Version Protocol { get; set; }

        TimeSpan TransportConnectTimeout { get; set; }

        TimeSpan TotalTransportConnectTimeout { get; }

        TimeSpan ReconnectWindow { get; set; }

        KeepAliveData KeepAliveData { get; set; }

        string MessageId { get; set; }

        string GroupsToken { get; set; }

        IDictionary<string, object> Items { get; }

        string ConnectionId { get; }

        string ConnectionToken { get; }

        string Url { get; }

        string QueryString { get; }

        ConnectionState State { get; }

        IClientTransport Transport { get; }

        DateTime LastMessageAt { get; }

        DateTime LastActiveAt { get; }

        IWebProxy Proxy { get; set; }

        X509CertificateCollection Certificates { get; }

        /// <summary>
        /// ChangeState takes the expected old state as well as the new one and returns a bool. This
        /// lets an implementation refuse a transition when the current state is not the expected
        /// one.
        /// </summary>
        bool ChangeState(ConnectionState oldState, ConnectionState newState);

        IDictionary<string, string> Headers { get; }

        ICredentials Credentials { get; set; }

        CookieContainer CookieContainer { get; set; }

        JsonSerializer JsonSerializer { get; }

        void Stop();

        void Stop(Exception error);

        void Disconnect();

        Task Send(string data);

        /// <summary>
        /// Incoming data arrives as a parsed JToken, and the connection's JsonSerializer is the one
        /// available for turning it into typed values.
        /// </summary>
        void OnReceived(JToken data);

        void OnError(Exception ex);

        void OnReconnecting();

        void OnReconnected();

        void OnConnectionSlow();

        void PrepareRequest(IRequest request);

        void MarkLastMessage();

        void MarkActive();

        void Trace(TraceLevels level, string format, params object[] args);
    }

    public interface IHubProxy
    {
        JToken this[string name] { get; set; }

        Task Invoke(string method, params object[] args);

        Task<T> Invoke<T>(string method, params object[] args);

        /// <summary>
        /// These last two overloads also pass intermediate progress values to onProgress. Only the
        /// TResult overload returns a typed final result.
        /// </summary>
        Task Invoke<T>(string method, Action<T> onProgress, params object[] args);

        Task<TResult> Invoke<TResult, TProgress>(string method, Action<TProgress> onProgress, params object[] args);

        Subscription Subscribe(string eventName);

        JsonSerializer JsonSerializer { get; }
    }

    /// <summary>
    /// This is a Flags enum, so values combine bitwise. All is 7, the union of Messages, Events and
    /// StateChanges (1 | 2 | 4).
    /// </summary>
    [Flags]
    public enum TraceLevels
    {
        None = 0,
        Messages = 1,
        Events = 2,
        StateChanges = 4,
        All = 7,
    }
}
