/*
 * Declares a configurator tied to one Hierarchy instance, together with a Hashtable for appenders
 * and a private two-value mode enum. The constructor sets up the shared state: the hierarchy
 * reference, which cannot change afterwards, and an empty table.
 */
namespace log4net.Repository.Hierarchy
{
    using System;
    using System.Collections;
    using System.Xml;

    using log4net.Appender;
    using log4net.Config;
    using log4net.Core;
    using log4net.Plugin;
    using log4net.Util;

    public class XmlHierarchyConfigurator
    {
        /// <summary>
        /// This field is not readonly, so it can be reassigned after construction.
        /// </summary>
        private Hashtable m_alreadyParsedAppenders;
        private readonly Hierarchy m_hierarchy;
        /// <summary>
        /// Static, so every instance shares this one Type object for the class.
        /// </summary>
        static readonly Type declaringType = typeof(XmlHierarchyConfigurator);

        public XmlHierarchyConfigurator(Hierarchy hierarchy)
        {
            // The capacity of 11 is only a sizing hint, and the Hashtable grows as entries are
            // added.
            m_alreadyParsedAppenders = new Hashtable(11);
            m_hierarchy = hierarchy;
        }

        public void Configure(XmlElement element)
        {
        }

        protected IAppender FindAppenderByReference(XmlElement appenderRef)
        {
            return null;
        }

        protected IAppender ParseAppender(XmlElement appenderElement)
        {
            return null;
        }

        protected void ParseLogger(XmlElement loggerElement)
        {
        }

        protected void ParseRoot(XmlElement rootElement)
        {
        }

        protected void ParseChildrenOfLoggerElement(XmlElement catElement, Logger log, bool isRoot)
        {
        }

        protected void ParseRenderer(XmlElement element)
        {
        }

        protected void ParseLevel(XmlElement element, Logger log, bool isRoot)
        {
        }

        protected void SetParameter(XmlElement element, object target)
        {
        }

        protected object ConvertStringTo(Type type, string value)
        {
            return null;
        }

        protected object CreateObjectFromXml(XmlElement element, Type defaultTargetType, Type typeConstraint)
        {
            return null;
        }

        /// <summary>
        /// Nested and private, so Merge and Overwrite can be named only inside this class.
        /// </summary>
        private enum ConfigUpdateMode
        {
            Merge,
            Overwrite,
        }
    }
}
