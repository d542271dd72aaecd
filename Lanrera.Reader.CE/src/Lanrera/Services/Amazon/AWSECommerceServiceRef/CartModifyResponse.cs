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
    public class CartModifyResponse : INotifyPropertyChanged
    {
        private OperationRequest operationRequestField;

        private Cart[] cartField;

        [XmlElement(Order = 0)]
        public OperationRequest OperationRequest
        {
            get
            {
                return this.operationRequestField;
            }
            set
            {
                this.operationRequestField = value;
            }
        }

        [XmlElement("Cart", Order = 1)]
        public Cart[] Cart
        {
            get
            {
                return this.cartField;
            }
            set
            {
                this.cartField = value;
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
