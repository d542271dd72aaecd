using log4net.Util;

namespace log4net.Repository.Hierarchy
{
	/// <summary>
	/// Default implementation of <see cref="ILoggerFactory"/> that creates <see cref="Logger"/> instances.
	/// </summary>
	internal class DefaultLoggerFactory : ILoggerFactory
	{
		/// <summary>
		/// Sealed subclass through which this factory builds every Logger.
		/// </summary>
		internal sealed class LoggerImpl : Logger
		{
			internal LoggerImpl(string name) : base(name)
			{
			}
		}

		/// <summary>
		/// Constructs a new instance of the <see cref="DefaultLoggerFactory" /> class.
		/// </summary>
		internal DefaultLoggerFactory()
			: base()
		{
		}

		/// <summary>
		/// Constructs a new <see cref="LoggerImpl"/>.
		/// </summary>
		/// <param name="repository"> Ignored</param>
		/// <param name="name">The name of the logger.</param>
		/// <returns>The <see cref="LoggerImpl"/> created.</returns>
		public Logger CreateLogger(ILoggerRepository repository, string name)
		{
			// The repository argument is not used. Each call returns a new logger, so keeping one
			// logger per name is left to the caller.
			return new LoggerImpl(name);
		}
	}
}
