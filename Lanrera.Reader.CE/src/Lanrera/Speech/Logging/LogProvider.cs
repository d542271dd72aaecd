using Lanrera.Speech.Logging.LogProviders;
using System;
using System.Collections.Generic;

namespace Lanrera.Speech.Logging
{
    #region LogProvider

    /// <summary>
    /// A static wrapper around <see cref="LogProvider.CurrentLogProvider"/>
    /// </summary>
    public static partial class LogProvider
    {
        /// <summary>
        /// The disable logging environment variable.
        /// </summary>
        public const string DisableLoggingEnvironmentVariable = "Lanrera.Speech_LIBLOG_DISABLE";

        private static dynamic _currentLogProvider;
        private static Action<ILogProvider> _onCurrentLogProviderSet;
        private static bool _providerIsDisabled;

        /// <summary>
        /// The list of providers to attempt to use.
        /// </summary>
        internal static readonly List<Tuple<LogProvider.IsLoggerAvailable, CreateLogProvider>> LogProviderResolvers = new List<Tuple<IsLoggerAvailable, CreateLogProvider>>()
        {
            new Tuple<IsLoggerAvailable, CreateLogProvider>(() => SerilogLogProvider.IsLoggerAvailable(), () => new SerilogLogProvider()),
            new Tuple<IsLoggerAvailable, CreateLogProvider>(() => NLogLogProvider.IsLoggerAvailable(), () => new NLogLogProvider()),
            new Tuple<IsLoggerAvailable, CreateLogProvider>(() => Log4NetLogProvider.IsLoggerAvailable(), () => new Log4NetLogProvider()),
            new Tuple<IsLoggerAvailable, CreateLogProvider>(() => EntLibLogProvider.IsLoggerAvailable(), () => new EntLibLogProvider()),
            new Tuple<IsLoggerAvailable, CreateLogProvider>(() => LoupeLogProvider.IsLoggerAvailable(), () => new LoupeLogProvider()),
        };

        /// <summary>
        /// Sets the current log provider.
        /// </summary>
        /// <param name="logProvider">The log provider.</param>
        public static void SetCurrentLogProvider( ILogProvider logProvider )
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="LogProvider"/> has been disabled.
        /// </summary>
        public static bool IsDisabled
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        internal static Action<ILogProvider> OnCurrentLogProviderSet
        {
            set
            {
            }
        }

        internal static ILogProvider CurrentLogProvider
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a logger for the specified type.
        /// </summary>
        /// <typeparam name="T">The type whose name will be used for the logger.</typeparam>
        internal static ILog For<T>()
        {
            return null;
        }

        /// <summary>
        /// Gets a logger for the current class.
        /// </summary>
        internal static ILog GetCurrentClassLogger()
        {
            return null;
        }
        /// <summary>
        /// Gets a logger for the specified type.
        /// </summary>
        /// <param name="type">The type whose name will be used for the logger.</param>
        internal static ILog GetLogger( Type type )
        {
            return null;
        }

        /// <summary>
        /// Gets a logger with the specified name.
        /// </summary>
        /// <param name="name">Name of the logger.</param>
        internal static ILog GetLogger( string name )
        {
            return null;
        }

        /// <summary>
        /// Opens a nested diagnostics context.
        /// </summary>
        /// <param name="message">The message to add to the diagnostics context.</param>
        internal static IDisposable OpenNestedContext( string message )
        {
            return null;
        }

        /// <summary>
        /// Opens a mapped diagnostics context.
        /// </summary>
        /// <param name="key">A key.</param>
        /// <param name="value">A value.</param>
        internal static IDisposable OpenMappedContext( string key, string value )
        {
            return null;
        }

        private static void RequiresNonNull()
        {
        }

        /// <summary>
        /// Resolves the provider of the current log.
        /// </summary>
        internal static ILogProvider ResolveLogProvider()
        {
            return null;
        }

        /// <summary>
        /// Null Log provider.
        /// </summary>
        internal class NoOpLogger : ILog
        {
            /// <summary>
            /// One shared instance serves every caller, since NoOpLogger holds no state.
            /// </summary>
            internal static readonly NoOpLogger Instance = new NoOpLogger();

            /// <summary>
            /// Accepts any level, message factory, exception and format parameters without
            /// evaluating or writing them, so a null messageFunc or exception is ignored.
            /// </summary>
            public bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception, params object[] formatParameters)
            {
                // Reports true for every level, so callers that branch on the result take the same
                // path as with a logger that accepted the entry.
                return true;
            }
        }
    }
    #endregion
}
