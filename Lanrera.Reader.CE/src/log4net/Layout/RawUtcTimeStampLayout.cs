using System;

using log4net.Core;

using log4net.Util;

namespace log4net.Layout
{
    /// <summary>
    /// Returns the event time stamp as a boxed DateTime in UTC.
    /// </summary>
    public class RawUtcTimeStampLayout : IRawLayout
    {
        public RawUtcTimeStampLayout()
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
		/// Gets the timestamp of the logging event in UTC time.
		/// </para>
		/// </remarks>
        public virtual object Format(LoggingEvent loggingEvent)
        {
			// UTC, unlike RawTimeStampLayout, so values compare correctly across time zones.
			return loggingEvent.TimeStampUtc;
        }
    }
}
