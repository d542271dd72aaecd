/*
 * Overrides the base converter's per-frame method text so each stack frame shows its method name
 * followed by its parameter strings in parentheses, for example "Run(a, b)"; if formatting throws,
 * it logs the error and falls back to the bare name.
 */
using log4net.Core;
using log4net.Util;
using System;
using System.Text;
namespace log4net.Layout.Pattern
{
	internal class StackTraceDetailPatternConverter : StackTracePatternConverter
	{
		private static readonly Type declaringType = typeof(StackTracePatternConverter);
		internal override string GetMethodInformation(MethodItem method)
		{
			if (method != null)
			{
				try
				{
					StringBuilder stringBuilder = new StringBuilder(method.Name);
					stringBuilder.Append("(");
					string[] parameters = method.Parameters;
					if (parameters != null)
					{
						for (int i = 0; i < parameters.Length; i++)
						{
							// The separator goes before every parameter except the first, so two
							// parameters give "a, b" with no trailing comma.
							if (i > 0)
							{
								stringBuilder.Append(", ");
							}
							stringBuilder.Append(parameters[i]);
						}
					}
					stringBuilder.Append(")");
					return stringBuilder.ToString();
				}
				catch (Exception ex)
				{
					LogLog.Error(declaringType, "Could not format the method parameters.", ex);
					return method.Name;
				}
			}
			return null;
		}
	}
}
