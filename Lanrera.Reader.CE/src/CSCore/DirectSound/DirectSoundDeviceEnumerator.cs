/*
 * Offers device listing only through the static EnumerateDevices, since the constructor is
 * private. EnumerateCallback has the shape of a per-device enumeration callback (guid,
 * description, module, context), and it returns true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CSCore.Win32.DirectSound;
using CSCore.Utils;
using System.Security;
using CSCore.Win32;

namespace CSCore.DirectSound
{
	public sealed class DirectSoundDeviceEnumerator
	{
		private readonly List<DirectSoundDevice> devices;
		public static ReadOnlyCollection<DirectSoundDevice> EnumerateDevices()
		{
			return null;
		}
		private DirectSoundDeviceEnumerator()
		{
		}
		private bool EnumerateCallback(IntPtr guid, IntPtr description, IntPtr module, IntPtr context)
		{
			return true;
		}
	}
}
