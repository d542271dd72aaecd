/*
 * Declares a filter type that takes all its behavior unchanged from PropertyFilter.
 */
using log4net.Util;
namespace log4net.Filter
{
	public class MdcFilter : PropertyFilter
	{
		public MdcFilter()
		{
		}
	}
}
