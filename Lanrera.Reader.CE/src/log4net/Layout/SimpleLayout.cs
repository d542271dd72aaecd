using System.IO;

using log4net.Core;
using log4net.Util;

namespace log4net.Layout
{
    /// <summary>
    /// A very simple layout
    /// </summary>
	/// <remarks>
	/// <para>
	/// SimpleLayout consists of the level of the log statement 
	/// followed by " - " and then the log message itself. For example,
	/// <code>
	/// DEBUG - Hello world
	/// </code>
	/// </para>
	/// </remarks>
	public class SimpleLayout : LayoutSkeleton
    {
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleLayout" /> class.
		/// </summary>
		public SimpleLayout()
		{
		}

		#endregion

		#region Implementation of IOptionHandler

		/// <summary>
		/// Initialize layout options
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
			// nothing to do
		}

		#endregion

		#region Override implementation of LayoutSkeleton
		/// <summary>
		/// Produces a simple formatted output.
		/// </summary>
		/// <param name="loggingEvent">the event to format</param>
		/// <param name="writer">the TextWriter to write the formatted event to</param>
		/// <remarks>
		/// <para>
		/// Format the <see cref="loggingEvent"/> as 
		/// <c>"&lt;level&gt; - &lt;message&gt;"</c>.
		/// </para>
		/// </remarks>
		override public void Format(TextWriter writer, LoggingEvent loggingEvent)
		{
			// DisplayName is written instead of the raw level value. For example, a WARN event
			// with message "Disk low" gives "WARN - Disk low".
			writer.Write(loggingEvent.Level.DisplayName);
			// The separator sits between level and message even when the message is empty, giving
			// "WARN - ".
			writer.Write(" - ");
			
			// Append the message text
			WriteTo(writer, loggingEvent.RenderedMessage);
			// Every event ends with the writer's newline, so each event takes one line unless its
			// message contains line breaks.
			writer.WriteLine();
		}
		#endregion
    }
}
