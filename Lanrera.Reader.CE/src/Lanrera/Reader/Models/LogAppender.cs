using log4net.Appender;
using log4net.Core;
using System;
using System.Windows.Threading;

namespace Lanrera.Reader.Models
{
	/// <summary>
	/// Custom log4net appender for application specific log output.
	/// </summary>
	public class LogAppender : AppenderSkeleton
	{
		/// <summary>
		/// The log view's dispatcher: each rendered event is handed on through it. Without one,
		/// events are handed on at once.
		/// </summary>
		public Dispatcher _dispatcher;

		/// <summary>
		/// Receives each rendered event; the log view appends it to its text box.
		/// </summary>
		public static event Action<string> Rendered;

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
			Action<string> rendered = Rendered;
			if (rendered == null)
				return;
			string text = RenderLoggingEvent(loggingEvent);
			if (_dispatcher == null)
				rendered(text);
			else
				_dispatcher.BeginInvoke(rendered, text);
		}
	}
}
