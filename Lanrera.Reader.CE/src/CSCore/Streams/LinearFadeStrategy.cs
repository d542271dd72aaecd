/*
 * Tracks a linear volume ramp for a fade. StartFading sets the start, target, per-50-ms step and
 * step count under a lock on the instance, and StopFading clears the fading flag under the same
 * lock. Listeners can subscribe to FadingFinished.
 */
using System;
using System.Runtime.CompilerServices;

namespace CSCore.Streams
{
	public class LinearFadeStrategy : IFadeStrategy
	{
		private volatile float _currentVolume;

		private float _from;

		private volatile float _to;

		private float _step;

		private EventHandler _fadingFinished;

		private bool _isFading;

		private int _stepCount;

		private int _direction;

		public float CurrentVolume
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _currentVolume;
			}
		}

		public float TargetVolume
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _to;
			}
		}

		public bool IsFading
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isFading;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_isFading = value;
			}
		}

		public int SampleRate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public int Channels
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public event EventHandler FadingFinished
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				_fadingFinished += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				_fadingFinished -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StartFading(float? from, float to, TimeSpan duration)
		{
			// A zero duration would divide by zero and a negative one would reverse the step, so
			// both are rejected before any state changes.
			if (duration.TotalMilliseconds <= 0.0)
			{
				throw new ArgumentOutOfRangeException("duration");
			}
			lock (this)
			{
				// Nothing changes when already fading to the same target with no explicit start,
				// or when idle with the current volume within 0.001 of the target.
				if ((IsFading && _to == to && from == null) || (!IsFading && Math.Abs(_currentVolume - to) <= 0.0010000000474974513))
				{
					return;
				}
				if (IsFading)
				{
					// Restarting mid-fade toggles the direction between 1 and 2.
					_direction = ((_direction == 1) ? 2 : 1);
				}
				_from = from.GetValueOrDefault();
				if (from == null)
				{
					_from = _currentVolume;
				}
				_to = to;
				// Volume change per 50 ms; e.g. 0 to 1 over 1000 ms gives 0.05, and the next line
				// then yields 1 / (0.001 * 0.05) = 20000 steps.
				_step = (float)((double)(_to - _from) / duration.TotalMilliseconds * 50.0);
				_stepCount = (int)(Math.Abs(_to - _from) / (0.0010000000474974513 * (double)Math.Abs(_step)));
				IsFading = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StartFading(float? from, float to, double duration)
		{
			StartFading(from, to, TimeSpan.FromMilliseconds(duration));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StopFading()
		{
			lock (this)
			{
				if (_isFading)
				{
					IsFading = false;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyFading(float[] buffer, int offset, int count)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsFadingLocked()
		{
			// Reads the flag without the lock first, and takes the lock only to confirm a true
			// value.
			if (IsFading)
			{
				lock (this)
				{
					return IsFading;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFadingFinished()
		{
			// Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
			// between the check and the call.
			EventHandler handler = _fadingFinished;
			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LinearFadeStrategy()
		{
		}
	}
}
