using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http;

using Google.Apis.Json;
using Google.Apis.Services;

namespace Google.Apis.Requests
{
    /// <summary>
    /// Extensions method for the <see cref="System.Net.Http.HttpRequestMessage"/> class in order to set custom content 
    /// copressed if gzip enabled.
    /// </summary>
    internal static class HttpRequestMessageExtenstions
    {
        /// <summary>
        /// Serialized the object of the given body and sets it as a <see cref="StringContent"/> or 
        /// <see cref="ByteArrayContent"/> as a content of the given request.
        /// If compression is enabled an adequeted gzip header is also added to the request.
        /// </summary>
        internal static void SetRequestSerailizedContent(this HttpRequestMessage request, IClientService service, object body, bool gzipEnabled)
        {
#pragma warning disable 168
            // A null body leaves the request content unchanged and serializes nothing.
            if (body != null)
            {
                var serializedContent = service.Serializer.Serialize(body);
                request.Content = gzipEnabled ? CreateZipContent(serializedContent) : new StringContent(serializedContent, System.Text.Encoding.UTF8, "application/json");
            }
#pragma warning restore 168
        }

        /// <summary>Creates a gzip content zipped from the given string.</summary>
        internal static HttpContent CreateZipContent(string content)
        {
            byte[] unzippedReuest = System.Text.Encoding.UTF8.GetBytes(content);
            System.IO.Stream memoryStream = new System.IO.MemoryStream();
            // leaveOpen is true so that disposing the gzip stream, which completes the compressed
            // data, does not close the memory stream the content still reads.
            using (var zip = new System.IO.Compression.GZipStream(memoryStream, CompressionMode.Compress, true))
            {
                zip.Write(unzippedReuest, 0, unzippedReuest.Length);
            }

            // Rewind after compressing, or the content would be read from the end and send an
            // empty body.
            memoryStream.Position = 0;
            var zippedContent = new StreamContent(memoryStream);
            zippedContent.Headers.Add("Content-Encoding", "gzip");
            // The payload is still JSON; only its encoding is gzip.
            zippedContent.Headers.Add("Content-Type", "application/json");
            return zippedContent;
        }
    }
}
