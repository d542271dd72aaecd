using log4net.Appender;
using log4net.Core;
using System.Windows.Threading;

namespace Lanrera.Reader.Models
{
	/// <summary>
	/// Custom log4net appender for application specific log output.
	/// </summary>
	public class LogAppender : AppenderSkeleton
	{
		/// <summary>
		/// Assigned from outside; nothing in this class reads it, and Append discards every event,
		/// so setting it has no effect on log output.
		/// </summary>
		public Dispatcher _dispatcher;

		/// <summary>
		/// Initializes a new instance of the <see cref="LogAppender" /> class.
		/// </summary>
		public LogAppender()
			: base()
		{
		}

		/// <summary>
		/// Optional event logging method.
		/// </summary>
		/// <param name="loggingEvent">log event</param>
		protected override void Append(LoggingEvent loggingEvent)
		{
		}
	}
}
