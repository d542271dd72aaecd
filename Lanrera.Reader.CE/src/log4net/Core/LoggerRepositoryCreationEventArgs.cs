using System;
using log4net.Repository;

namespace log4net.Core
{
	/// <summary>
	/// Arguments passed when an <see cref="ILoggerRepository"/> is created.
	/// </summary>
	public class LoggerRepositoryCreationEventArgs : System.EventArgs
	{
		/// <summary>
		/// The <see cref="ILoggerRepository"/> that was created.
		/// </summary>
		private ILoggerRepository m_repository;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="repository">the repository just created</param>
		public LoggerRepositoryCreationEventArgs(ILoggerRepository repository)
		{
			// The reference is kept without a null check. With no setter it is never reassigned,
			// so every handler of one event sees the same repository.
			m_repository = repository;
		}

		/// <summary>
		/// Gets the <see cref="ILoggerRepository"/> for the event.
		/// </summary>
		/// <value>
		/// The <see cref="ILoggerRepository"/> created.
		/// </value>
		/// <remarks>
		/// The <see cref="ILoggerRepository"/> created.
		/// </remarks>
		public ILoggerRepository LoggerRepository
		{
			get { return this.m_repository; }
		}
	}
}
