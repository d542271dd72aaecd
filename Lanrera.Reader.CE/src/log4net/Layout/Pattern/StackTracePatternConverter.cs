/*
 * Renders the first N frames of an event's captured location stack as "at Class.method" lines,
 * where N comes from the option and defaults to 5. The text is cached in the event's properties
 * under the converter's type name, so later conversions of the same event reuse it. Subclasses
 * change only the per-frame method text through GetMethodInformation.
 */
using log4net.Core;
using log4net.Util;
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
namespace log4net.Layout.Pattern
{
	internal class StackTracePatternConverter : PatternLayoutConverter, IOptionHandler
	{
		private int stackFrameLevel;
		private static readonly Type declaringType = typeof(StackTracePatternConverter);
		public void ActivateOptions()
		{
			// The default is reset on every activation, so an empty or invalid option gives 5
			// frames.
			stackFrameLevel = 5;
			if (Option == null)
			{
				return;
			}
			string text = Option.Trim();
			if (text.Length == 0)
			{
				return;
			}
			int level;
			// Zero, negative or non-numeric values such as "0" or "abc" are logged and leave the
			// default.
			if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out level) && level > 0)
			{
				stackFrameLevel = level;
			}
			else
			{
				LogLog.Error(declaringType, "Stack frame level [" + text + "] is not a positive integer.");
			}
		}
		protected override void Convert(TextWriter writer, LoggingEvent loggingEvent)
		{
			string name = GetType().Name;
			object obj = loggingEvent.LookupProperty(name);
			if (obj == null)
			{
				if (loggingEvent.LocationInformation != null)
				{
					StackFrameItem[] stackFrames = loggingEvent.LocationInformation.StackFrames;
					// This clamps the count to the frames captured: a level of 5 with 3 frames
					// prints 3 lines.
					int num = Math.Min(stackFrameLevel, stackFrames.Length);
					StringBuilder stringBuilder = new StringBuilder();
					for (int i = 0; i < num; i++)
					{
						StackFrameItem stackFrameItem = stackFrames[i];
						stringBuilder.Append("at ");
						stringBuilder.Append(stackFrameItem.ClassName);
						stringBuilder.Append(".");
						stringBuilder.Append(GetMethodInformation(stackFrameItem.Method));
						stringBuilder.Append(SystemInfo.NewLine);
					}
					obj = stringBuilder.ToString();
				}
				else
				{
					obj = SystemInfo.NotAvailableText;
				}
				loggingEvent.Properties[name] = obj;
			}
			writer.Write(obj);
		}
		internal virtual string GetMethodInformation(MethodItem method)
		{
			if (method != null)
			{
				string text = method.Name;
				return text;
			}
			return null;
		}
	}
}
