/*
 * Scales the samples read from its source by the inherited Volume, optionally clamping each result
 * to the range -1 to 1.
 */
using System;
using System.Runtime.CompilerServices;

namespace CSCore.Streams
{
	public class GainSource : VolumeSource
	{
		private float _gain;

		private bool _clipOverflows;

		public override float Volume
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return(base.Volume);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Volume = value;
			}
		}

		public bool ClipOverflows
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _clipOverflows;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_clipOverflows = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int Read(float[] buffer, int offset, int count)
		{
			int result = base.Source.Read(buffer, offset, count);
			// A volume within 0.001 of 1 leaves the buffer untouched; otherwise only the result
			// samples actually read are scaled.
			if ((double)Math.Abs(base.Volume - 1f) > 0.001)
			{
				for (int i = 0; i < result; i++)
				{
					buffer[offset + i] = buffer[offset + i] * base.Volume;
					if (ClipOverflows)
					{
						// Clamps after scaling; e.g. 0.8 at volume 1.5 gives 1.2, stored as 1.
						buffer[offset + i] = Math.Max(Math.Min(buffer[offset + i], 1f), -1f);
					}
				}
			}
			return result;
		}
	}
}
