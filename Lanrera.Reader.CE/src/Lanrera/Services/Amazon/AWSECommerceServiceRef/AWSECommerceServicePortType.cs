/*
 * The SOAP service contract for a remote product-search and shopping-cart web service, plus the
 * enumerations its request and response types use. Each operation takes one wrapped request
 * message and returns a wrapped response. Messages are serialized with XmlSerializer rather than
 * the default DataContract serializer, and SupportFaults makes faults go through XmlSerializer as
 * well. ReplyAction "*" accepts a reply with any action header. Each enum is serialized by member
 * name into the service's XML namespace, and XmlEnum supplies wire values that cannot be C#
 * identifiers.
 */
namespace Lanrera.Services.Amazon.AWSECommerceServiceRef
{
    [System.ServiceModel.ServiceContract(Namespace = "http://webservices.amazon.com/AWSECommerceService/2011-08-01", ConfigurationName = "AWSECommerceServiceRef.AWSECommerceServicePortType")]
    public interface AWSECommerceServicePortType
    {
        /// <summary>
        /// The Action string is how the server picks the operation, so it must match the service's
        /// operation name exactly. The Request1 and Response1 types are wrapper message classes
        /// around the real payloads.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://soap.amazon.com/ItemSearch", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ItemSearchResponse1 ItemSearch(ItemSearchRequest1 request);

        [System.ServiceModel.OperationContract(Action = "http://soap.amazon.com/ItemLookup", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        ItemLookupResponse1 ItemLookup(ItemLookupRequest1 request);

        [System.ServiceModel.OperationContract(Action = "http://soap.amazon.com/BrowseNodeLookup", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        BrowseNodeLookupResponse1 BrowseNodeLookup(BrowseNodeLookupRequest1 request);

        [System.ServiceModel.OperationContract(Action = "http://soap.amazon.com/SimilarityLookup", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        SimilarityLookupResponse1 SimilarityLookup(SimilarityLookupRequest1 request);

        /// <summary>
        /// The cart operations read, add to, create, modify and clear a remote cart. Each one is a
        /// separate SOAP call with its own action.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://soap.amazon.com/CartGet", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CartGetResponse1 CartGet(CartGetRequest1 request);

        [System.ServiceModel.OperationContract(Action = "http://soap.amazon.com/CartAdd", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CartAddResponse1 CartAdd(CartAddRequest1 request);

        [System.ServiceModel.OperationContract(Action = "http://soap.amazon.com/CartCreate", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CartCreateResponse1 CartCreate(CartCreateRequest1 request);

        [System.ServiceModel.OperationContract(Action = "http://soap.amazon.com/CartModify", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CartModifyResponse1 CartModify(CartModifyRequest1 request);

        [System.ServiceModel.OperationContract(Action = "http://soap.amazon.com/CartClear", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
        CartClearResponse1 CartClear(CartClearRequest1 request);
    }

    /// <summary>
    /// AnonymousType means the schema type is declared inline where it is used rather than as a
    /// named top-level type.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    public enum AudienceRating
    {
        G,
        PG,
        /// <summary>
        /// XmlEnum maps this member to the wire text PG-13, which is not a valid identifier.
        /// Without it, XmlSerializer would write PG13.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("PG-13")]
        PG13,
        R,
        [System.Xml.Serialization.XmlEnum("NC-17")]
        NC17,
        NR,
        Unrated,
        /// <summary>
        /// The numeric ratings carry an Item prefix in C#, while XmlEnum keeps their wire values as
        /// bare numbers. For example, Item12 serializes as 12.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("6")]
        Item6,
        [System.Xml.Serialization.XmlEnum("12")]
        Item12,
        [System.Xml.Serialization.XmlEnum("16")]
        Item16,
        [System.Xml.Serialization.XmlEnum("18")]
        Item18,
        FamilyViewing,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    public enum CartModifyRequestItemAction
    {
        MoveToCart,
        SaveForLater,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    public enum ItemLookupRequestIdType
    {
        /// <summary>
        /// Selects which identifier scheme the item IDs in a lookup request use.
        /// </summary>
        ASIN,
        UPC,
        SKU,
        EAN,
        ISBN,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    public enum ItemSearchRequestAvailability
    {
        /// <summary>
        /// This enum has a single member, so Available is the only value the field can carry on the
        /// wire.
        /// </summary>
        Available,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    public enum RelatedItemsRelationship
    {
        Parents,
        Children,
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2011-08-01")]
    public enum SimilarityLookupRequestSimilarityType
    {
        Intersection,
        Random,
    }
}
