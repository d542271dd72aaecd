// Base of the loopback stand-ins for servers that cannot be had: an HttpListener on 127.0.0.1
// and a given or free port, answering each request through Answer until disposed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Lanrera.StandInServers
{
    public abstract class LoopbackServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        protected LoopbackServer(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUri = new Uri("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add(BaseUri.ToString());
            listener.Start();
            Task.Run(Serve);
        }

        public Uri BaseUri { get; }

        /// <summary>
        /// Writes the reply: status code, content type and body.
        /// </summary>
        protected abstract void Answer(HttpListenerRequest request, out int status, out string contentType, out string body);

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }
                Answer(context.Request, out int status, out string contentType, out string body);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        protected static string ReadBody(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
