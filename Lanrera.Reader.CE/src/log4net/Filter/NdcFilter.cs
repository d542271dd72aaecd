/*
 * A PropertyFilter subtype that adds no members and only supplies a public parameterless
 * constructor.
 */
using log4net.Core;
using log4net.Repository;
using log4net.Util;
namespace log4net.Filter
{
	public class NdcFilter : PropertyFilter
	{
		public NdcFilter()
		{
		}
	}
}
