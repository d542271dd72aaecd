/*
 * Defines WCF message contract classes for item, browse-node and similarity lookups and for cart
 * get, add and create, each a request or a response. Each class has a parameterless constructor
 * and a second constructor that takes the operation's body type of the same base name. The classes
 * declare no fields or properties, so an instance carries no body data of its own. Every class has
 * the same two attributes, which set how WCF shapes the message and how the debugger treats the
 * code.
 */
namespace Lanrera.Services.Amazon.AWSECommerceServiceRef {
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these constructors instead of stopping
    /// inside them. IsWrapped=false tells WCF not to add a wrapper element named after the class,
    /// so any body members would sit directly in the SOAP body.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ItemLookupResponse1 {
        
        public ItemLookupResponse1() {
        }
        
        public ItemLookupResponse1(Lanrera.Services.Amazon.AWSECommerceServiceRef.ItemLookupResponse ItemLookupResponse) {
        }
    }
    
    /// <summary>
    /// Request half of the browse-node lookup; it pairs with BrowseNodeLookupResponse1 below and
    /// takes a BrowseNodeLookup in its second constructor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BrowseNodeLookupRequest1 {
        
        public BrowseNodeLookupRequest1() {
        }
        
        public BrowseNodeLookupRequest1(Lanrera.Services.Amazon.AWSECommerceServiceRef.BrowseNodeLookup BrowseNodeLookup) {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class BrowseNodeLookupResponse1 {
        
        public BrowseNodeLookupResponse1() {
        }
        
        public BrowseNodeLookupResponse1(Lanrera.Services.Amazon.AWSECommerceServiceRef.BrowseNodeLookupResponse BrowseNodeLookupResponse) {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SimilarityLookupRequest1 {
        
        public SimilarityLookupRequest1() {
        }
        
        public SimilarityLookupRequest1(Lanrera.Services.Amazon.AWSECommerceServiceRef.SimilarityLookup SimilarityLookup) {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SimilarityLookupResponse1 {
        
        public SimilarityLookupResponse1() {
        }
        
        public SimilarityLookupResponse1(Lanrera.Services.Amazon.AWSECommerceServiceRef.SimilarityLookupResponse SimilarityLookupResponse) {
        }
    }

    /// <summary>
    /// CartGetRequest1 and CartGetResponse1 follow the same pairing, named with a trailing 1 beside
    /// the body types CartGet and CartGetResponse.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CartGetRequest1 {
        
        public CartGetRequest1() {
        }
        
        public CartGetRequest1(Lanrera.Services.Amazon.AWSECommerceServiceRef.CartGet CartGet) {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CartGetResponse1 {
        
        public CartGetResponse1() {
        }
        
        public CartGetResponse1(Lanrera.Services.Amazon.AWSECommerceServiceRef.CartGetResponse CartGetResponse) {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CartAddRequest1 {
        
        public CartAddRequest1() {
        }
        
        public CartAddRequest1(Lanrera.Services.Amazon.AWSECommerceServiceRef.CartAdd CartAdd) {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CartAddResponse1 {
        
        public CartAddResponse1() {
        }
        
        public CartAddResponse1(Lanrera.Services.Amazon.AWSECommerceServiceRef.CartAddResponse CartAddResponse) {
        }
    }

    /// <summary>
    /// CartCreateRequest1 has the same shape and takes a CartCreate in its second constructor; like
    /// the other classes it declares no fields or properties.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CartCreateRequest1 {
        
        public CartCreateRequest1() {
        }
        
        public CartCreateRequest1(Lanrera.Services.Amazon.AWSECommerceServiceRef.CartCreate CartCreate) {
        }
    }
}
