using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;

namespace Lanrera.Speech.Logging.LogProviders
{
    /// <summary>
    /// An Loupe log provider.
    /// </summary>
    internal partial class LoupeLogProvider : LogProviderBase
    {
        /// <summary>
        /// The write delegate.
        /// </summary>
        private readonly WriteDelegate logWriteDelegate;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoupeLogProvider"/> class.
        /// </summary>
        public LoupeLogProvider()
        {
            // When the override is off the provider stays inert and logWriteDelegate is left null.
            if (!IsLoggerAvailable())
            {
                return;
            }

            // GetLogProviderType always returns null, so construction always stops at the next
            // check and no write delegate is built.
            var logProviderType = GetLogProviderType();
            if (logProviderType == null)
            {
                return;
            }

            // Both nested types are looked up by name and must be public; a null type here would
            // make the expression building below throw.
            Type logEventLevelType = logProviderType
                .GetNestedType("LogEventLevel", BindingFlags.Public);
            Type logType = logProviderType.GetNestedType("Log", BindingFlags.Public);
            var messageParameter = Expression.Parameter(typeof(string));
            var logEventLevelParameter = Expression.Parameter(typeof(object));
            // Compiles (level, message) => Log.Write((LogEventLevel)level, message), so callers
            // pass the level as a boxed object and need no compile-time reference to the agent's
            // types.
            var method = Expression.Lambda<WriteDelegate>(
                Expression.Call(
                    logType,
                    "Write",
                    null,
                    Expression.Convert(logEventLevelParameter, logEventLevelType), messageParameter),
                logEventLevelParameter,
                messageParameter).Compile();
            logWriteDelegate = method;
        }

        /// <summary>
        /// Gets or sets a value indicating whether log provider is available.
        /// </summary>
        public static Boolean ProviderIsAvailableOverride { get; set; } = true;

        /// <summary>
        /// Gets a log.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>A <see cref="Logger"/> instance.</returns>
        public override Logger GetLogger(String name)
        {
            // No logger is created for any name; callers always receive null.
            return null;
        }

        /// <summary>
        /// Determines whether this instance is logger available.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is logger available; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean IsLoggerAvailable()
        {
            // Availability depends only on the override flag, which defaults to true.
            return ProviderIsAvailableOverride;
        }

        /// <summary>
        /// Gets the type of the log provider.
        /// </summary>
        /// <returns>A log provider type.</returns>
        private static Type GetLogProviderType()
        {
            return null;
        }

        /// <summary>
        /// Gets the write delegate.
        /// </summary>
        /// <returns>A write delegate.</returns>
        private static WriteDelegate GetWriteDelegate()
        {
            return null;
        }

        /// <summary>
        /// An Logger.
        /// </summary>
        internal class LoupeLogger
        {
            /// <summary>
            /// The category.
            /// </summary>
            private readonly string category;

            /// <summary>
            /// The log write delegate.
            /// </summary>
            private readonly WriteDelegate logWriteDelegate;

            /// <summary>
            /// The process ID.
            /// </summary>
            private readonly int processId;

            /// <summary>
            /// Initializes a new instance of the <see cref="LoupeLogger"/> class.
            /// </summary>
            /// <param name="category">The category.</param>
            /// <param name="logWriteDelegate">The log write delegate.</param>
            internal LoupeLogger(string category, WriteDelegate logWriteDelegate)
            {
                this.category = category;
                this.logWriteDelegate = logWriteDelegate;
                // The process id is read once per logger, not once per message.
                this.processId = Process.GetCurrentProcess().Id;
            }

            /// <summary>
            /// Logs the specified log level.
            /// </summary>
            /// <param name="logLevel">The log level.</param>
            /// <param name="messageFunc">The message function.</param>
            /// <param name="exception">The exception.</param>
            /// <param name="formatParameters">The format parameters.</param>
            /// <returns>True if the message was logged. Otherwise false.</returns>
            /// <remarks>
            /// * The caller must check if the log level is enabled.
            /// * This method was not intended to be overriden.
            /// </remarks>
            public Boolean Log(LogLevel logLevel, Func<String> messageFunc, Exception exception, params Object[] formatParameters) {
                // If the message caller didn't provide a message function, or if they reference to null, then we'll just end here.
                if (messageFunc == null)
                {
                    // A missing message function counts as handled: nothing is written and true is
                    // returned.
                    return true;
                }

                // Trace events know nothing of format parameters or exceptions.
                messageFunc = LogMessageFormatter.SimulateStructuredLogging(messageFunc, formatParameters);

                // Log it.
                logWriteDelegate(GetLogEventLevelFromLogEventType(logLevel), messageFunc());

                // The result is always true; exceptions from the write propagate rather than
                // turning into false.
                return true;
            }

            /// <summary>
            /// Gets the log event level from log event type.
            /// </summary>
            /// <param name="logLevel">The level.</param>
            /// <returns>A log event level.</returns>
            private static Int32 GetLogEventLevelFromLogEventType(LogLevel logLevel)
            {
                // Trace and Debug both map to Verbose; any other level, including values not
                // listed here, falls through to Critical.
                if (logLevel == LogLevel.Trace) return TraceEventTypeValues.Verbose;
                if (logLevel == LogLevel.Debug) return TraceEventTypeValues.Verbose;
                if (logLevel == LogLevel.Info) return TraceEventTypeValues.Information;
                if (logLevel == LogLevel.Warn) return TraceEventTypeValues.Warning;
                if (logLevel == LogLevel.Error) return TraceEventTypeValues.Error;
                // Skipping Critical here as it's handled by the final return
                return TraceEventTypeValues.Critical;
            }
        }
    }
}
