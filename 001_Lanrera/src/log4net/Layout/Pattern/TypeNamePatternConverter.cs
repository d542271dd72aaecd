using log4net.Core;
namespace log4net.Layout.Pattern
{
	internal sealed class TypeNamePatternConverter : NamedPatternConverter
	{
		protected override string GetFullyQualifiedName(LoggingEvent loggingEvent)
		{
			// The message object must not be null here; its runtime type is rendered through the
			// repository's renderer map.
			return loggingEvent.Repository.RendererMap.FindAndRender(loggingEvent.MessageObject.GetType());
		}
	}
}
