/*
 * Defines an XML layout that holds its settings on the instance: a namespace prefix, a set of
 * element names and two Base64 switches. The constructor gives every setting its default, with the
 * prefix "log4net" and Base64 on for both message and properties. Afterwards only the prefix and
 * the two Base64 switches can change, through their properties; the element names keep their
 * constructor values because no member here assigns them again.
 */
namespace log4net.Layout
{
    using System.CodeDom.Compiler;
    using System.Xml;
    using log4net.Core;
    using log4net.DateFormatter;
    using log4net.Util;

    public class XmlLayout : XmlLayoutBase
    {
        private string dataElementName;
        private string exceptionElementName;
        private string messageElementName;
        private string propertiesElementName;
        private string locationElementName;
        private string applicationElementName;
        private string eventElementName;
        private bool base64EncodeMessage;
        private bool base64EncodeProperties;

        /// <summary>
        /// Chains to the other constructor with locationInfo false, so both forms share one set of
        /// defaults.
        /// </summary>
        public XmlLayout() : this(false)
        {
        }

        /// <summary>
        /// locationInfo goes straight to the base constructor, and every other setting is filled
        /// here, so layouts made either way start with the same names, prefix and Base64 switches.
        /// </summary>
        public XmlLayout(bool locationInfo) : base(locationInfo)
        {
            this.Prefix = "log4net";
            this.eventElementName = "event";
            this.messageElementName = "message";
            this.propertiesElementName = "properties";
            this.dataElementName = "data";
            this.applicationElementName = "application";
            this.exceptionElementName = "exception";
            this.locationElementName = "locationInfo";
            this.base64EncodeMessage = true;
            this.base64EncodeProperties = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ActivateOptions()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void FormatXml(XmlWriter writer, LoggingEvent loggingEvent)
        {
        }

        /// <summary>
        /// Starts as true from the constructor; the setter stores the value as given, with no
        /// check.
        /// </summary>
        public bool Base64EncodeMessage
        {
            set
            {
                this.base64EncodeMessage = value;
            }
            get
            {
                return this.base64EncodeMessage;
            }
        }
        public bool Base64EncodeProperties
        {
            set
            {
                this.base64EncodeProperties = value;
            }
            get
            {
                return this.base64EncodeProperties;
            }
        }
        /// <summary>
        /// The constructor sets this to "log4net", and any string, null included, can replace it
        /// later.
        /// </summary>
        public string Prefix { get; set; }
    }
}
