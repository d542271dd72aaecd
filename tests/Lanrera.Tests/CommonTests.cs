/*
 * Exercises Lanrera.Common helpers directly: notifications from Data and BaseFlag, search-link
 * encoding, the Timer, query-string parsing, the deployment manifest, and the lookups of the Start
 * Menu shortcut and the updater path. Item and Search serve only to reach Data's notifications and
 * a BaseSearch. The last two tests change the real machine, a shortcut in the user's Start Menu
 * and keys under HKEY_LOCAL_MACHINE, and delete them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Lanrera.Common;
using Lanrera.Common.Windows;
using Microsoft.Win32;
using Xunit;

namespace Lanrera.Tests
{
    /// <summary>
    /// xUnit runs classes sharing the "Timed" collection one after another, not in parallel.
    /// </summary>
    [Collection("Timed")]
    public class CommonTests
    {
        private class Item : Lanrera.Common.Data
        {
            public void Notify(string message, int level) => onNotify(message, level);
            public void Notify(Exception ex) => onNotify(ex);
        }

        private class Search : BaseSearch
        {
        }

        [Fact]
        public void DataNotifiesStatusAndMessages()
        {
            var item = new Item();
            var changed = new List<string>();
            var notes = new List<NotifyEventArgs>();
            item.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            item.NotifyReceived += (s, e) => notes.Add(e);

            item.Status = "ready";
            item.Notify("hello", 2);
            item.Notify(new InvalidOperationException("outer", new Exception("inner")));

            // Setting Status raised one PropertyChanged with an empty name, not "Status"; the
            // Notify calls raised none.
            Assert.Equal(new[] { "" }, changed);
            Assert.Equal("hello", notes[0].Message);
            Assert.Equal(2, notes[0].Level);
            // An exception becomes an Error-level note on a new line listing its own message, then
            // its inner exception's.
            Assert.Equal((int)NotifyEventArgs.LogLevel.Error, notes[1].Level);
            Assert.True(notes[1].IsNewline);
            Assert.Equal(new[] { "outer", "inner" }, notes[1].SubMessages);
        }

        [Fact]
        public void FlagNotifiesAndAddsItself()
        {
            var flag = new BaseFlag { Name = "touch" };
            var changed = new List<string>();
            flag.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            flag.IsOn = false;
            flag.IsEnabled = false;
            var flags = new Dictionary<string, IFlag>();
            flag.AddTo(flags);

            // Each setter raised one change under its own name; AddTo stores the flag itself under
            // its Name.
            Assert.Equal(new[] { "IsOn", "IsEnabled" }, changed);
            Assert.Same(flag, flags["touch"]);
            Assert.False(flags["touch"].IsOn);
        }

        [Fact]
        public void SearchLinkEncodesTheQueryInItsEncoding()
        {
            var search = new Search { LinkTemplate = "http://search.example/?q={0}" };
            search.EncodingName = "utf-8";
            // The query is percent-encoded from its bytes in EncodingName, in lower-case hex: 中 is
            // E4 B8 AD in UTF-8, D6 D0 in GB2312 and A4 A4 in Big5.
            Assert.Equal("http://search.example/?q=%e4%b8%ad", search.GenerateLink("中"));
            search.EncodingName = "gb2312";
            Assert.Equal("http://search.example/?q=%d6%d0", search.GenerateLink("中"));
            search.EncodingName = "big5";
            Assert.Equal("http://search.example/?q=%a4%a4", search.GenerateLink("中"));
        }

        [Fact]
        public void TimerRunsPeriodicallyAndOnce()
        {
            int periodic = 0, once = 0;
            // The first timer fires at once and then every 20 ms; the second fires once after 10
            // ms, its infinite period meaning no repeat.
            using (var timer = new Lanrera.Common.Timer(_ => Interlocked.Increment(ref periodic), null, TimeSpan.Zero, TimeSpan.FromMilliseconds(20)))
            using (var oneShot = new Lanrera.Common.Timer(_ => Interlocked.Increment(ref once), null, TimeSpan.FromMilliseconds(10), Timeout.InfiniteTimeSpan))
            {
                Assert.True(SpinWait.SpinUntil(() => periodic >= 3 && once == 1, 10000));
                Thread.Sleep(100);
                Assert.Equal(1, once);
                // Change re-arms the one-shot; a -1 ms period means no repeat, so it fires exactly
                // once more.
                oneShot.Change(TimeSpan.FromMilliseconds(10), TimeSpan.FromMilliseconds(-1));
                Assert.True(SpinWait.SpinUntil(() => once == 2, 10000));
            }
            // -2 ms is negative but not the -1 ms that means infinite, so it is rejected.
            Assert.Throws<ArgumentOutOfRangeException>(() => new Lanrera.Common.Timer(_ => { }, null, TimeSpan.Zero, TimeSpan.FromMilliseconds(-2)));
        }

        [Fact]
        public void QueryStringSplitsPairs()
        {
            var values = HttpUtilityPlus.ParseQueryString("a=1&b=2&c&d=e=f");
            // A part without '=' gives a null key and the part as value; only the first '='
            // splits, so d=e=f is key d, value e=f; whitespace-only input gives null.
            Assert.Equal(new[] { "a", "b", null, "d" }, values.Select(v => v.Key));
            Assert.Equal(new[] { "1", "2", "c", "e=f" }, values.Select(v => v.Value));
            Assert.Null(HttpUtilityPlus.ParseQueryString(" "));
        }

        [Fact]
        public void StartMenuShortcutFollowsTheDeploymentManifest()
        {
            var manifest = "<asm><description><publisher name=\"Lanrera\"><suiteName value=\"Reader\" /><productTitle value=\"iCE\" /></publisher></description></asm>";
            var description = new DeploymentDescription(XmlReader.Create(new StringReader(manifest)));
            Assert.Equal(new[] { "Lanrera", "Reader", "iCE" }, new[] { description.Publisher, description.SuiteName, description.Product });

            var startMenu = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
            var shortcut = Path.Combine(startMenu, "Programs", "Lanrera", "iCE", "Reader.app.lnk");
            // Command is null until a shortcut exists at
            // Programs\<publisher>\<product>\<suite>.app.lnk under the Start Menu, here
            // Lanrera\iCE\Reader.app.lnk.
            Assert.Null(new StartMenuCommandBuilder(description).Command);
            Directory.CreateDirectory(Path.GetDirectoryName(shortcut));
            File.WriteAllText(shortcut, "");
            try
            {
                Assert.Equal(shortcut, new StartMenuCommandBuilder(description).Command);
            }
            finally
            {
                File.Delete(shortcut);
            }
        }

        [Fact]
        public void UpdateServiceFindsItsUpdaterInTheUninstallKey()
        {
            const string uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            using (var key = Registry.LocalMachine.CreateSubKey(uninstall + @"\LanreraTest"))
                key.SetValue("UpdateStartPath", "x");
            Registry.LocalMachine.CreateSubKey(uninstall + @"\LanreraBare").Dispose();
            try
            {
                // A key with UpdateStartPath gives a path ending in its name plus Updater.exe; a
                // key without it, one ending in \Update\.
                Assert.EndsWith(@"\LanreraTestUpdater.exe", new IAUpdateService("LanreraTest").Path);
                Assert.EndsWith(@"\Update\", new IAUpdateService("LanreraBare").Path);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(uninstall + @"\LanreraTest");
                Registry.LocalMachine.DeleteSubKeyTree(uninstall + @"\LanreraBare");
            }
        }
    }
}
