/*
 * Base for data objects that publish a Status text through PropertyChanged and send log messages
 * through NotifyReceived. The message overloads of onNotify all forward to the four-parameter one,
 * which builds a NotifyEventArgs. The exception overload builds its own Error-level
 * NotifyEventArgs. Both raise the event only when it has subscribers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Protection;

namespace Lanrera.Common
{
    [LicenseProvider(typeof(ProtectionLicenseProvider))]
    public abstract partial class Data : INotifyPropertyChanged, INotify, IDisposable
    {
        #region Properties
        private String status;

        public string Status
        {
            get { return status; }
            // Raises the event with the default empty name rather than "Status". Listeners that
            // follow the interface convention read an empty name as meaning that all properties
            // changed.
            set { status = value; NotifyPropertyChanged(); }
        }
        #endregion
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Event Handling
        protected void NotifyPropertyChanged(String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region INotify Members
        public event EventHandler<NotifyEventArgs> NotifyReceived;

        protected virtual void onNotify(string message)
        {
            // The false argument selects the four-parameter overload, so the message goes out with
            // no newline, no timestamp and level 0.
            onNotify(message, false);
        }

        protected void onNotify(string message, int level)
        {
            // Keeps the newline and timestamp flags off and passes only the chosen level.
            onNotify(message, false, false, level);
        }

        protected virtual void onNotify(string message, bool isNewline = false, bool isTimestamp = false, int level = 0)
        {
            if (NotifyReceived != null)
            {
                NotifyReceived(this, new NotifyEventArgs()
                {
                    Level = level,
                    Message = message,
                    IsNewline = isNewline,
                    IsTimestamp = isTimestamp,
                });
            }
        }

        /// <summary>
        /// Sends the exception at Error level, starting a new line, with the exception attached.
        /// SubMessages holds the outer and inner messages, leaving out any that are blank. For
        /// example, a message "Timeout" with no inner exception gives just ["Timeout"].
        /// </summary>
        protected virtual void onNotify(Exception ex)
        {
            try
            {
                if (NotifyReceived != null)
                {
                    NotifyReceived(this, new NotifyEventArgs()
                    {
                        Level = (int)NotifyEventArgs.LogLevel.Error,
                        Message = ex.Message,
                        Type = "Error",
                        IsNewline = true,
                        SubMessages = new[] { ex.Message, (ex.InnerException != null) ? ex.InnerException.Message : "" }.Where(s => !String.IsNullOrWhiteSpace(s)).ToList(),
                        Exception = ex
                    });
                }
            }
            finally
            {
            }
        }
        #endregion
    }
}
