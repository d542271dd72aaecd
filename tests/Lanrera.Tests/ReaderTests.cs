/*
 * Pins what BaseReader's static wrappers return with and without a subscriber: true for page and
 * item calls, null for match and term lookups, and an exception for status, snack and config
 * calls. It also checks that WinReader notifies only real changes, and that ReaderStart attaches
 * status handlers and sends log4net output to a view by level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanrera.Capture;
using Lanrera.Dict;
using Lanrera.Reader;
using Lanrera.Reader.Models;
using log4net;
using Xunit;
using Status = Lanrera.Reader.BaseReader.ReaderStatus;

namespace Lanrera.Tests
{
    /// <summary>
    /// BaseReader's events are static: every test here removes what it subscribes.
    /// </summary>
    public class ReaderTests
    {
        /// <summary>
        /// One shared capture lets the handlers below single it out by reference.
        /// </summary>
        private readonly ICapture capture = new BaseCaptureSource();

        [Fact]
        public void PageCallsReturnTheSubscribersAnswerOrTrue()
        {
            Assert.True(BaseReader.RequestNextPage(capture));
            // The handler answers false for this capture, so wrappers of the two subscribed events
            // return false while ChangingPages, FinishedPage, LineItem and TitleItem, which have
            // no handler, keep their default of true.
            Func<ICapture, bool> refuse = c => c != capture;
            BaseReader.RequestPage += refuse;
            BaseReader.ReadyPage += refuse;
            try
            {
                Assert.False(BaseReader.RequestNextPage(capture));
                Assert.False(BaseReader.ReadyNextPage(capture));
                Assert.True(BaseReader.ChangingPages(capture));
                Assert.True(BaseReader.FinishedPage(capture));
                Assert.True(BaseReader.LineItem(null));
                Assert.True(BaseReader.TitleItem(null));
            }
            finally
            {
                BaseReader.RequestPage -= refuse;
                BaseReader.ReadyPage -= refuse;
            }
            // Back to true once removed, so no handler lingered.
            Assert.True(BaseReader.RequestNextPage(capture));
        }

        [Fact]
        public void MatchCallsReturnTheSubscribersAnswerOrNull()
        {
            var terms = new Terms();
            Assert.Null(BaseReader.NextMatchFrom(terms, null));
            Assert.Null(BaseReader.GetIndexGrepHereTerm(null));
            // GetPrevMatchResult defaults to true, unlike the match lookups that default to null.
            Assert.True(BaseReader.GetPrevMatchResult(null));

            var pair = new jn<Terms, ITerm>(terms, null);
            Func<Terms, ITerm, jn<Terms, ITerm>> match = (ts, t) => pair;
            Func<jn<Terms, ITerm>, bool> matched = j => j != pair;
            Func<Terms, IEnumerable<ITerm>> state = ts => ts;
            BaseReader.FirstMatch += match;
            BaseReader.FirstMatchResult += matched;
            BaseReader.GrepMatchStateIndex += state;
            try
            {
                Assert.Same(pair, BaseReader.FirstMatchFrom(terms, null));
                // Handing back the very pair the handler built makes it answer false, so the
                // wrapper returns the handler's value rather than a default.
                Assert.False(BaseReader.GetFirstMatchResult(pair));
                Assert.Same(terms, BaseReader.GetIndexGrepHereTermState(terms));
                // PrevMatchFrom has its own event, so the FirstMatch handler does not answer for
                // it.
                Assert.Null(BaseReader.PrevMatchFrom(terms, null));
            }
            finally
            {
                BaseReader.FirstMatch -= match;
                BaseReader.FirstMatchResult -= matched;
                BaseReader.GrepMatchStateIndex -= state;
            }
        }

        [Fact]
        public void TermWindowsComeFromTheirOwnSubscribers()
        {
            var terms = new Terms();
            Func<Terms, ITerm, IEnumerable<ITerm>> window = (ts, t) => ts.Take(1);
            BaseReader.Windowing += window;
            try
            {
                // Only WindowsTerms goes through Windowing; BufferTerms and MatchingTerms stay
                // null with no handler of their own.
                Assert.NotNull(BaseReader.WindowsTerms(terms, null));
                Assert.Null(BaseReader.BufferTerms(terms, null));
                Assert.Null(BaseReader.MatchingTerms(terms, null));
            }
            finally
            {
                BaseReader.Windowing -= window;
            }
            BaseReader.TermPane["中"] = "zhong1";
            Assert.Equal("zhong1", BaseReader.TermPane["中"]);
        }

        [Fact]
        public void StatusSnackAndConfigNeedASubscriber()
        {
            // With no handler attached, these wrappers throw NullReferenceException rather than
            // return a default.
            Assert.Throws<NullReferenceException>(() => BaseReader.SetReaderStatus("x"));
            Assert.Throws<NullReferenceException>(() => BaseReader.SnackCaptured(capture, "x"));
            Assert.Throws<NullReferenceException>(() => BaseReader.SaveCaptureConfig(capture));

            var seen = new List<string>();
            Func<Status, string, Token, Status> setStatus = (s, d, t) => { seen.Add(s + ":" + d); return Status.NotIndexed; };
            Func<ICapture, Status, string, Token, bool> snack = (c, s, d, t) => d == "ok";
            BaseReader.SetStatus += setStatus;
            BaseReader.SnackerCaptureMessage += snack;
            try
            {
                Assert.Equal(Status.NotIndexed, BaseReader.SetReaderStatus("set"));
                // GetReaderStatus goes through another event than SetStatus, so it still throws
                // here.
                Assert.Throws<NullReferenceException>(() => BaseReader.GetReaderStatus(Status.Failed, "get"));
                Assert.True(BaseReader.SnackCaptureMessage(capture, Status.Succeeded, "ok"));
                // The one-argument SetReaderStatus passes Succeeded as the status, so the only
                // entry is Succeeded:set.
                Assert.Equal(new[] { "Succeeded:set" }, seen);
            }
            finally
            {
                BaseReader.SetStatus -= setStatus;
                BaseReader.SnackerCaptureMessage -= snack;
            }
        }

        [Fact]
        public void WinReaderNotifiesOnlyChangedFlags()
        {
            var reader = new WinReader();
            var changed = new List<string>();
            reader.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // IsTouchOn starts out true: the first false assignment notifies and the repeat is
            // silent. Setting IsOn to true raises nothing, and Init raises Status once as it
            // becomes Ready.
            reader.IsTouchOn = false;
            reader.IsTouchOn = false;
            reader.IsScanEnabled = false;
            reader.IsOn = true;
            reader.Init();
            Assert.Equal(new[] { "IsTouchOn", "IsScanEnabled", "Status" }, changed);
            Assert.Equal("Ready", reader.Status);
            Assert.False(((IReader)reader).IsTouchOn);
        }
    

        [Fact]
        public void StartSubscribesTheStatusEventsAndLogsToTheView()
        {
            // Once subscribed, GetReaderStatus returns the last status set, and saving config for
            // a null capture answers false.
            ReaderStart.SubscribeReaderEvents();
            try
            {
                Assert.Equal(Status.Failed, BaseReader.SetReaderStatus(Status.Failed, "no page"));
                Assert.Equal(Status.Failed, BaseReader.GetReaderStatus("kept"));
                Assert.True(BaseReader.SnackCaptured(capture, "captured"));
                Assert.True(BaseReader.SetCaptureConfig(capture));
                Assert.False(BaseReader.SaveCaptureConfig(null));
            }
            finally
            {
                ReaderStart.UnsubscribeReaderEvents();
            }
            // The wrapper throws again, so the status handler was removed.
            Assert.Throws<NullReferenceException>(() => BaseReader.SetReaderStatus("x"));

            var lines = new List<string>();
            Action<string> view = lines.Add;
            LogAppender.Rendered += view;
            try
            {
                var options = new AppOptions { BrowserLevel = LoggingLevel.WARN, ConsoleLevel = LoggingLevel.OFF };
                // With BrowserLevel at WARN the Info message is dropped and only the Error line,
                // which carries its level name, reaches the view; NoLog then silences errors too.
                ReaderStart.ConfigureLogging(options, null);
                var log = LogManager.GetLogger(typeof(ReaderTests));
                log.Info("quiet");
                log.Error("shown");
                Assert.Single(lines);
                Assert.Contains("ERROR", lines[0]);
                Assert.Contains("shown", lines[0]);

                options.NoLog = true;
                ReaderStart.ConfigureLogging(options, null);
                log.Error("silenced");
                Assert.Single(lines);
            }
            finally
            {
                LogAppender.Rendered -= view;
            }
        }
    }
}
