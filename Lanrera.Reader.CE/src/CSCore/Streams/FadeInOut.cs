/*
 * Passes samples read from the source through a fade strategy, which alters the buffer in place
 * after each read.
 */
using System.Runtime.CompilerServices;

namespace CSCore.Streams
{
	public class FadeInOut : SampleAggregatorBase
	{
		private volatile IFadeStrategy _fadeStrategy;

		public IFadeStrategy FadeStrategy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._fadeStrategy;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._fadeStrategy = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Read(float[] buffer, int offset, int count)
		{
			int result = base.Source.Read(buffer, offset, count);
			(FadeStrategy ?? new LinearFadeStrategy()).ApplyFading(buffer, offset, count);
			return result;
		}
	}
}
