/*
 * Writes the event's user name as it is, with no fallback text when it is null.
 */
using log4net.Core;
using log4net.Util;
using System;
using System.IO;
using System.Security;
namespace log4net.Layout.Pattern
{
	internal sealed class UserNamePatternConverter : PatternLayoutConverter
	{
		protected override void Convert(TextWriter writer, LoggingEvent loggingEvent)
		{
			string userName = loggingEvent.UserName;
			writer.Write(userName);
		}
	}
}
