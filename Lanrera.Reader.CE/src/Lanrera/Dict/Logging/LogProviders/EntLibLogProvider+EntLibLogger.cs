/*
 * A nested logger that, as written, acts on none of its inputs. The constructor stores nothing,
 * Log and LogException return true for any arguments, and MapSeverity gives 0 for every level.
 */
using System;
using System.Linq.Expressions;

namespace Lanrera.Dict.Logging.LogProviders
{
    using System.Runtime.CompilerServices;

    internal partial class EntLibLogProvider
    {
        internal class EntLibLogger
        {
            private readonly string loggerName;
            private readonly Action<string, string, int> writeLog;
            private readonly Func<string, int, bool> shouldLog;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal EntLibLogger(string loggerName, Action<string, string, int> writeLog, Func<string, int, bool> shouldLog)
            {
            }

            public bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception, params object[] formatParameters)
            {
                // True comes back for every level, message, exception and format array, including
                // null ones.
                return true;
            }

            public bool LogException(LogLevel logLevel, Func<string> messageFunc, Exception exception)
            {
                return true;
            }

            private static int MapSeverity(LogLevel logLevel)
            {
                // Every LogLevel value, whatever it is, maps to 0.
                return 0;
            }
        }
    }
}
