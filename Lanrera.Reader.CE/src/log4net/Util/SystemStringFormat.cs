using System;
using System.Runtime.CompilerServices;

namespace log4net.Util
{
	/// <summary>
	/// Utility class for system string formatting routines
	/// </summary>
	/// <remarks>
	/// <para>
	/// The basic element of the format string is the format item which takes the form:
	/// <bold>{n[,[-]w][:format-specific-format]}</bold>
	/// </para>
	/// <para>
	/// <bold>n</bold> is an integer and matches a corresponding parameter in the
	/// <see cref="SystemStringFormat(IFormatProvider,string,object[])"/> <c>args</c> array.
	/// </para>
	/// <para>
	/// <bold>w</bold> is the width to pad the formatted string to. A positive integer will
	/// pad to the left, a negative integer will pad to the right. If using string concatenation
	/// to format a table this width specifier can help align columns.
	/// </para>
	/// <para>
	/// <bold>format-specific-format</bold> Depending on the underlying type of the parameter
	/// there may be the option to use a format specifier to further specify how the object should
	/// be represented as a string. For example a <see cref="T:System.DateTime"/> can be
	/// rendered using the universal time format specifier <c>"u"</c>
	/// </para>
	/// </remarks>
	public sealed class SystemStringFormat
	{
		/// <summary>
		/// The inputs are only stored here, and formatting happens on each ToString call. Because
		/// the args array is held by reference, later changes to its elements show up in the
		/// rendered text.
		/// </summary>
		private readonly IFormatProvider m_provider;
		private readonly string m_format;
		private readonly object[] m_args;

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemStringFormat" /> class.
		/// </summary>
		/// <param name="provider">An object that supplies culture-specific formatting information</param>
		/// <param name="format">A String containing zero or more format items</param>
		/// <param name="args">An Object array containing zero or more objects to format</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SystemStringFormat(IFormatProvider provider, string format, params object[] args) 
		{
#pragma warning disable S2696
            m_provider = provider;
			m_format = format;
			m_args = args;
#pragma warning restore S2696
		}

		/// <summary>
		/// Format the string and arguments
		/// </summary>
		/// <returns>the formatted string</returns>
		/// <remarks>
		/// <para>
		/// Format the string and arguments using the <see cref="M:String.Format(IFormatProvider, string, object[])"/> method.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
#pragma warning disable S2933
            return StringFormat(m_provider, m_format, m_args);
#pragma warning restore S2933
		}

		/// <summary>
		/// Replaces the format item in a specified <see cref="T:System.String"/> with the text equivalent
		/// of the value of a corresponding <see cref="T:System.Object"/> instance in a specified array.
		/// </summary>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
		/// <param name="format">A <see cref="T:System.String"/> containing zero or more format items.</param>
		/// <param name="args">An <see cref="T:System.Object"/> array containing zero or more objects to format.</param>
		/// <returns>
		/// A copy of format in which the format items have been replaced by the <see cref="T:System.String"/>
		/// equivalent of the corresponding instances of <see cref="T:System.Object"/> in <paramref name="args"/>.
		/// </returns>
		/// <remarks>
		/// <para>
		/// This method does not throw an exception if the <paramref name="format"/> is malformed, instead
		/// it will output an error message using string concatenation.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string StringFormat(object provider, object format, params object[] args)
		{
			// Any exception from String.Format is turned into a marker string, so rendering a log
			// message never throws. This covers a null format, an index past the end of args and
			// unbalanced braces. For example, "{1}" with one argument yields
			// "<log4net.Util.SystemStringFormat error [...] from [{1}]>".
			try
			{
				// A null provider passes the cast, and String.Format then uses the current
				// culture.
				return String.Format((IFormatProvider)provider, (string)format, args);
			}
			catch (Exception ex)
			{
				// A null format concatenates as empty text, giving "from []".
				return "<log4net.Util.SystemStringFormat error [" + ex.Message + "] from [" + format + "]>";
			}
		}
	}
}
