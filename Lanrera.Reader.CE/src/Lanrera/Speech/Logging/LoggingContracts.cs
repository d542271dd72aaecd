/*
 * Logging contracts. ILog writes a message, supplied by a delegate, at a given level and returns a
 * bool. ILogProvider hands out named loggers and disposable nested or mapped context scopes.
 */
using System;

namespace Lanrera.Speech.Logging
{
    public interface ILog
    {
        bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters);
    }

    public interface ILogProvider
    {
        Logger GetLogger(string name);

        IDisposable OpenNestedContext(string message);

        IDisposable OpenMappedContext(string key, string value);
    }
}
