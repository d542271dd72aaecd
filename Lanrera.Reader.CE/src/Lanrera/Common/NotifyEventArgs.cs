using System;
using System.Collections.Generic;

namespace Lanrera.Common
{
    /// <summary>
    /// One notification: a message at a level, with optional sub-messages and the exception behind it.
    /// </summary>
    public class NotifyEventArgs : EventArgs
    {
        public enum LogLevel
        {
            Debug,
            Info,
            Warn,
            Error,
            Fatal,
        }

        public int Level { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public bool IsNewline { get; set; }
        public bool IsTimestamp { get; set; }
        public List<string> SubMessages { get; set; }
        public Exception Exception { get; set; }
    }
}
