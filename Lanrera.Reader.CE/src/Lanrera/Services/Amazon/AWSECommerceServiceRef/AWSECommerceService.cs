/*
 * Message contracts that each hold one request or response object; with IsWrapped false, WCF sends
 * that object as the message body without an extra wrapper element.
 */
using System.Diagnostics;
using System.ServiceModel;

namespace Lanrera.Services.Amazon.AWSECommerceServiceRef
{
	[DebuggerStepThrough]
	[MessageContract(IsWrapped = false)]
	public partial class ItemSearchRequest1
	{
		public ItemSearchRequest1()
		{
		}

		public ItemSearchRequest1(ItemSearch ItemSearch)
		{
			// The parameter shares the member's name, so this. is needed to assign the member
			// rather than the argument.
			this.ItemSearch = ItemSearch;
		}
	}
	[DebuggerStepThrough]
	[MessageContract(IsWrapped = false)]
	public partial class ItemSearchResponse1
	{
		public ItemSearchResponse1()
		{
		}

		public ItemSearchResponse1(ItemSearchResponse ItemSearchResponse)
		{
			this.ItemSearchResponse = ItemSearchResponse;
		}
	}
	[DebuggerStepThrough]
	[MessageContract(IsWrapped = false)]
	public partial class ItemLookupRequest1
	{
		public ItemLookupRequest1()
		{
		}

		public ItemLookupRequest1(ItemLookup ItemLookup)
		{
			this.ItemLookup = ItemLookup;
		}
	}
}
