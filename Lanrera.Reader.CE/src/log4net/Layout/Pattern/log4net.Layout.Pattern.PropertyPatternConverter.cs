/*
 * Writes event properties. With no option it writes the whole property dictionary, otherwise only
 * the value found under the option as key.
 */
using System;
using System.IO;
using log4net.Core;
using log4net.Util;
// ReSharper disable All

namespace log4net.Layout.Pattern
{
	internal sealed class PropertyPatternConverter : global::log4net.Layout.Pattern.PatternLayoutConverter
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Convert(global::System.IO.TextWriter writer, global::log4net.Core.LoggingEvent loggingEvent)
		{
			// Only a null option selects the dictionary. An empty string is looked up as a key.
			if (base.Option == null)
			{
				var properties = loggingEvent.GetProperties();
				WriteDictionary(writer, loggingEvent.Repository, properties);
				return;
			}
			WriteObject(writer, loggingEvent.Repository, loggingEvent.LookupProperty(base.Option));
		}
	}
}
