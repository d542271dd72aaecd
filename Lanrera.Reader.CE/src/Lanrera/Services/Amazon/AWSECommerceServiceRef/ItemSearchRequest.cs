namespace Lanrera.Services.Amazon.AWSECommerceServiceRef {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ItemSearchRequest : System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Actor { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Artist { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ItemSearchRequestAvailability Availability { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailabilitySpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AudienceRating", Order=3)]
        public AudienceRating[] AudienceRating { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Author { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Brand { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string BrowseNode { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Composer { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public Condition Condition { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConditionSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Conductor { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Director { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=11)]
        public string ItemPage { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Keywords { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Manufacturer { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=14)]
        public string MaximumPrice { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string MerchantId { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=16)]
        public string MinimumPrice { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=17)]
        public string MinPercentageOff { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string MusicLabel { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string Orchestra { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string Power { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string Publisher { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string RelatedItemPage { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RelationshipType", Order=23)]
        public string[] RelationshipType { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResponseGroup", Order=24)]
        public string[] ResponseGroup { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string SearchIndex { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string Sort { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string Title { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string ReleaseDate { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string IncludeReviewsSummary { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=30)]
        public string TruncateReviewsAt { get; set; }

        /// <remarks/>
        /// <summary>
        ///Occurs when a property value changes.
        ///</summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///Raises the PropertyChanged event.
        ///</summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
