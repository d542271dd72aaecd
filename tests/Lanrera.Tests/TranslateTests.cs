using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Lanrera.StandInServers;
using Lanrera.Translate;
using Lanrera.Translate.Microsoft;
using Xunit;

namespace Lanrera.Tests
{
    /// <summary>
    /// The token test waits on timed renewals and the timer test on timed callbacks, so they
    /// run alone, after the others.
    /// </summary>
    [CollectionDefinition("Timed", DisableParallelization = true)]
    public class TimedCollection
    {
    }

    [Collection("Timed")]
    public class TranslateTests
    {
        [Fact]
        public void ResultsPairTextsWithTranslationsAndHashTheSource()
        {
            // Texts and translations pair by position: two texts with one translation leave the
            // second translation empty, and null inputs give an empty array.
            var results = TranslationResult.BuildArray(new[] { "你好", "再见" }, new[] { "hello" }, "zh", "en");
            Assert.Equal(new[] { "hello", "" }, results.Select(r => r.Translation));
            Assert.Equal("你好 (zh->en): hello", results[0].ToString());
            Assert.Empty(TranslationResult.BuildArray(null, null, "zh", "en"));

            // The hash ignores Translation, since changing it keeps the hash, but it changes with
            // the target language.
            var hash = results[0].SetHash();
            results[0].Translation = "hi";
            Assert.Equal(hash, results[0].SetHash());
            Assert.Equal(64, hash.Length);
            Assert.NotEqual(hash, new TranslationResult("你好", "zh", "de").SetHash());
        }

        [Fact]
        public async Task TokenIsIssuedForGoodCredentialsRenewedAndRefusedOtherwise()
        {
            // The lifetime reported back as expires_in is 1, so a renewed token appears well
            // inside the 10-second wait.
            var service = new TranslatorTokenServiceStandIn("reader", "s3cret", 1, 47811);
            try
            {
                using (var auth = await AdmAuthentication.CreateAsync("reader", "s3cret"))
                {
                    var first = auth.GetAccessToken();
                    Assert.Equal(32, first.access_token.Length);
                    Assert.Equal("1", first.expires_in);
                    Assert.True(SpinWait.SpinUntil(() => auth.GetAccessToken().access_token != first.access_token, 10000));

                    // While the service is away, renewals fail and are retried until it is back.
                    service.Dispose();
                    // Waiting past the lifetime while the service is down makes renewal fail; the
                    // last token stays readable until a renewal succeeds on the restarted service.
                    Thread.Sleep(2000);
                    var kept = auth.GetAccessToken();
                    service = new TranslatorTokenServiceStandIn("reader", "s3cret", 1, 47811);
                    Assert.True(SpinWait.SpinUntil(() => auth.GetAccessToken().access_token != kept.access_token, 10000));
                }
                // Wrong credentials surface as a WebException whose response is 400 Bad Request.
                var error = await Assert.ThrowsAsync<WebException>(() => AdmAuthentication.CreateAsync("reader", "wrong"));
                Assert.Equal(HttpStatusCode.BadRequest, ((HttpWebResponse)error.Response).StatusCode);
            }
            finally
            {
                service.Dispose();
            }
        }
    }
}
