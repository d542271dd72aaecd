/*
 * Writes the name of the method recorded in the event's location information.
 */
using System;
using System.IO;
using log4net.Core;
// ReSharper disable All

namespace log4net.Layout.Pattern
{
	internal sealed class MethodLocationPatternConverter : global::log4net.Layout.Pattern.PatternLayoutConverter
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Convert(global::System.IO.TextWriter writer, global::log4net.Core.LoggingEvent loggingEvent)
		{
			// This converter only reads MethodName. How the location is captured is left to
			// LoggingEvent, and nothing else from it is written.
			var locationInformation = loggingEvent.LocationInformation;
			writer.Write(locationInformation.MethodName);
		}
	}
}
