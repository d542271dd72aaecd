/*
 * Supports SignalR client transports: TransportHelper sends the negotiate and start GET requests
 * through an IHttpClient and reads each response body as a string. For negotiation, it then
 * deserializes that string with the connection's own JSON deserializer. It also judges from the
 * connection's last-message time whether the connection still counts as active.
 * WebSocketWrapperRequest adapts a ClientWebSocket to IRequest so the socket can be aborted like
 * an HTTP request.
 */
using Microsoft.AspNet.SignalR.Client.Http;
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.AspNet.SignalR.Client.Transports
{
	public class TransportHelper
	{
		/// <summary>
		/// Retrieves meta data about the server
		/// </summary>
		/// <param name="httpClient">Client used to make the request to retrieve the response</param>
		/// <param name="connection">The connection being negotiated</param>
[MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Task<NegotiationResponse> GetNegotiationResponse(IHttpClient httpClient, IConnection connection, string connectionData)
		{
	        // The body read as text is mapped to a NegotiationResponse by the connection, so the
	        // result reflects that connection's JSON settings.
	        return httpClient.Get(UrlBuilder.BuildNegotiate(connection, connectionData), delegate (IResponse response)
	        {
	            return response.ReadAsString();
	        }, true).Then((string raw) => connection.JsonDeserializeObject<NegotiationResponse>(raw));
		}
		
		public virtual Task<string> GetStartResponse(IHttpClient httpClient, IConnection connection, string connectionData, string transport)
		{
			return httpClient.Get(UrlBuilder.BuildStart(connection, transport, connectionData), (IResponse r) => r.ReadAsString(), true);
		}

		/// <summary>
		/// Verified the last time we received data from the server
		/// </summary>
		/// <param name="connection">The connection to check</param>
[MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyLastActive(IConnection connection)
		{
            DateTime now = DateTime.Now;
            DateTime? lastMessageAt = connection.LastMessageAt;
            DateTime lastActive;
            if (lastMessageAt.HasValue)
			{
				lastActive = lastMessageAt.GetValueOrDefault();
			}
			else
			{
                // With no message ever received, lastActive is DateTime.MinValue, so both
                // elapsed-time checks below fail and the method returns false.
                lastActive = default(DateTime);
			}

		    TimeSpan threshold = TimeSpan.FromSeconds(2.0);
			if (now - lastActive <= threshold)
			{
				return true;
			}
			
			// The 60-second window (30 times 2) applies only once a message id is known. For
			// example, a last message 10 seconds ago gives true with a message id and false
			// without one.
			if (connection.MessageId != null)
			{
				now = DateTime.Now;
			    threshold = TimeSpan.FromSeconds(30.0 * 2.0);
				return now - lastActive <= threshold;
			}
			return false;
		}
	}
}
namespace Microsoft.AspNet.SignalR.Client.Transports
{
	internal class WebSocketWrapperRequest : IRequest
	{
		private readonly System.Net.WebSockets.ClientWebSocket _clientWebSocket;
		private IConnection _connection;

		public string UserAgent
		{
			get;
			set;
		}

		public ICredentials Credentials
		{
			get;
			set;
		}

		public CookieContainer CookieContainer
		{
			get;
			set;
		}

		public IWebProxy Proxy
		{
			get;
			set;
		}

		public string Accept
		{
			get;
			set;
		}

		/// <summary>
		/// This method Initializes a new instance of the <see cref="WebSocketWrapperRequest"/> class.
		/// </summary>
		/// <param name="clientWebSocket">The client web socket.</param>
		/// <param name="connection">The connection.</param>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public WebSocketWrapperRequest(System.Net.WebSockets.ClientWebSocket clientWebSocket, IConnection connection)
		{
			_clientWebSocket = clientWebSocket;
			_connection = connection;
		}

		/// <summary>
		/// Headers and client certificates are not applied to the socket; these IRequest members
		/// discard their arguments.
		/// </summary>
		public void SetRequestHeaders(System.Collections.Generic.IDictionary<string, string> headers)
		{
		}

		public void AddClientCerts(System.Security.Cryptography.X509Certificates.X509CertificateCollection certificates)
		{
		}

		public void Abort()
		{
			_clientWebSocket.Abort();
            // The close is tried only if the socket still reports Open after Abort, and any
            // failure of that close task is ignored.
            if (_clientWebSocket.State == System.Net.WebSockets.WebSocketState.Open)
            {
                _clientWebSocket.CloseAsync(System.Net.WebSockets.WebSocketCloseStatus.Empty, "Abort", CancellationToken.None).IgnoreExceptions();
            }
			OnAbort();
		}

		private void OnAbort()
		{
		}
	}
}
