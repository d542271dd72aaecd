using System;
using System.IO;

using log4net.Core;
using log4net.Util;

namespace log4net.Layout
{
    /// <summary>
    /// A Layout that can only be used with Exception filtering 
    /// appenders. This Layout cannot handle Message filtering.
    /// </summary>
	/// <remarks>
	/// <para>
	/// A Layout that can only be used with Exception filtering 
	/// appenders such as <see cref="log4net.Appender.AdoNetAppender"/> and 
	/// <see cref="log4net.Appender.SmtpAppender"/>. This Layout cannot handle
	/// Message filtering, as such, it will ignore any Message filters that
	/// have been defined.
	/// </para>
	/// <para>
	/// This layout is mainly used by database and smtp appenders that
	/// only log exceptions.  
	/// </para>
	/// </remarks>
    public class ExceptionLayout : LayoutSkeleton
    {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExceptionLayout" /> class.
		/// </summary>
		/// <remarks>
		/// Default constructor.
		/// </remarks>
		public ExceptionLayout()
		{
		}

		#endregion

		#region Implementation of IOptionHandler

		/// <summary>
		/// Activate the options on the layout.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This is part of the <see cref="IOptionHandler"/> delayed object
		/// activation scheme. The <see cref="ActivateOptions"/> method must 
		/// be called on this object after the configuration properties have
		/// been set. Until <see cref="ActivateOptions"/> is called this
		/// object is in an undefined state and must not be used. 
		/// </para>
		/// <para>
		/// If any of the configuration properties are modified then 
		/// <see cref="ActivateOptions"/> must be called again.
		/// </para>
		/// </remarks>
		override public void ActivateOptions()
		{
			// nothing to do.
		}

		#endregion

		#region Override implementation of LayoutSkeleton

		/// <summary>
		/// Write the exception text to the output.
		/// </summary>
		/// <param name="loggingEvent">The log event to format.</param>
		/// <param name="writer">The writer to write the formatted event to</param>
		/// <remarks>
		/// <para>
		/// Write the exception text to the output. If the
		/// <see cref="LoggingEvent"/> has no exception then this
		/// layout outputs an empty string.
		/// </para>
		/// </remarks>
		override public void Format(TextWriter writer,LoggingEvent loggingEvent)
		{
			// A null event is rejected before anything is written, so no partial output reaches
			// the writer.
			if (loggingEvent==null)
			{
				throw new ArgumentNullException("loggingEvent");
			}

			// Events without an exception produce no output at all, not even the blank separator
			// line.
			if (loggingEvent.ExceptionObject != null) 
			{
				writer.WriteLine("Message: " + loggingEvent.RenderedMessage);
				writer.WriteLine("Level: "+ loggingEvent.Level);
				writer.WriteLine("Logger: "+ loggingEvent.LoggerName);
				// DateTime.ToString() with no format follows the current culture, so the date text
				// can differ between machines.
				writer.WriteLine("Date: "+ loggingEvent.TimeStamp.ToString());       
				writer.WriteLine("Exception: "+ loggingEvent.ExceptionObject.ToString());
				// The empty line separates one exception entry from the next when several share an
				// output.
				writer.WriteLine();
			}
		}
		#endregion
    }
}
