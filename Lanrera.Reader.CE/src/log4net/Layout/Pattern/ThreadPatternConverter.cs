/*
 * Writes the event's thread name, falling back first to an event property keyed by this
 * converter's type name and then to the not-available text.
 */
using log4net.Core;
using log4net.Util;
using System;
using System.IO;
namespace log4net.Layout.Pattern
{
	internal sealed class ThreadPatternConverter : PatternLayoutConverter
	{
		protected override void Convert(TextWriter writer, LoggingEvent loggingEvent)
		{
			string name = GetType().Name;
			string text = loggingEvent.ThreadName;
			if (text == null)
			{
				text = loggingEvent.LookupProperty(name) as string;
				if (text == null)
				{
					text = SystemInfo.NotAvailableText;
				}
			}
			writer.Write(text);
		}
	}
}
