using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
namespace log4net.DateFormatter
{
	/// <summary>
	/// Render a <see cref="DateTime"/> in a human readable form.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Rendering pattern is 'yyyy-MM-dd HH:mm:ss,fff' in the invariant culture.
	/// </para>
	/// </remarks>
	public class DateTimeDateFormatter : AbsoluteTimeDateFormatter
	{
		#region Private Instance Fields

		/// <summary>
		/// The documented pattern 'yyyy-MM-dd HH:mm:ss,fff' gives 23 characters: 10 for the date, a
		/// space, 8 for the time, then a comma and 3 millisecond digits, in invariant culture.
		/// </summary>
		private readonly DateTimeFormatInfo m_dateTimeFormatInfo = null;

		#endregion Private Instance Fields

		/// <summary>
		/// Default constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DateTimeDateFormatter()
		{
		}

		/// <summary>
		/// Renders the date into a string.
		/// </summary>
		/// <param name="dateToFormat">The date to render into a string.</param>
		/// <param name="buffer">The buffer to write to.</param>
		/// <remarks>
		/// <para>
		/// Format the <see cref="DateTime"/> as 'yyyy-MM-dd HH:mm:ss,fff'.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FormatDateWithoutMillis(DateTime dateToFormat, StringBuilder buffer)
		{
		}
	}
}
