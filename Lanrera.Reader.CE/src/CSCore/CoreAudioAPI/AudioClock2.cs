/*
 * Wraps a COM audio clock pointer and reads the device position with its performance-counter
 * timestamp, either as a raw result code or through a variant that throws on negative results.
 */
using CSCore.Win32;
using System;
using System.Runtime.InteropServices;

namespace CSCore.CoreAudioAPI
{
    [Guid("6f49ff73-6727-49ac-a008-d98cf5e70048")]
	public class AudioClock2 : ComObject
	{
		public AudioClock2(IntPtr ptr) : base(ptr)
		{
		}

		public AudioClock2(AudioClock audioClock) : base(ComObject.ObjectToPtr(audioClock))
		{
		}

		public int GetDevicePositionNative(out long devicePosition, out long qpcPosition)
		{
			// The interface query runs on every call, not once at construction.
			return base.QueryInterface<IAudioClock2>().GetDevicePosition(out devicePosition, out qpcPosition);
		}

		public void GetDevicePosition(out long devicePosition, out long qpcPosition)
		{
			int devicePositionNative = this.GetDevicePositionNative(out devicePosition, out qpcPosition);
			// Throws for negative results only, so success codes leave both positions as written.
			CoreAudioAPIException.Try(devicePositionNative, "IAudioClock2", "GetDevicePosition");
		}
	}
}
