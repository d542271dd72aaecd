/*
 * Writes a dotted name supplied by a subclass, optionally cut down to its last few segments.
 * ActivateOptions parses the trimmed option as that segment count and has to run before Convert
 * for the count to apply. An empty or non-numeric option leaves the count at zero, and zero prints
 * the full name.
 */
using System;
using System.IO;
using log4net.Core;
// ReSharper disable All

namespace log4net.Layout.Pattern
{
	public abstract class NamedPatternConverter : global::log4net.Layout.Pattern.PatternLayoutConverter, global::log4net.Core.IOptionHandler
	{
		protected abstract string GetFullyQualifiedName(global::log4net.Core.LoggingEvent loggingEvent);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ActivateOptions()
		{
			if (string.IsNullOrEmpty(base.Option))
			{
				return;
			}
			base.Option = base.Option.Trim();
			try
			{
				this.precision = global::System.Convert.ToInt32(base.Option);
			}
			catch (global::System.FormatException)
			{
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected sealed override void Convert(global::System.IO.TextWriter writer, global::log4net.Core.LoggingEvent loggingEvent)
		{
			var text = this.GetFullyQualifiedName(loggingEvent);
			if (this.precision <= 0 || string.IsNullOrEmpty(text))
			{
				writer.Write(text);
				return;
			}
			var i = text.Length;
			var num = this.precision;
			// Walks back from the end one dot at a time and counts segments. For "a.b.c" with
			// precision 2, the dots at 3 and then 1 stop the walk at 1, which gives "b.c". When
			// the name has fewer segments than the count, i falls to -1 and the whole name is
			// written.
			while (i > 0)
			{
				var num2 = text.LastIndexOf('.', i - 1);
				if (num2 < i)
				{
					num--;
					if (num == 0)
					{
						i = num2;
						break;
					}
				}
				i = num2;
			}
			writer.Write(text.Substring(i + 1, text.Length - i - 1));
		}

		private int precision;

		private static readonly global::System.Type declaringType = typeof(global::log4net.Layout.Pattern.NamedPatternConverter);
	}
}
