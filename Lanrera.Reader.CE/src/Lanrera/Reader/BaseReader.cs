/*
 * Provides a static hub through which reader code raises page, line, title, match-navigation,
 * status and capture-config requests to whatever handlers are attached, plus an abstract base that
 * concrete readers extend with disposal and change notification. Each public static method passes
 * its arguments unchanged to one static event and returns what the handlers return; for a
 * multicast Func, that is the value from the last handler invoked. Most events start with a no-op
 * handler returning true or null, so they can be raised with nothing attached; six status and
 * capture events start empty and need a subscriber before their wrapper is called. The term pane,
 * pinyin and CJK tables are static, so every reader instance sees the same dictionaries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Lanrera.Capture;
using Lanrera.Common;
using Lanrera.Dict;
using Lanrera.Properties;
using System.Windows.Controls;
using DT = System.Data;
using System.Windows;
using Reactive = System.Diagnostics.Debug;
using CancellationTokenSource = System.Threading.CancellationTokenSource;
using System.Threading;
using System.Diagnostics;

namespace Lanrera.Reader
{
    /// <summary>
    /// Base Reader
    /// </summary>
    public abstract class BaseReader : 
        IDisposable, 
        INotifyPropertyChanged,
        INotify
    {
        /// <summary>
        /// Status codes passed to and returned from the status events; NotIndexed is set explicitly
        /// to 4, so casting 2 or 3 to this type yields an unnamed value.
        /// </summary>
        public enum ReaderStatus
        {
            Succeeded,
            Failed,
            NotIndexed = 4,
        }

        #region Fields & Properties

        /// <summary>
        /// A relative path, so it resolves against the process's current directory when used; being
        /// static and not readonly, any assignment changes it for every reader.
        /// </summary>
        protected static string PolyfillJSPath = @"Resources\Polyfill\Polyfill.js";
        /// <summary>
        /// Read from the resources once, when the type is first initialized, so a later change of
        /// UI culture does not refresh it.
        /// </summary>
        protected static string ExceptionAlert = Reader.Properties.Resources.ExceptionAlert;
        /// <summary>
        /// Per-instance flag that starts false; nothing in this class reads or sets it.
        /// </summary>
        protected bool isRestore = false;

        /// <summary>
        /// Abstract, so each derived reader supplies the event's implementation for
        /// INotifyPropertyChanged.
        /// </summary>
        public abstract event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Required by INotify; derived classes decide how and when it is raised.
        /// </summary>
        public abstract event EventHandler<NotifyEventArgs> NotifyReceived;

        /// <summary>
        /// Get-only, so the dictionary reference cannot be replaced, but its entries are shared and
        /// can be changed by any reader.
        /// </summary>
        public static IDictionary<string, string> TermPane { get; } = new
            Dictionary<string, string>();

        /// <summary>
        /// PinyinTable
        /// </summary>
        public static IDictionary<string, string> PinyinTable { get; } = new
            Dictionary<string, string>();

        /// <summary>
        /// CJKTable
        /// </summary>
        public static IDictionary<string, CJKDefinition> CJKTable { get; } = new
            Dictionary<string, CJKDefinition>();

        /// <summary>
        /// The anonymous default handler cannot be unsubscribed because nothing holds a reference
        /// to it, so raising this event never hits a null delegate. With one more subscriber
        /// returning false, the default's true is discarded and the call returns false.
        /// </summary>
        public static event Func<ICapture, bool> PageChanged = delegate { return true; };
        public static event Func<ICapture, bool> RequestPage = delegate { return true; };
        public static event Func<ICapture, bool> FinishPage = delegate { return true; };
        public static event Func<ICapture, bool> ReadyPage = delegate { return true; };
        public static event Func<ITerm, bool> LineHandler = delegate { return true; };
        public static event Func<ITerm, bool> TitleHandler = delegate { return true; };
        /// <summary>
        /// Defaults on this and the other jn-producing events return null, so without a real
        /// handler NextMatchFrom, PrevMatchFrom, FirstMatchFrom and IndexGrepHereFrom all return
        /// null.
        /// </summary>
        public static event Func<Terms, ITerm, jn<Terms, ITerm>> NextMatch = delegate { return null; };
        public static event Func<jn<Terms, ITerm>, bool> NextMatchResult = delegate { return true; };
        public static event Func<jn<Terms, ITerm>, ITerm> GetNextMatch = delegate { return null; };
        public static event Func<Terms, IEnumerable<ITerm>> GrepMatchState = delegate { return null; };
        public static event Func<Terms, ITerm, jn<Terms, ITerm>> PrevMatch = delegate { return null; };
        public static event Func<jn<Terms, ITerm>, bool> PrevMatchResult = delegate { return true; };
        public static event Func<jn<Terms, ITerm>, ITerm> GetPrevMatch = delegate { return null; };
        public static event Func<Terms, IEnumerable<ITerm>> GrepMatchStatePrev = delegate { return null; };
        public static event Func<Terms, ITerm, jn<Terms, ITerm>> FirstMatch = delegate { return null; };
        public static event Func<jn<Terms, ITerm>, bool> FirstMatchResult = delegate { return true; };
        public static event Func<jn<Terms, ITerm>, ITerm> GetFirstMatch = delegate { return null; };
        public static event Func<Terms, IEnumerable<ITerm>> GrepMatchStateFirst = delegate { return null; };
        public static event Func<Terms, ITerm, jn<Terms, ITerm>> IndexGrepHere = delegate { return null; };
        public static event Func<jn<Terms, ITerm>, bool> IndexGrepHereResult = delegate { return true; };
        public static event Func<jn<Terms, ITerm>, ITerm> GetIndexGrepHere = delegate { return null; };
        public static event Func<Terms, IEnumerable<ITerm>> GrepMatchStateIndex = delegate { return null; };
        /// <summary>
        /// The three term-window events also default to null, so callers enumerating the result
        /// with no subscriber get null rather than an empty sequence.
        /// </summary>
        public static event Func<Terms, ITerm, IEnumerable<ITerm>> BufferAlgorithm = delegate { return null; };
        public static event Func<Terms, ITerm, IEnumerable<ITerm>> Windowing = delegate { return null; };
        public static event Func<Terms, ITerm, IEnumerable<ITerm>> Matching = delegate { return null; };
        /// <summary>
        /// No default handler: raising this with no subscriber throws NullReferenceException, so
        /// GetReaderStatus needs a subscriber first; the same holds for the five events below.
        /// </summary>
        public static event Func<ReaderStatus> Status;
        /// <summary>
        /// The Token parameter is always null when raised through SetReaderStatus.
        /// </summary>
        public static event Func<ReaderStatus, string, Token, ReaderStatus> SetStatus;
        public static event Func<ICapture, ReaderStatus, string, Token, bool> SnackerCaptureMessage;
        public static event Func<ICapture, string, Token, bool> SnackerCapture;
        public static event Func<ICapture, bool> SetConfigCapture;
        public static event Func<ICapture, bool> SaveConfigCapture;

        #endregion

        #region Methods
        /// <summary>
        /// Returns the last-invoked handler's bool, which is true when only the default is
        /// attached.
        /// </summary>
        public static bool RequestNextPage(ICapture capture)
        {
           return RequestPage(capture);
        }
        public static bool ChangingPages(ICapture capture)
        {
            return PageChanged(capture);
        }
        public static bool FinishedPage(ICapture capture)
        {
            return FinishPage(capture);
        }
        public static bool ReadyNextPage(ICapture capture)
        {
            return ReadyPage(capture);
        }
        public static bool LineItem(ITerm t)
        {
            return LineHandler(t);
        }
        public static bool TitleItem(ITerm t)
        {
            return TitleHandler(t);
        }
        /// <summary>
        /// The returned jn value is the input type that GetNextMatchResult and GetNextMatched take.
        /// </summary>
        public static jn<Terms, ITerm> NextMatchFrom(Terms ts, ITerm t)
        {
            return NextMatch(ts, t);
        }
        public static jn<Terms, ITerm> PrevMatchFrom(Terms ts, ITerm t)
        {
            return PrevMatch(ts, t);
        }
        public static jn<Terms, ITerm> FirstMatchFrom(Terms ts, ITerm t)
        {
            return FirstMatch(ts, t);
        }
        /// <summary>
        /// With only the default attached this returns true whatever j holds, even null.
        /// </summary>
        public static bool GetNextMatchResult(jn<Terms, ITerm> j)
        {
            return NextMatchResult(j);
        }

        /// <summary>
        /// With only the default attached this returns null whatever j holds.
        /// </summary>
        public static ITerm GetNextMatched(jn<Terms, ITerm> j)
        {
            return GetNextMatch(j);
        }

        public static bool GetPrevMatchResult(jn<Terms, ITerm> j)
        {
            return PrevMatchResult(j);
        }
        public static bool GetFirstMatchResult(jn<Terms, ITerm> j)
        {
            return FirstMatchResult(j);
        }
        public static ITerm GetFirstMatched(jn<Terms, ITerm> j)
        {
            return GetFirstMatch(j);
        }
        public static ITerm GetPrevMatched(jn<Terms, ITerm> j)
        {
            return GetPrevMatch(j);
        }
        /// <summary>
        /// Uses GrepMatchStatePrev, not GrepMatchState, so previous-match state can have its own
        /// handler.
        /// </summary>
        public static IEnumerable<ITerm> GetPrevMatchTermState(Terms ts)
        {
            return GrepMatchStatePrev(ts);
        }
        public static IEnumerable<ITerm> GetFirstMatchTermState(Terms ts)
        {
            return GrepMatchStateFirst(ts);
        }
        public static IEnumerable<ITerm> GetNextMatchTermState(Terms ts)
        {
            return GrepMatchState(ts);
        }
        /// <summary>
        /// Follows the same lookup, result and term pattern as the next, previous and first match
        /// methods, on its own four events.
        /// </summary>
        public static jn<Terms, ITerm> IndexGrepHereFrom(Terms ts, ITerm t)
        {
            return IndexGrepHere(ts, t);
        }
        public static bool GetIndexGrepHereResult(jn<Terms, ITerm> j)
        {
            return IndexGrepHereResult(j);
        }
        public static ITerm GetIndexGrepHereTerm(jn<Terms, ITerm> j)
        {
            return GetIndexGrepHere(j);
        }
        public static IEnumerable<ITerm> GetIndexGrepHereTermState(Terms ts)
        {
            return GrepMatchStateIndex(ts);
        }

        /// <summary>
        /// Each of the three window methods forwards to a separate event and does no checking of ts
        /// or center itself.
        /// </summary>
        public static IEnumerable<ITerm> BufferTerms(Terms ts, ITerm center)
        {
            return BufferAlgorithm(ts, center);
        }

        public static IEnumerable<ITerm> WindowsTerms(Terms ts, ITerm center)
        {
            return Windowing(ts, center);
        }

        public static IEnumerable<ITerm> MatchingTerms(Terms ts, ITerm center)
        {
            return Matching(ts, center);
        }

        /// <summary>
        /// For example, SetReaderStatus("done") raises SetStatus(Succeeded, "done", null).
        /// </summary>
        public static ReaderStatus SetReaderStatus(string details)
        {
            return SetReaderStatus(ReaderStatus.Succeeded, details);
        }

        /// <summary>
        /// Always passes a null Token; throws if SetStatus has no subscriber.
        /// </summary>
        public static ReaderStatus SetReaderStatus(ReaderStatus status, string details)
        {
            return SetStatus(status, details, null);
        }

        /// <summary>
        /// Unlike SetReaderStatus, this raises Status and returns the current status without
        /// changing it.
        /// </summary>
        public static ReaderStatus GetReaderStatus(string details)
        {
            // Both overloads end in a bare Status() call, so details never reaches a handler.
            return GetReaderStatus(ReaderStatus.Succeeded, details);
        }

        /// <summary>
        /// status and details are ignored; the result comes only from the Status handlers.
        /// </summary>
        public static ReaderStatus GetReaderStatus(ReaderStatus status, string details)
        {
            return Status();
        }
        /// <summary>
        /// Passes a null Token; SnackerCaptureMessage must have a subscriber.
        /// </summary>
        public static bool SnackCaptureMessage(ICapture capture, ReaderStatus status, string data)
        {
            return SnackerCaptureMessage(capture, status, data, null);
        }
        /// <summary>
        /// Passes a null Token; SnackerCapture must have a subscriber.
        /// </summary>
        public static bool SnackCaptured(ICapture capture, string data)
        {
            return SnackerCapture(capture, data, null);
        }

        /// <summary>
        /// Setting and saving use separate events, so each can be handled by a different
        /// subscriber.
        /// </summary>
        public static bool SetCaptureConfig(ICapture config)
        {
            return SetConfigCapture(config);
        }

        public static bool SaveCaptureConfig(ICapture config)
        {
            return SaveConfigCapture(config);
        }

        /// <summary>
        /// Each derived reader releases its own resources; the static tables and event
        /// subscriptions are not touched by this declaration.
        /// </summary>
        public abstract void Dispose();

        #endregion

    }
}
