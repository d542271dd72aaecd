using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Lanrera.StandInServers;
using Norradex.Common;
using Norradex.Common.Activation;
using Norradex.Common.NotifyPropertyChanged;
using Norradex.Common.Windows.IO;
using Xunit;

namespace Lanrera.Tests
{
    public class NorradexTests
    {
        private class Model : NorradexNotifyPropertyChanged
        {
            public int A { get; set; }
            public string B { get; set; }
        }

        [Fact]
        public void CryptExRoundTripsDictionariesAndDocuments()
        {
            // Iterations is static, so lowering it here also applies to any later encryption in
            // the same run.
            CryptEx.Iterations = 2;
            var plain = new Dictionary<string, string> { { "salt1", "hello" }, { "salt2", "world" } };
            var cipher = plain.Encrypt("secret");
            // Keys pass through unchanged and only values are encrypted.
            Assert.Equal(plain.Keys, cipher.Keys);
            Assert.NotEqual("hello", cipher["salt1"]);
            Assert.Equal(plain, cipher.Decrypt("secret"));
            Assert.ThrowsAny<System.Security.Cryptography.CryptographicException>(() => cipher.Decrypt("wrong"));

            // A document is encrypted chunk by chunk, its text split as a serialized dictionary.
            var doc = XDocument.Parse("<r><![CDATA[a!>b!>c]]></r>");
            // The expected pieces pair up as key then value, with the text cut at the <! and !>
            // markers: <r> with [CDATA[a, and b with c]]></r>.
            var chunks = Encoding.ASCII.GetString(doc.Encrypt("secret")).Deserialize().Decrypt("secret");
            Assert.Equal(new Dictionary<string, string> { { "<r>", "[CDATA[a" }, { "b", "c]]></r>" } }, chunks);
        }

        [Fact]
        public void PipeClientGreetsReadsAndSends()
        {
            // A fresh GUID keeps this pipe name from clashing with other runs.
            var name = "lanrera-test-" + Guid.NewGuid().ToString("N");
            using (var server = new NamedPipeServerStream(name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
            {
                var client = new IPCClient(name) { Name = "reader" };
                var connected = new ManualResetEventSlim();
                var read = new TaskCompletionSource<string>();
                client.PipeConnected += (s, e) => connected.Set();
                client.PipeRead += (s, e) => read.TrySetResult(Encoding.UTF8.GetString(e.PBuffer, 0, e.ReadLen));
                // Not awaited: the client connects in the background while the server accepts.
                // Each side then sends its Name as a JSON object, and ConnectedTo holds the name
                // the server answered with.
                client.ConnectAndReadAsync("agent");

                Assert.True(server.WaitForConnectionAsync().Wait(20000));
                Assert.Equal("{\"Name\":\"reader\"}", ReadMessage(server));
                WriteMessage(server, "{\"Name\":\"host\"}");
                Assert.True(connected.Wait(10000));
                Assert.Equal("host", client.ConnectedTo);

                // Non-ASCII text checks that PipeRead hands over ReadLen raw bytes, which the
                // handler decodes as UTF-8.
                WriteMessage(server, "你好");
                Assert.True(read.Task.Wait(10000));
                Assert.Equal("你好", read.Task.Result);

                client.SendAsync("hi");
                Assert.Equal("hi", ReadMessage(server));
            }
        }

        /// <summary>
        /// One Read takes what one write delivered, up to 4096 bytes, since the messages carry no
        /// length or delimiter.
        /// </summary>
        private static string ReadMessage(PipeStream pipe)
        {
            var buffer = new byte[4096];
            int n = pipe.Read(buffer, 0, buffer.Length);
            return Encoding.UTF8.GetString(buffer, 0, n);
        }

        private static void WriteMessage(PipeStream pipe, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            pipe.Write(bytes, 0, bytes.Length);
            pipe.Flush();
        }

        [Fact]
        public async Task ActivationMeetsTheHubsRefusal()
        {
            using (var hub = new ActivationHubStandIn())
            {
                var error = await Record.ExceptionAsync(() => ActivationClient.CreateAsync(new Uri(hub.BaseUri, "signalr"), "activation"));
                Assert.NotNull(error);
                Assert.Contains("Forbidden", error.ToString());
            }
        }

        [Fact]
        public void BulkCollectionRaisesOneReset()
        {
            var items = new BulkObservableCollection<int>();
            var actions = new List<NotifyCollectionChangedAction>();
            items.CollectionChanged += (s, e) => actions.Add(e.Action);
            // AddRange raises one Reset for the whole range, while a single Add still raises Add.
            items.AddRange(new[] { 1, 2, 3 });
            items.Add(4);
            Assert.Equal(new[] { 1, 2, 3, 4 }, items);
            Assert.Equal(new[] { "Reset", "Add" }, actions.Select(a => a.ToString()));
        }

        [Fact]
        public void HelpersYieldAndRaiseEveryProperty()
        {
            Assert.Equal(new[] { 7 }, 7.Yield());
            // The test never assigns A or B, so the recorded names come only from
            // RaiseAllPropertiesChanged.
            var model = new Model();
            var changed = new List<string>();
            model.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            model.RaiseAllPropertiesChanged();
            Assert.Equal(new[] { "A", "B" }, changed.OrderBy(n => n));
        }
    }
}
