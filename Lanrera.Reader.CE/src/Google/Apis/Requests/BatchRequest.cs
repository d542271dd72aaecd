/*
 * Sends several queued client requests to a service in one HTTP call and routes each embedded
 * reply back to its caller. Queue stores each request with its response type and callback.
 * ExecuteAsync turns every request into an "application/http" part of one multipart/mixed POST to
 * the batch URL. It then splits the multipart reply by its boundary and parses each part into an
 * HttpResponseMessage. Replies are matched to queued requests by position, and the queue is
 * emptied only after every callback has run.
 */
namespace Google.Apis.Requests
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Text;
	using Google.Apis.Http;
	using Google.Apis.Json;
	using Google.Apis.Requests.Parameters;
	using Google.Apis.Services;
	using Google.Apis.Testing;
	using Google.Apis.Util;
	using System.Threading;
	using System.Threading.Tasks;

	public sealed partial class BatchRequest
	{
		/// <summary>
		/// Shared state between Queue and ExecuteAsync; list order decides which reply part each
		/// request receives.
		/// </summary>
		private readonly IList<QueuedRequest> queuedRequests;

		private readonly string batchUrl;

		private readonly IClientService service;

		public BatchRequest(IClientService service)
			: this(service, null)
		{
		}

		public BatchRequest(IClientService service, string batchUrl)
		{
			this.service = service;
			// A null batchUrl falls back to the service's BatchUri.
			this.batchUrl = batchUrl ?? service.BatchUri.ToString();
			queuedRequests = new List<QueuedRequest>();
		}

		public int Count => queuedRequests.Count;

		public void Queue<TResponse>(IClientServiceRequest request, OnResponse<TResponse> callback) where TResponse : class
		{
			queuedRequests.Add(new QueuedRequest<TResponse>
			{
				ClientRequest = request,
				ResponseType = typeof(TResponse),
				OnResponseCallback = callback
			});
		}

		public Task ExecuteAsync() => ExecuteAsync(CancellationToken.None);

		public async Task ExecuteAsync(CancellationToken cancellationToken)
		{
			var configurableHttpClient = service.HttpClient;
			var request = new HttpRequestMessage(HttpMethod.Post, batchUrl);
			var content = await CreateOuterRequestContent(queuedRequests.Select(r => r.ClientRequest)).ConfigureAwait(false);
			request.Content = content;
			var response = await configurableHttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
			var responseContentString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
			// First throws if the reply's Content-Type has no boundary parameter; surrounding
			// quotes are removed before splitting.
			var boundary = response.Content.Headers.ContentType.Parameters
				.First(p => p.Name == "boundary").Value.Trim('"');
			// Splitting on "--boundary" leaves the preamble first, so Skip(1) drops it; Take caps
			// the parts at the queue size, which also drops the closing "--" remainder.
			var parts = responseContentString
				.Split(new[] { "--" + boundary }, StringSplitOptions.None)
				.Skip(1)
				.Take(queuedRequests.Count)
				.ToList();
			// Part i is handed to queued request i, so fewer parts than requests leaves the later
			// callbacks unrun.
			for (var index = 0; index < parts.Count; index++)
			{
				var result = ParseAsHttpResponse(parts[index]);
				var queuedRequest = queuedRequests[index];
				var partContent = await result.Content.ReadAsStringAsync().ConfigureAwait(false);
				object deserializedContent = null;
				RequestError error = null;
				if (result.IsSuccessStatusCode)
				{
					// Only success statuses are deserialized into the queued response type; other
					// statuses produce a RequestError and null content instead.
					deserializedContent = service.Serializer.Deserialize(partContent, queuedRequest.ResponseType);
				}
				else
				{
					error = await service.DeserializeError(result).ConfigureAwait(false);
				}
				queuedRequest.Exec(deserializedContent, error, (int)result.StatusCode, result);
			}
			// Reached only if every part parsed and every callback returned; an exception leaves
			// the queue intact.
			queuedRequests.Clear();
		}

		[VisibleForTestOnly]
		internal static HttpResponseMessage ParseAsHttpResponse(string content)
		{
			// A new HttpResponseMessage defaults to status 200, which stays if the status line
			// cannot be parsed.
			var response = new HttpResponseMessage();
			var lines = content.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
			var index = 0;

			// Skip the part's own headers, then read the status line of the embedded response.
			while (index < lines.Length && lines[index].Length == 0)
			{
				index++;
			}
			while (index < lines.Length && lines[index].Length > 0)
			{
				index++;
			}
			while (index < lines.Length && lines[index].Length == 0)
			{
				index++;
			}
			if (index < lines.Length)
			{
				// For "HTTP/1.1 404 Not Found", statusParts[1] is "404", giving status 404.
				var statusParts = lines[index].Split(' ');
				int statusCode;
				if (statusParts.Length > 1 && int.TryParse(statusParts[1], out statusCode))
				{
					response.StatusCode = (HttpStatusCode)statusCode;
				}
				index++;
			}

			var contentHeaders = new List<KeyValuePair<string, string>>();
			for (; index < lines.Length && lines[index].Length > 0; index++)
			{
				var separator = lines[index].IndexOf(':');
				if (separator <= 0)
				{
					continue;
				}
				var name = lines[index].Substring(0, separator).Trim();
				var value = lines[index].Substring(separator + 1).Trim();
				// Headers the response collection rejects, such as Content-Type, are kept and
				// later applied to the content.
				if (!response.Headers.TryAddWithoutValidation(name, value))
				{
					contentHeaders.Add(new KeyValuePair<string, string>(name, value));
				}
			}

			// index points at the blank line ending the headers, so the body begins one line after
			// it; parts are rejoined with CRLF and trailing line breaks removed.
			var body = string.Join("\r\n", lines.Skip(index + 1)).TrimEnd('\r', '\n');
			response.Content = new StringContent(body);
			foreach (var header in contentHeaders)
			{
				// StringContent already sets its own Content-Type, so the parsed value replaces it
				// instead of being appended.
				response.Content.Headers.Remove(header.Key);
				response.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
			}
			return response;
		}

		[VisibleForTestOnly]
		internal static async Task<HttpContent> CreateOuterRequestContent(IEnumerable<IClientServiceRequest> requests)
		{
			// A fresh GUID in the boundary makes each batch body carry its own separator.
			var multipartContent = new MultipartContent("mixed", "batch_" + Guid.NewGuid());

			foreach (var request in requests)
			{
				var content = await CreateIndividualRequest(request).ConfigureAwait(false);
				multipartContent.Add(content);
			}

			return multipartContent;
		}

		[VisibleForTestOnly]
		internal static async Task<HttpContent> CreateIndividualRequest(IClientServiceRequest request)
		{
			// Each inner request is written out as raw HTTP text and sent as the body of one part.
			var content = new StringContent(await CreateRequestContentString(request.CreateRequest()).ConfigureAwait(false));
			content.Headers.ContentType.MediaType = "application/http";
			content.Headers.Add("Content-ID", "1");
			content.Headers.ContentType.Parameters.Add(new NameValueHeaderValue("msgtype", "request"));
			content.Headers.Add("Content-Transfer-Encoding", "binary");
			return content;
		}

		[VisibleForTestOnly]
		internal static async Task<string> CreateRequestContentString(HttpRequestMessage requestMessage)
		{
			var result = new StringBuilder();
			// Builds "METHOD URI", then one "Name: value" line per header, with multiple values
			// joined by ", ".
			result.Append(requestMessage.Method);
			result.Append(' ');
			result.Append(requestMessage.RequestUri.ToString());
			result.AppendLine();

			foreach (var header in requestMessage.Headers)
			{
				result.Append(header.Key);
				result.Append(": ");
				result.AppendLine(string.Join(", ", header.Value));
			}

			// The blank separator line and the body are written only when the request has content.
			if (requestMessage.Content != null)
			{
				foreach (var header in requestMessage.Content.Headers)
				{
					result.Append(header.Key);
					result.Append(": ");
					result.AppendLine(string.Join(", ", header.Value));
				}
				result.AppendLine();
				var content = await requestMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
				result.Append(content);
			}

			return result.ToString();
		}

		private class QueuedRequest
		{
			public IClientServiceRequest ClientRequest { get; set; }

			public Type ResponseType { get; set; }

			/// <summary>
			/// The base type ignores results; the generic subclass supplies the typed callback.
			/// </summary>
			public virtual void Exec(object deserializedContent, RequestError error, int httpStatusCode, HttpResponseMessage httpResponse)
			{
			}
		}

		private class QueuedRequest<TResponse> : QueuedRequest where TResponse : class
		{
			public OnResponse<TResponse> OnResponseCallback { get; set; }

			public override void Exec(object deserializedContent, RequestError error, int httpStatusCode, HttpResponseMessage httpResponse)
			{
				if (OnResponseCallback != null)
				{
					// The "as" cast yields null for error replies, where no content was
					// deserialized.
					OnResponseCallback(deserializedContent as TResponse, error, httpStatusCode, httpResponse);
				}
			}
		}
	}
}
