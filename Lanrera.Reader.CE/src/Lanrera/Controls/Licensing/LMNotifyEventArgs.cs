using Lanrera.Common;

namespace Lanrera.Controls.Licensing
{
	/// <summary>
	/// Notification data carrying the current license status.
	/// </summary>
	public class LMNotifyEventArgs : NotifyEventArgs
	{
		private LMStatus _Status;
		/// <summary>
		/// Plain get/set with no checks; until assigned, Status holds the default LMStatus value.
		/// </summary>
		public LMStatus Status
		{
			get { return _Status; }
			set { _Status = value; }
		}
	}

}
