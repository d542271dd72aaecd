/*
 * Declares three XML-serializable shapes from the AWSECommerceService 2011-08-01 namespace: a
 * corrected query, one search-index entry of a search results map, and a product item with many
 * optional parts. XmlSerializer reads the XmlElement and XmlArray attributes, with their Order
 * values, to fix the child element names and the sequence in which they are written and read. The
 * types nest: SearchResultsMapSearchIndex holds a CorrectedQuery, and Item refers to further types
 * such as Image and Offers. No accessor keeps state: every getter returns its type's default,
 * every setter discards its value, and the PropertyChanged accessors and RaisePropertyChanged have
 * empty bodies.
 */
namespace Lanrera.Services.Amazon.AWSECommerceServiceRef {
    /// <remarks/>
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CorrectedQuery : object, global::System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Keywords {
            // NoInlining stops the JIT from inlining this accessor, so it stays a separate frame
            // in stack traces and profilers even though its body is trivial. The same attribute
            // sits on every accessor in this file.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // default(string) is null, so Keywords reads as null. When serialized,
                // XmlSerializer leaves out a null element that is not marked IsNullable, so no
                // Keywords element is written at position 0.
                return default(string);
            }
            // The incoming value is dropped. A Keywords element that XmlSerializer reads during
            // deserialization is therefore not kept, and the getter still yields null afterwards.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Message {
            // Message is at Order 1, so when both are present it is written after Keywords. Once
            // any member of a type sets Order, XmlSerializer requires every serialized member of
            // that type to set it too.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null for the same reason as Keywords, so Message is also left out of the
                // output.
                return default(string);
            }
            // Drops the value, as the Keywords setter does.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // A handler passed to add is not stored, so subscribing through
            // INotifyPropertyChanged, as data binding does, registers nothing and no later change
            // reaches it.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
            }
            // Removing a handler is a no-op, which matches add storing none; unsubscribing a
            // handler that was never added does not throw.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
            }
        }

        /// <remarks/>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SearchResultsMapSearchIndex : object, global::System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IndexName {
            // The class is marked XmlType with AnonymousType=true, so XmlSerializer treats it as
            // the inline complex type of an enclosing element. Its element name comes from the
            // property that refers to it, not from the class name. IndexName is the first child,
            // at Order 0.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so serialization writes no IndexName element.
                return default(string);
            }
            // Discards the IndexName read from XML.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=1)]
        public string Results {
            // DataType nonNegativeInteger keeps the value as text, not as a fixed-size number. A
            // value larger than any built-in integer type can still pass through without overflow.
            // Callers that want arithmetic must parse it: for example, "120" parses to 120.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so no Results element is written at position 1.
                return default(string);
            }
            // Discards the Results text read from XML.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=2)]
        public string Pages {
            // Pages uses the same nonNegativeInteger-as-string mapping as Results and follows it
            // at Order 2, so zero is an allowed value.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so Pages is left out.
                return default(string);
            }
            // Discards the Pages text.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CorrectedQuery CorrectedQuery {
            // Property and type share the name CorrectedQuery. The element at Order 3 is read into
            // a CorrectedQuery object, whose own Keywords and Message children come at its Order 0
            // and 1.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // default(CorrectedQuery) is null for this class type, so the nested element is
                // not written and nothing inside it is reached.
                return default(CorrectedQuery);
            }
            // Discards the nested CorrectedQuery object that XmlSerializer builds while reading.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=4)]
        public string RelevanceRank {
            // DataType positiveInteger differs from the nonNegativeInteger fields: under that XSD
            // type, zero is out of range, so the lowest valid rank is 1. The value is still held
            // as a string.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so RelevanceRank is omitted.
                return default(string);
            }
            // Discards the RelevanceRank text.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("ASIN", Order=5)]
        public string[] ASIN {
            // XmlElement on an array means repeated ASIN elements sit directly in the parent, with
            // no wrapper element. Three ASIN siblings map to a three-element array. Compare the
            // XmlArray properties of Item, which expect a wrapper around their items.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // default(string[]) is null, not an empty array, so no ASIN elements are written.
                return default(string[]);
            }
            // Discards the array that XmlSerializer assembles from the ASIN siblings.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // Handlers are not stored, so this event never fires for any subscriber.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
            }
            // Empty remove body; there is nothing to unsubscribe from.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
            }
        }

        /// <remarks/>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Item : object, global::System.ComponentModel.INotifyPropertyChanged {
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ASIN {
            // Item carries ASIN as a single string at Order 0. In SearchResultsMapSearchIndex,
            // ASIN is a repeated element held as string[].
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so no ASIN element is written for the item.
                return default(string);
            }
            // Discards the ASIN read from XML.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ParentASIN {
            // ParentASIN is a plain string at Order 1 and comes directly after ASIN.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(string);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Error", IsNullable=false)]
        public ErrorsError[] Errors {
            // XmlArray with XmlArrayItem("Error") expects a wrapper Errors element holding Error
            // children, each read into an ErrorsError. Because IsNullable=false, a null entry is
            // not written as an xsi:nil Error element.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so even the Errors wrapper is left out.
                return default(ErrorsError[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DetailPageURL {
            // DetailPageURL is kept as a plain string at Order 3. The serializer does not parse or
            // validate it as a URI.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so DetailPageURL is omitted.
                return default(string);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("ItemLink", IsNullable=false)]
        public ItemLink[] ItemLinks {
            // Same wrapper pattern as Errors: an ItemLinks element containing ItemLink children,
            // at Order 4.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(ItemLink[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SalesRank {
            // SalesRank has no DataType, so unlike RelevanceRank its text is taken as a plain
            // string with no XSD integer constraint.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(string);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Image SmallImage {
            // SmallImage, MediumImage and LargeImage share the Image type. Only their element
            // names and Orders 6, 7 and 8 tell them apart, so swapping two property names would
            // swap which image size is read into which property.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so no SmallImage element is written.
                return default(Image);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public Image MediumImage {
            // Second of the three Image slots, at Order 7.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null for MediumImage as well.
                return default(Image);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public Image LargeImage {
            // Third Image slot, at Order 8, just before ImageSets.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null for LargeImage as well.
                return default(Image);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("ImageSets", Order=9)]
        public ImageSet[][] ImageSets {
            // ImageSets is a jagged array with no XmlArrayItem naming. Each repeated ImageSets
            // element becomes one inner array, and the serializer's default naming decides the
            // element names of its items, so changing the element type changes the XML that is
            // expected.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // default(ImageSet[][]) is null, so there is neither an outer array nor any inner
                // array, and no ImageSets element is written.
                return default(ImageSet[][]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ItemAttributes ItemAttributes {
            // ItemAttributes is a single nested element at Order 10. Its own children are defined
            // by the ItemAttributes type.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so the whole ItemAttributes subtree is omitted.
                return default(ItemAttributes);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("VariationAttribute", IsNullable=false)]
        public VariationAttribute[] VariationAttributes {
            // Wrapper VariationAttributes element containing VariationAttribute children, at Order
            // 11.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(VariationAttribute[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("RelatedItems", Order=12)]
        public RelatedItems[] RelatedItems {
            // Like ASIN in SearchResultsMapSearchIndex, this uses XmlElement on an array. Each
            // RelatedItems element is a direct sibling and becomes one array entry; there is no
            // wrapper element.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so no RelatedItems siblings are written.
                return default(RelatedItems[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Collection", IsNullable=false)]
        public CollectionsCollection[] Collections {
            // The Collections wrapper holds Collection children, read into the
            // CollectionsCollection type. The property name, item element name and class name
            // differ, so each has to be kept as the attributes state.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(CollectionsCollection[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Subject", IsNullable=false)]
        public string[] Subjects {
            // A string array under an XmlArray wrapper: the Subjects element contains Subject
            // elements whose text becomes the entries. Two Subject children give a two-element
            // array.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so the Subjects wrapper is left out.
                return default(string[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public OfferSummary OfferSummary {
            // OfferSummary is a single nested element at Order 15, placed ahead of the fuller
            // Offers element at Order 16.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(OfferSummary);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public Offers Offers {
            // Offers is one element whose inner structure belongs to the Offers type; it is not a
            // repeated array here.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(Offers);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public VariationSummary VariationSummary {
            // VariationSummary at Order 17 precedes the Variations element at Order 18, matching
            // the order of their Orders.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(VariationSummary);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public Variations Variations {
            // Variations is one nested element at Order 18, defined by the Variations type.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(Variations);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public CustomerReviews CustomerReviews {
            // CustomerReviews is a single nested element at Order 19.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(CustomerReviews);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("EditorialReview", IsNullable=false)]
        public EditorialReview[] EditorialReviews {
            // Wrapper EditorialReviews element containing EditorialReview children, at Order 20.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(EditorialReview[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=21)]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("SimilarProduct", IsNullable=false)]
        public SimilarProductsSimilarProduct[] SimilarProducts {
            // The SimilarProducts wrapper contains SimilarProduct elements, read into the
            // SimilarProductsSimilarProduct type.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(SimilarProductsSimilarProduct[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Accessory", IsNullable=false)]
        public AccessoriesAccessory[] Accessories {
            // The Accessories wrapper contains Accessory elements, read into AccessoriesAccessory.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(AccessoriesAccessory[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Disc", IsNullable=false)]
        public TracksDisc[] Tracks {
            // The property is named Tracks, but its items are Disc elements read into TracksDisc.
            // The expected XML is a Tracks wrapper around Disc children, not around individual
            // tracks.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so no Tracks wrapper is written.
                return default(TracksDisc[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public BrowseNodes BrowseNodes {
            // BrowseNodes is a single element at Order 24, typed by the BrowseNodes class.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return default(BrowseNodes);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }
        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=25)]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("AlternateVersion", IsNullable=false)]
        public ItemAlternateVersion[] AlternateVersions {
            // Highest Order in Item, so AlternateVersions is written last. It is a wrapper element
            // containing AlternateVersion children, read into ItemAlternateVersion.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Returns null, so the item ends without an AlternateVersions element.
                return default(ItemAlternateVersion[]);
            }
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
            }
        }

        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            // As in the other two classes, add keeps no handler, so Item never notifies listeners.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
            }
            // Empty remove accessor, consistent with add storing nothing.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
            }
        }

        /// <remarks/>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void RaisePropertyChanged(string propertyName) {
        }
    }
}
