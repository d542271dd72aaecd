using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lanrera.Services.Amazon.AWSECommerceServiceRef
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.0.30319.34230")]
    [DebuggerStepThrough]
    public class CartClear : INotifyPropertyChanged
    {
        private string marketplaceDomainField;

        private string aWSAccessKeyIdField;

        private string associateTagField;

        private string validateField;

        private string xMLEscapingField;

        private CartClearRequest sharedField;

        private CartClearRequest[] requestField;

        [XmlElement(Order = 0)]
        public string MarketplaceDomain
        {
            get
            {
                return this.marketplaceDomainField;
            }
            set
            {
                this.marketplaceDomainField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string AWSAccessKeyId
        {
            get
            {
                return this.aWSAccessKeyIdField;
            }
            set
            {
                this.aWSAccessKeyIdField = value;
            }
        }

        [XmlElement(Order = 2)]
        public string AssociateTag
        {
            get
            {
                return this.associateTagField;
            }
            set
            {
                this.associateTagField = value;
            }
        }

        [XmlElement(Order = 3)]
        public string Validate
        {
            get
            {
                return this.validateField;
            }
            set
            {
                this.validateField = value;
            }
        }

        [XmlElement(Order = 4)]
        public string XMLEscaping
        {
            get
            {
                return this.xMLEscapingField;
            }
            set
            {
                this.xMLEscapingField = value;
            }
        }

        [XmlElement(Order = 5)]
        public CartClearRequest Shared
        {
            get
            {
                return this.sharedField;
            }
            set
            {
                this.sharedField = value;
            }
        }

        [XmlElement("Request", Order = 6)]
        public CartClearRequest[] Request
        {
            get
            {
                return this.requestField;
            }
            set
            {
                this.requestField = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = PropertyChanged;
            if ((propertyChangedEventHandler != null))
            {
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
