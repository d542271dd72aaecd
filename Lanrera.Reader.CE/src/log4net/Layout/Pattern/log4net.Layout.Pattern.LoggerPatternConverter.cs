/*
 * Supplies the event's logger name as the full dotted name, which NamedPatternConverter then
 * shortens to its configured number of trailing segments.
 */
using log4net.Core;
// ReSharper disable All

namespace log4net.Layout.Pattern
{
	internal sealed class LoggerPatternConverter : global::log4net.Layout.Pattern.NamedPatternConverter
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override string GetFullyQualifiedName(global::log4net.Core.LoggingEvent loggingEvent)
		{
			return loggingEvent.LoggerName;
		}
	}
}
