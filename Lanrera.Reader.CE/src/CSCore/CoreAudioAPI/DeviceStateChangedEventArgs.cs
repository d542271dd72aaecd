/*
 * Holds a device state value that only this class can assign, through its private setter.
 */
namespace CSCore.CoreAudioAPI
{
	public class DeviceStateChangedEventArgs : DeviceNotificationEventArgs
	{
		public DeviceState DeviceState
		{
			get;
			private set;
		}
	}
}
