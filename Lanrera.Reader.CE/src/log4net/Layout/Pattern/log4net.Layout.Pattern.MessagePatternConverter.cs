/*
 * Writes the event's rendered message straight into the output writer and leaves the rendering of
 * the message object to the logging event itself.
 */
using System;
using System.IO;
using log4net.Core;
// ReSharper disable All

namespace log4net.Layout.Pattern
{
	internal sealed class MessagePatternConverter : global::log4net.Layout.Pattern.PatternLayoutConverter
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Convert(global::System.IO.TextWriter writer, global::log4net.Core.LoggingEvent loggingEvent)
		{
			loggingEvent.WriteRenderedMessage(writer);
		}
	}
}
