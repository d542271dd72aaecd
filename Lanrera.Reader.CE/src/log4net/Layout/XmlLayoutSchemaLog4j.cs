/*
 * Defines a second XML layout that keeps a version string, set to "1.2" on construction, and a
 * static date that is fixed once when the type is first used.
 */
namespace log4net.Layout
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;
    using log4net.Core;
    using log4net.DateFormatter;
    using log4net.Util;

    public class XmlLayoutSchemaLog4j : XmlLayoutBase
    {
        private static readonly DateTime epoch;

        /// <summary>
        /// Builds the date from year 0x7b2 (1970), January 1; no DateTimeKind is passed, so its
        /// kind stays Unspecified.
        /// </summary>
        static XmlLayoutSchemaLog4j()
        {
            epoch = new DateTime(0x7b2, 1, 1);
        }

        /// <summary>
        /// Chains with locationInfo false, so Version is still set to "1.2" through the other
        /// constructor.
        /// </summary>
        public XmlLayoutSchemaLog4j() : this(false)
        {
        }

        public XmlLayoutSchemaLog4j(bool locationInfo) : base(locationInfo)
        {
            this.Version = "1.2";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void FormatXml(XmlWriter writer, LoggingEvent loggingEvent)
        {
        }

        public string Version { get; set; }
    }
}
