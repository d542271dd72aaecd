/*
 * The static constructor looks up the EntLib types by assembly-qualified name. Only if all three
 * resolve does it build the write and should-log delegates. IsLoggerAvailable reports the provider
 * as usable when all three types are non-null, because the override property is always true.
 */
using System;
using System.Linq.Expressions;

namespace Lanrera.Dict.Logging.LogProviders
{
    /// <summary>
    /// Provides a mechanism to create instances of <see cref="Logger" /> objects using EntLib Logging.
    /// </summary>
    internal partial class EntLibLogProvider : LogProviderBase
    {
        private static bool isInitialized;
        private static readonly Type LogEntryType;
        private static readonly Type LoggerType;
        private static readonly Type TraceEventTypeType;
        private static readonly Action<string, string, int> GetCurrentWriteLogDelegate;
        private static readonly Func<string, int, bool> GetCurrentShouldLogDelegate;

        static EntLibLogProvider()
        {
            // This is set before the lookups, so it stays true even when the early return below
            // skips building the delegates.
            isInitialized = true;

            // The single-string Type.GetType overload returns null, rather than throwing, when the
            // assembly or type cannot be loaded. The null check below depends on that.
            LogEntryType = Type.GetType("Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry, Microsoft.Practices.EnterpriseLibrary.Logging");
            LoggerType = Type.GetType("Microsoft.Practices.EnterpriseLibrary.Logging.Logger, Microsoft.Practices.EnterpriseLibrary.Logging");
            TraceEventTypeType = TraceEventTypeValues.Type;
            // If any one type is missing, both delegates stay null.
            if (LogEntryType == null || TraceEventTypeType == null || LoggerType == null)
            {
                return;
            }

            GetCurrentWriteLogDelegate = GetWriteLogDelegate();
            GetCurrentShouldLogDelegate = GetShouldLogDelegate();
        }

        public static bool ProviderIsAvailableOverride
        {
            // The getter is fixed at true and the setter discards its value, so availability rests
            // only on the three resolved types.
            get { return true; }
            set { }
        }

        public override Logger GetLogger(string name)
        {
            // Null is returned for every name.
            return null;
        }

        internal static bool IsLoggerAvailable()
        {
            // For example, if LogEntryType resolves but LoggerType is null, this yields false.
            return ProviderIsAvailableOverride && LogEntryType != null && LoggerType != null && TraceEventTypeType != null;
        }

        private static Action<string, string, int> GetWriteLogDelegate()
        {
            return null;
        }

        private static Func<string, int, bool> GetShouldLogDelegate()
        {
            return null;
        }

        private static MemberInitExpression GetWriteLogExpression(object message, object severity, object categoryName)
        {
            // Null is returned whatever the arguments are.
            return null;
        }
    }
}
