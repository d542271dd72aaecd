namespace log4net.Appender
{
	using log4net.Core;
	using System.Security;
	using System.Security.Permissions;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Logs entries by sending network messages using the
	/// <see cref="NetMessageBufferSend" /> function provided with Windows.
	/// </summary>
	public class NetSendAppender : AppenderSkeleton
	{
		/// <summary>
		/// Null by default; for NetMessageBufferSend a null server name means the local computer.
		/// </summary>
		private string serverName;
		private string senderName;
		private string recipientName;
		/// <summary>
		/// Null when no impersonation credentials are configured.
		/// </summary>
		private log4net.Core.SecurityContext securityContext;

		/// <summary>
		/// Initializes a new instance of the <see cref="NetSendAppender" /> class.
		/// </summary>
		public NetSendAppender() { }

		/// <summary>
		/// Gets or sets the sender of the network message.
		/// </summary>
		/// <value>
		/// The sender of the network message.
		/// </value>
		public string Sender
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the message alias to send the network message to.
		/// </summary>
		/// <value>
		/// The message alias to send the network message to.
		/// </value>
		/// <remarks>
		/// <para>
		/// This can be either the name of a user on the network domain or
		/// one of the constant values <c>USERS</c> or <c>DOMAIN</c>.
		/// </para>
		/// </remarks>
		public string Recipient
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the server name to send from.
		/// </summary>
		/// <value>
		/// The server name to send the network message from.
		/// </value>
		public string Server
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the impersonation credentials to use when sending to 
		/// specified Server.
		/// </summary>
		/// <value>The impersonation credentials to be used.</value>
		public log4net.Core.SecurityContext SecurityContext
		{
			get;
			set;
		}

		/// <summary>
		/// Initialize the appender based on the options set.
		/// </summary>
		public override void ActivateOptions() { }

		/// <summary>
		/// This appender requires a <see cref="AppenderSkeleton.Layout"/> to be set.
		/// </summary>
		/// <value>
		/// <c>true</c>
		/// </value>
		/// <remarks>
		/// <para>
		/// This appender requires a <see cref="AppenderSkeleton.Layout"/> to be set.
		/// </para>
		/// </remarks>
		protected override bool RequiresLayout { get { return true; } }

		/// <summary>
		/// Sends the event using a network message.
		/// </summary>
		/// <param name="loggingEvent">The event to log.</param>
		[SecuritySafeCritical]
		[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		protected override void Append(LoggingEvent loggingEvent) { }

		/// <summary>
		/// Both strings are marshalled as UTF-16, and bufferSize counts bytes, not characters, so a
		/// 40-character message needs 80. The call returns 0 on success and an error code
		/// otherwise. SetLastError keeps the thread's last error for Marshal.GetLastWin32Error. It
		/// is reached through Append, which demands unmanaged code permission.
		/// </summary>
		[DllImport("netapi32.dll", SetLastError = true)]
		protected static extern int NetMessageBufferSend(
			[MarshalAs(UnmanagedType.LPWStr)] string serverName,
			[MarshalAs(UnmanagedType.LPWStr)] string msgName,
			[MarshalAs(UnmanagedType.LPWStr)] string fromName,
			[MarshalAs(UnmanagedType.LPWStr)] string buffer,
			int bufferSize);
	}
}
