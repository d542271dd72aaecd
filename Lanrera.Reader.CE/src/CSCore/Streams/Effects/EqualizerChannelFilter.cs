/*
 * Wraps a PeakFilter for one channel of an equalizer. Gain and bandwidth can be changed, while
 * center frequency and sample rate are read-only. Process runs the filter in place over one
 * channel's samples in an interleaved float buffer.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using CSCore.DSP;

namespace CSCore.Streams.Effects
{
	[DebuggerDisplay("{Frequency}Hz")]
	public class EqualizerChannelFilter : ICloneable
	{
		private readonly PeakFilter _filter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EqualizerChannelFilter(int sampleRate, double centerFrequency, double bandWidth, double gain)
		{
			_filter = new PeakFilter(sampleRate, centerFrequency, bandWidth, gain);
		}

		public double GainDB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _filter.GainDB;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_filter.GainDB = value;
			}
		}

		public double BandWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _filter.BandWidth;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_filter.BandWidth = value;
			}
		}

		public double Frequency
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _filter.Frequency;
			}
		}

		public int SampleRate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _filter.SampleRate;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object Clone()
		{
			// Builds a new PeakFilter from the current settings, so the copy shares no filter
			// object with this instance.
			return new EqualizerChannelFilter(SampleRate, Frequency, BandWidth, GainDB);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Process(float[] input, int offset, int count, int channelIndex, int channelCount)
		{
			// Starts at offset plus channelIndex and steps by channelCount; e.g. offset 0, count
			// 6, channel 1 of 2 touches indices 1, 3 and 5.
			for (int i = channelIndex + offset; i < count + offset; i += channelCount)
			{
				input[i] = _filter.Process(input[i]);
			}
		}
	}
}
