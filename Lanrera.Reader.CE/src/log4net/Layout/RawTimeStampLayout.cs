using System;

using log4net.Core;

using log4net.Util;

namespace log4net.Layout
{
    /// <summary>
    /// Returns the event time stamp as a boxed DateTime in local time.
    /// </summary>
    public class RawTimeStampLayout : IRawLayout
    {
        public RawTimeStampLayout()
        {
        }

        /// <summary>
        /// Format the logging event as an object.
        /// </summary>
        /// <param name="loggingEvent">The event being logged.</param>
		/// <returns>Returns a <see cref="DateTime"/> object.</returns>
		/// <remarks>
		/// <para>
		/// Format the logging event as an object.
		/// </para>
		/// <para>
		/// Gets the timestamp of the logging event.
		/// </para>
		/// </remarks>
        public virtual object Format(LoggingEvent loggingEvent)
        {
			// Local time. Use RawUtcTimeStampLayout when a value independent of time zone is
			// needed.
			return loggingEvent.TimeStamp;
        }

    }
}
