using log4net.Core;

using log4net.Util;

namespace log4net.Layout
{
    /// <summary>
    /// Returns a single event property as an object, without converting it to text.
    /// </summary>
    public class RawPropertyLayout : IRawLayout
    {
        public RawPropertyLayout()
        {
        }

        /// <summary>
        /// Names the property to look up. It must be set before Format is called.
        /// </summary>
        public string Key
        {
            get { return m_key; }
            set { m_key = value; }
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
		/// Returns the value of the event's property named by <see cref="Key"/>.
		/// </para>
		/// </remarks>
        public virtual object Format(LoggingEvent loggingEvent)
        {
			// The property value is returned as stored, so its type depends on what was put into
			// the event.
			return loggingEvent.LookupProperty(m_key);
        }

		
        
        private string m_key;
    }
}
