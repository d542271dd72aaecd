/*
 * Holds one position-notification entry: a buffer offset paired with the handle of the event to
 * signal there.
 */
using CSCore.Win32;
using System;
using System.Security;

namespace CSCore.DirectSound
{
	public struct DSBPositionNotify
	{
		public const int OffsetZero = 0;
		/// <summary>
		/// As an int, -1 has the same bits as the all-ones unsigned value that marks notification
		/// on stop.
		/// </summary>
		public const int OffsetStop = -1;
		public int Offset;
		public IntPtr EventNotifyHandle;
		public DSBPositionNotify(int offset, IntPtr eventNotifyHandle)
		{
			Offset = offset;
			EventNotifyHandle = eventNotifyHandle;
		}
	}
}
