using System;

namespace Lanrera.Speech.Logging
{
    /// <summary>
    /// Severity of a log entry, lowest first.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
    }

    /// <summary>
    /// Writes one entry; a null messageFunc asks whether the level is enabled.
    /// </summary>
    public delegate bool Logger(LogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters);

    public static partial class LogProvider
    {
        public delegate bool IsLoggerAvailable();

        public delegate ILogProvider CreateLogProvider();
    }
}

namespace Lanrera.Speech.Logging.LogProviders
{
    /// <summary>
    /// Base of the providers that adapt a logging library found at run time.
    /// </summary>
    internal abstract class LogProviderBase : ILogProvider
    {
        public abstract Logger GetLogger(string name);

        public virtual IDisposable OpenNestedContext(string message)
        {
            return null;
        }

        public virtual IDisposable OpenMappedContext(string key, string value)
        {
            return null;
        }
    }

    /// <summary>
    /// A placeholder that was replaced in a structured message, with the value it took.
    /// </summary>
    internal class FormatParameter
    {
        public string Name { get; set; }
        public string Token { get; set; }
        public object Value { get; set; }
    }

    internal partial class LoupeLogProvider
    {
        internal delegate void WriteDelegate(object logEventLevel, string message);
    }

    /// <summary>
    /// The providers LogProvider tries in turn: each is available where its library's log
    /// manager loads, and, like LoupeLogProvider, hands out no logger of its own.
    /// </summary>
    internal abstract class TypeNamedLogProvider : LogProviderBase
    {
        public override Logger GetLogger(string name)
        {
            return null;
        }

        protected static bool IsTypeAvailable(string assemblyQualifiedName)
        {
            return Type.GetType(assemblyQualifiedName, false) != null;
        }
    }

    internal class SerilogLogProvider : TypeNamedLogProvider
    {
        public static bool IsLoggerAvailable() => IsTypeAvailable("Serilog.Log, Serilog");
    }

    internal class NLogLogProvider : TypeNamedLogProvider
    {
        public static bool IsLoggerAvailable() => IsTypeAvailable("NLog.LogManager, NLog");
    }

    internal class Log4NetLogProvider : TypeNamedLogProvider
    {
        public static bool IsLoggerAvailable() => IsTypeAvailable("log4net.LogManager, log4net");
    }

    internal class EntLibLogProvider : TypeNamedLogProvider
    {
        public static bool IsLoggerAvailable() => IsTypeAvailable("Microsoft.Practices.EnterpriseLibrary.Logging.Logger, Microsoft.Practices.EnterpriseLibrary.Logging");
    }
}
