/*
 * Holds the key of a device property that changed; only this class can assign it.
 */
using CSCore.Win32;

namespace CSCore.CoreAudioAPI
{
	public class DevicePropertyChangedEventArgs : DeviceNotificationEventArgs
	{
		public PropertyKey PropertyKey
		{
			get;
			private set;
		}
	}
}
