/*
 * Prepares what the reader needs before any window opens: log4net is reset and wired from the
 * parsed options, and static handlers are attached to BaseReader's events. ConfigureLogging
 * replaces any earlier configuration. The reader status lives in one static field that SetStatus
 * writes and GetStatus reads. Subscribe and Unsubscribe must be called in pairs, since a second
 * subscribe attaches every handler again.
 */
using Lanrera.Capture;
using Lanrera.Reader.Models;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System.Windows.Threading;

namespace Lanrera.Reader
{
    /// <summary>
    /// The start's steps that need no window: logging as the command line asks, and the handlers
    /// of BaseReader's events that have no default one.
    /// </summary>
    public static class ReaderStart
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ReaderStart));
        /// <summary>
        /// Holds the last status passed to SetStatus; until then it is the enum's default value.
        /// </summary>
        private static BaseReader.ReaderStatus status;

        /// <summary>
        /// Sends log4net's events to the log file, the console and the log view at the levels the
        /// options give; NoLog turns logging off. Returns the log view's appender.
        /// </summary>
        public static LogAppender ConfigureLogging(AppOptions options, Dispatcher dispatcher)
        {
            var hierarchy = (Hierarchy)LogManager.GetRepository();
            // Clears appenders and levels left by any earlier configuration, so a second call does
            // not duplicate output.
            hierarchy.ResetConfiguration();
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            // ActivateOptions must run after the pattern is set and before the layout formats
            // anything.
            layout.ActivateOptions();
            // Each appender filters by its own threshold; the root and hierarchy levels are opened
            // fully below, so only these thresholds and NoLog decide what is written.
            var viewAppender = new LogAppender { _dispatcher = dispatcher, Layout = layout, Threshold = ToLevel(options.BrowserLevel) };
            hierarchy.Root.AddAppender(viewAppender);
            // Without a log file name, no file appender is added.
            if (!string.IsNullOrEmpty(options.LogFile))
            {
                var file = new FileAppender { File = options.LogFile, Layout = layout, Threshold = ToLevel(options.LogFileLevel) };
                file.ActivateOptions();
                hierarchy.Root.AddAppender(file);
            }
            var console = new ConsoleAppender { Layout = layout, Threshold = ToLevel(options.ConsoleLevel) };
            console.ActivateOptions();
            hierarchy.Root.AddAppender(console);
            hierarchy.Root.Level = Level.All;
            // NoLog overrides every appender's threshold by turning the whole hierarchy off.
            hierarchy.Threshold = options.NoLog ? Level.Off : Level.All;
            // Marks the repository as configured, so log4net treats this setup as complete.
            hierarchy.Configured = true;
            return viewAppender;
        }

        private static Level ToLevel(LoggingLevel level)
        {
            switch (level)
            {
                case LoggingLevel.DEBUG: return Level.Debug;
                case LoggingLevel.INFO: return Level.Info;
                case LoggingLevel.WARN: return Level.Warn;
                case LoggingLevel.ERROR: return Level.Error;
                case LoggingLevel.FATAL: return Level.Fatal;
                case LoggingLevel.OFF: return Level.Off;
                // Any value not listed here maps to Level.All, so that appender lets every event
                // through.
                default: return Level.All;
            }
        }

        /// <summary>
        /// Subscribes the status, snack and capture-configuration events: the status is kept and
        /// logged, snack messages are logged, a capture configuration is accepted.
        /// </summary>
        public static void SubscribeReaderEvents()
        {
            BaseReader.Status += GetStatus;
            BaseReader.SetStatus += SetStatus;
            BaseReader.SnackerCaptureMessage += SnackMessage;
            BaseReader.SnackerCapture += Snack;
            BaseReader.SetConfigCapture += AcceptConfig;
            // Setting and saving a capture configuration share one handler.
            BaseReader.SaveConfigCapture += AcceptConfig;
        }

        public static void UnsubscribeReaderEvents()
        {
            BaseReader.Status -= GetStatus;
            BaseReader.SetStatus -= SetStatus;
            BaseReader.SnackerCaptureMessage -= SnackMessage;
            BaseReader.SnackerCapture -= Snack;
            BaseReader.SetConfigCapture -= AcceptConfig;
            BaseReader.SaveConfigCapture -= AcceptConfig;
        }

        private static BaseReader.ReaderStatus GetStatus()
        {
            return status;
        }

        private static BaseReader.ReaderStatus SetStatus(BaseReader.ReaderStatus newStatus, string details, Token token)
        {
            // The status is stored before it is logged, so GetStatus already returns it; the new
            // status is also returned as the result.
            status = newStatus;
            Log.Info(newStatus + ": " + details);
            return newStatus;
        }

        private static bool SnackMessage(ICapture capture, BaseReader.ReaderStatus messageStatus, string data, Token token)
        {
            Log.Info(messageStatus + ": " + data);
            return true;
        }

        private static bool Snack(ICapture capture, string data, Token token)
        {
            Log.Info(data);
            return true;
        }

        private static bool AcceptConfig(ICapture capture)
        {
            // Any non-null capture configuration is accepted; null is refused.
            return capture != null;
        }
    }
}
