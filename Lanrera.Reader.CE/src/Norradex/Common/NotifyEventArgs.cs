/*
 * Carries a message and an optional exception to event handlers; both are set only by the
 * constructors and are read-only afterwards.
 */
using System.Runtime.CompilerServices;

namespace Norradex.Common
{
    public class NotifyEventArgs : System.EventArgs
    {
        private string message;
        private System.Exception error;

        public NotifyEventArgs(string message, System.Exception error) { this.message = message; this.error = error; }
        /// <summary>
        /// Error is null for arguments built without an exception.
        /// </summary>
        public NotifyEventArgs(string message) { this.message = message; this.error = null; }

        public string Message { get { return this.message; } }
        public System.Exception Error { get { return this.error; } }

    }
}
