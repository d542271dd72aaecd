/*
 * Extends StringMatchFilter with a Key setting kept in a private field, whose setter stores any
 * value, null included, without checking it.
 */
using log4net.Core;
using log4net.Util;
using log4net.Repository;

namespace log4net.Filter
{
	public class PropertyFilter : StringMatchFilter
	{
		private string m_key;

		public PropertyFilter()
		{
		}

		public string Key
		{
			get
			{
				return m_key;
			}
			set
			{
				m_key = value;
			}
		}

		public override FilterDecision Decide(LoggingEvent loggingEvent)
		{
         return default(FilterDecision);
      }
   }
}
