using System;

namespace Lanrera.Controls.Licensing
{
	/// <summary>
	/// Event data telling whether the user was shown a nag screen.
	/// </summary>
	public class NagEventArgs : EventArgs
	{
		/// <summary>
		/// Public field rather than property; stays false unless whoever raises the event sets it.
		/// </summary>
		public bool IsNagged;
	}
}
