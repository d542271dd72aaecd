/*
 * Writes the event timestamp converted to UTC through the inherited date formatter, logging any
 * exception from conversion or formatting instead of letting it propagate.
 */
using log4net.Core;
using log4net.Util;
using System;
using System.IO;
namespace log4net.Layout.Pattern
{
	internal class UtcDatePatternConverter : DatePatternConverter
	{
		private static readonly Type declaringType = typeof(UtcDatePatternConverter);
		protected override void Convert(TextWriter writer, LoggingEvent loggingEvent)
		{
			try
			{
				DateTime dateToFormat = loggingEvent.TimeStamp.ToUniversalTime();
				m_dateFormatter.FormatDate(dateToFormat, writer);
			}
			catch (Exception ex)
			{
				LogLog.Error(declaringType, "Failed to format the UTC date.", ex);
			}
		}
	}
}
