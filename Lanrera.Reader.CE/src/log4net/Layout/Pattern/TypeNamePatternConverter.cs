using log4net.Core;
namespace log4net.Layout.Pattern
{
	internal sealed class TypeNamePatternConverter : NamedPatternConverter
	{
		protected override string GetFullyQualifiedName(LoggingEvent loggingEvent)
		{
			// The message object may be null; its runtime type (or null) is rendered through the
			// repository's renderer map.
			return loggingEvent.Repository.RendererMap.FindAndRender(loggingEvent.MessageObject == null ? null : loggingEvent.MessageObject.GetType());
		}
	}
}
