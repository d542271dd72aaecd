/*
 * Writes the milliseconds between LoggingEvent.StartTime and the event's timestamp, formatted with
 * invariant culture so the digits do not depend on the thread's culture.
 */
using System;
using System.Globalization;
using System.IO;
using log4net.Core;
// ReSharper disable All

namespace log4net.Layout.Pattern
{
	internal sealed class RelativeTimePatternConverter : global::log4net.Layout.Pattern.PatternLayoutConverter
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Convert(global::System.IO.TextWriter writer, global::log4net.Core.LoggingEvent loggingEvent)
		{
			var value = TimeDifferenceInMillis(global::log4net.Core.LoggingEvent.StartTime, loggingEvent.TimeStamp);
			writer.Write(value.ToString(global::System.Globalization.NumberFormatInfo.InvariantInfo));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static long TimeDifferenceInMillis(global::System.DateTime start, global::System.DateTime end)
		{
			// Both times are converted to UTC first so that local and universal values line up.
			// Ticks are 100 ns each, so 15,000,000 ticks divide to 1500 ms, and any remainder is
			// dropped.
			return (end.ToUniversalTime() - start.ToUniversalTime()).Ticks / 10000L;
		}
	}
}
