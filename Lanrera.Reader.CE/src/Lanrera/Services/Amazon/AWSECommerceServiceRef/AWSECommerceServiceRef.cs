namespace Lanrera.Services.Amazon.AWSECommerceServiceRef {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    public class ArgumentsArgument : object, System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get { return default(string); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value { get { return default(string); } set { } }

        /// <summary>
        /// Used to notify listeners that a property has changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            add {
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            remove {
            }
        }

        /// <summary>raises the PropertyChanged event</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected void RaisePropertyChanged(string propertyName) {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    public class ErrorsError : object, System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Code { get { return default(string); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Message { get { return default(string); } set { } }

        /// <summary>
        /// Used to notify listeners that a property has changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            add {
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            remove {
            }
        }

        /// <summary>raises the PropertyChanged event</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected void RaisePropertyChanged(string propertyName) {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    public class Items : object, System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Request Request { get { return default(Request); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CorrectedQuery CorrectedQuery { get { return default(CorrectedQuery); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Qid { get { return default(string); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string EngineQuery { get { return default(string); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=4)]
        public string TotalResults { get { return default(string); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=5)]
        public string TotalPages { get { return default(string); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string MoreSearchResultsUrl { get { return default(string); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SearchIndex", IsNullable=false)]
        public SearchResultsMapSearchIndex[] SearchResultsMap { get { return default(SearchResultsMapSearchIndex[]); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Item", Order=8)]
        public Item[] Item { get { return default(Item[]); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SearchBinSet", IsNullable=false)]
        public SearchBinSet[] SearchBinSets { get { return default(SearchBinSet[]); } set { } }

        /// <summary>
        /// Used to notify listeners that a property has changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            add {
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            remove {
            }
        }

        /// <summary>raises the PropertyChanged event</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected void RaisePropertyChanged(string propertyName) {
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    public class Request : object, System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IsValid { get { return default(string); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BrowseNodeLookupRequest BrowseNodeLookupRequest { get { return default(BrowseNodeLookupRequest); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ItemSearchRequest ItemSearchRequest { get { return default(ItemSearchRequest); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ItemLookupRequest ItemLookupRequest { get { return default(ItemLookupRequest); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SimilarityLookupRequest SimilarityLookupRequest { get { return default(SimilarityLookupRequest); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CartGetRequest CartGetRequest { get { return default(CartGetRequest); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CartAddRequest CartAddRequest { get { return default(CartAddRequest); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CartCreateRequest CartCreateRequest { get { return default(CartCreateRequest); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CartModifyRequest CartModifyRequest { get { return default(CartModifyRequest); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public CartClearRequest CartClearRequest { get { return default(CartClearRequest); } set { } }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Error", IsNullable=false)]
        public ErrorsError[] Errors { get { return default(ErrorsError[]); } set { } }

        /// <summary>
        /// Used to notify listeners that a property has changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            add {
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            remove {
            }
        }

        /// <summary>raises the PropertyChanged event</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected void RaisePropertyChanged(string propertyName) {
        }
    }
}
