using log4net.Util;

namespace log4net.Layout
{
    /// <summary>
    /// A flexible layout configurable with pattern string that re-evaluates the pattern
    /// for each logging event.  That is, the Header, Pattern, and Footer are all
    /// evaluated for each event.
    /// </summary>
    /// <remarks>
    /// <para>
    /// All of the pattern converters are subject to replacement for each evaluation so
    /// that, for example, the log4net:HostName() pattern, instead of replacing it with
    /// the hostname effective when the <see cref="PatternLayout"/> is initialized,
    /// replaces it with the hostname that exists when the pattern is evaluated for
    /// logging.
    /// </para>
    /// </remarks>
    public class DynamicPatternLayout : PatternLayout
    {
        /// <summary>
        /// Both pattern fields stay null until the matching property is set, so the getters return
        /// null before any assignment.
        /// </summary>
        private PatternString m_footerPattern;
        private PatternString m_headerPattern;

        /// <summary>
        /// Create a new <see cref="DynamicPatternLayout"/> instance.
        /// </summary>
        public DynamicPatternLayout()
            : base()
        {
        }

        /// <summary>
        /// Constructs a pattern layout using the supplied pattern.
        /// </summary>
        public DynamicPatternLayout(string pattern)
            : base(pattern)
        {
        }


        /// <summary>
        /// The header pattern.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Setting to <c>null</c> or an empty string will cause this layout
        /// to not output a header.
        /// </para>
        /// </remarks>
        /// <value>
        /// The header pattern.
        /// </value>
        public override string Header
        {
            // The pattern is formatted on every read, so the header reflects values such as the
            // host name as they are when it is requested, not when the layout was configured.
            get { return m_headerPattern == null ? null : m_headerPattern.Format(); }
            // Each assignment builds a new PatternString, replacing any earlier header pattern.
            set { m_headerPattern = new PatternString(value); }
        }

        /// <summary>
        /// The footer pattern.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Setting to <c>null</c> or an empty string will cause this layout
        /// to not output a footer.
        /// </para>
        /// </remarks>
        /// <value>
        /// The footer pattern.
        /// </value>
        public override string Footer
        {
            // Formatted on every read, like Header, so each footer is evaluated when it is
            // requested.
            get { return m_footerPattern == null ? null : m_footerPattern.Format(); }
            // Each assignment builds a new PatternString, replacing any earlier footer pattern.
            set { m_footerPattern = new PatternString(value); }
        }
    }
}
