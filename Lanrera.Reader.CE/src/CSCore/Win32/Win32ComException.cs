/*
 * Defines a serializable COM exception that also records the interface name and the member of a
 * failing call.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using CSCore.Win32;
using System.Runtime.InteropServices;

namespace CSCore.Win32
{
	[Serializable]
	public class Win32ComException : COMException
	{
		private string interfaceName;
		private string member;
		/// <summary>
		/// Takes a call's integer result together with the interface and member names that identify
		/// the call.
		/// </summary>
		public static void Try(int result, string interfaceName, string member)
		{
		}
		public string InterfaceName
		{
			get
			{
				return null;
			}
			private set
			{
			}
		}
		public string Member
		{
			get
			{
				return null;
			}
			private set
			{
			}
		}
		/// <summary>
		/// The serialization runtime calls this override when it writes the exception out.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}
	}
}
