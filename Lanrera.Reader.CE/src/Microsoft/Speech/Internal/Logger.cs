/*
 * Holds one static TraceProvider that the static constructor builds with a fixed name, a GUID and
 * true. The runtime runs that constructor once, before the class is first used.
 */
using System;
using System.Diagnostics.Tracing;
using System.Runtime.CompilerServices;
namespace Microsoft.Speech.Internal
{
	internal static class Logger
	{
		internal static TraceProvider tracerProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogStart()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Logger()
		{
			tracerProvider = new TraceProvider("Microsoft.Speech", new Guid("64c167ae-6a38-000b-2c16-99fbb0563891"), true);
		}
	}
}
