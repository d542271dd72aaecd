using System;
using System.IO;

namespace log4net.Layout
{
    /// <summary>
    /// Adapts a text layout to IRawLayout by returning its rendered text as a string object. The
    /// result is always a string and never a numeric type.
    /// </summary>
    public class Layout2RawLayoutAdapter : IRawLayout
    {
        public Layout2RawLayoutAdapter(ILayout layout)
        {
            // The layout is stored as given and is first used when Format is called.
            m_layout = layout;
        }

        /// <summary>
        /// Format the logging event as an object.
        /// </summary>
        /// <param name="loggingEvent">The event being logged.</param>
        /// <returns>Returns the formatted result.</returns>
		/// <remarks>
		/// <para>
		/// Format the logging event as an object.
		/// </para>
		/// <para>
		/// Gets the logging event as an object for the architecture and
		/// platform we are running on.
		/// </para>
		/// <para>
		/// Where possible return the logging event rendered as a .NET 
		/// native type. For example, where the rendering of the logging
		/// event is numeric, and the architecture supports a numeric type,
		/// then return as a numeric type. If rendered as a numeric type
		/// the receiver can use <see cref="Convert.ToInt32(object)"/> to convert 
		/// to an <c>Int32</c>.
		/// </para>
		/// </remarks>
        public virtual object Format(log4net.Core.LoggingEvent loggingEvent)
        {
			// create a writer to hold the output
			StringWriter sw = new StringWriter();

			// A fresh StringWriter is used on every call, so no text carries over between events.
			m_layout.Format(sw, loggingEvent);

			// If the layout writes nothing, an empty string is returned, not null.
			return sw.ToString();
        }


        private ILayout m_layout;
    }
}
