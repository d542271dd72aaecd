/*
 * Writes the value stored under the event's "NDC" property, passing it with the event's repository
 * to the base class's WriteObject.
 */
using System;
using System.IO;
using log4net.Core;
// ReSharper disable All

namespace log4net.Layout.Pattern
{
	internal sealed class NdcPatternConverter : global::log4net.Layout.Pattern.PatternLayoutConverter
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Convert(global::System.IO.TextWriter writer, global::log4net.Core.LoggingEvent loggingEvent)
		{
			WriteObject(writer, loggingEvent.Repository, loggingEvent.LookupProperty("NDC"));
		}
	}
}
