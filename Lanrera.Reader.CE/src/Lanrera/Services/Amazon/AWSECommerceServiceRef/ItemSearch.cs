using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Lanrera.Services.Amazon.AWSECommerceServiceRef
{
	[GeneratedCode("System.Xml", "4.0.30319.34230")]
	[Serializable]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
	public class ItemSearch : INotifyPropertyChanged
	{
		private string marketplaceDomainField;

		private string aWSAccessKeyIdField;

		private string associateTagField;

		private string xMLEscapingField;

		private string validateField;

		private ItemSearchRequest sharedField;

		private ItemSearchRequest[] requestField;

        [XmlElement(Order = 0)]
        public string MarketplaceDomain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return marketplaceDomainField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.marketplaceDomainField != value)
                {
                    this.marketplaceDomainField = value;
                    RaisePropertyChanged("MarketplaceDomain");
                }
            }
        }
        [XmlElement(Order = 1)]
        public string AWSAccessKeyId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return aWSAccessKeyIdField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.aWSAccessKeyIdField != value)
                {
                    this.aWSAccessKeyIdField = value;
                    RaisePropertyChanged("AWSAccessKeyId");
                }
            }
        }
        [XmlElement(Order = 2)]
        public string AssociateTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return associateTagField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.associateTagField != value)
                {
                    this.associateTagField = value;
                    RaisePropertyChanged("AssociateTag");
                }
            }
        }
        [XmlElement(Order = 3)]
        public string XMLEscaping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return xMLEscapingField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.xMLEscapingField != value)
                {
                    this.xMLEscapingField = value;
                    RaisePropertyChanged("XMLEscaping");
                }
            }
        }
        [XmlElement(Order = 4)]
        public string Validate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return validateField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.validateField != value)
                {
                    this.validateField = value;
                    RaisePropertyChanged("Validate");
                }
            }
        }
        [XmlElement(Order = 5)]
        public ItemSearchRequest Shared
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sharedField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.sharedField != value)
                {
                    this.sharedField = value;
                    RaisePropertyChanged("Shared");
                }
            }
        }
        [XmlElement("Request", Order = 6)]
        public ItemSearchRequest[] Request
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return requestField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.requestField != value)
                {
                    this.requestField = value;
                    RaisePropertyChanged("Request");
                }
            }
        }

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
    }
}
