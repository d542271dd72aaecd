using System;
using System.Net.Http;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Testing;
using Google.Apis.Util;

namespace Google.Apis.Http
{
    /// <summary>
    /// Throws an exception if an HTTP request's URL has too many characters in it.
    ///
    /// This is useful for catching very very very long URLs that, for example, repeat a parameter
    /// hundreds of times. There are cases in the wild where an application could easily produce
    /// a 100K+ character URL and send it to Google API endpoints, where credentials are attached
    /// as query parameters. If Google access logs capture such a URL, this enormous log record
    /// cannot be deleted due to the auth token and could slow down, crash, or inflate storage costs
    /// of the log system; it's an authenticated DoS.
    ///
    /// Configurable per installation so apps needing very long URLs can raise this as needed, but
    /// preset to a maximum URL length recommended by
    /// http://www.faqs.org/rfcs/rfc2616.html section 3.2.1
    /// </summary>
    [VisibleForTestOnly]
    public class MaxUrlLengthInterceptor : IHttpExecuteInterceptor
    {
        private readonly uint _maxUrlLength;

        /// <summary>Constructs the interceptor.</summary>
        /// <param name="maxUrlLength">The maximum length of URL to permit.</param>
        public MaxUrlLengthInterceptor(uint maxUrlLength)
        {
            _maxUrlLength = maxUrlLength;
        }

        /// <inheritdoc/>
        public Task InterceptAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Counts the characters of the address exactly as it was supplied, before any escaping
            // the Uri class may apply.
            int urlLength = request.RequestUri.OriginalString.Length;
            // The int and uint operands are both widened to long, so the comparison cannot
            // overflow. A URL exactly at the limit passes, and a limit of 0 rejects every
            // non-empty address.
            if (urlLength > _maxUrlLength)
            {
                // Informative exception message w/ a helpful stack trace to show who's doing it:
                // N.B. do NOT leak request.RequestUri *AT ALL* in this message...it often contains
                // secret authz credentials
                throw new ApplicationException(
                    $"MaxUrlLengthInterceptor: Rejecting a {urlLength}-character URL because it was " +
                    $"too long or may be the result of an infinite loop. Configured length " +
                    $"limit: {_maxUrlLength}. URL redacted; see stack trace for responsible code.");
            }

            // The check is synchronous, so a completed task is returned. Task.CompletedTask does
            // not exist on .NET Framework 4.5.
            return Task.FromResult(0);
        }
    }
}
