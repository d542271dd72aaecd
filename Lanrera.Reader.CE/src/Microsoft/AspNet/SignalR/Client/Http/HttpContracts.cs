/*
 * The HTTP layer the client uses. IHttpClient is initialized with a connection and then issues GET
 * or POST requests. The caller configures each IRequest through the prepareRequest callback, and
 * the result is a disposable IResponse whose body is read as a stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.AspNet.SignalR.Client.Http
{
    public interface IHttpClient
    {
        void Initialize(IConnection connection);

        Task<IResponse> Get(string url, Action<IRequest> prepareRequest, bool isLongRunning);

        Task<IResponse> Post(string url, Action<IRequest> prepareRequest, IDictionary<string, string> postData, bool isLongRunning);
    }

    public interface IRequest
    {
        string UserAgent { get; set; }

        string Accept { get; set; }

        void Abort();

        void SetRequestHeaders(IDictionary<string, string> headers);
    }

    public interface IResponse : IDisposable
    {
        Stream GetStream();
    }
}
