namespace Microsoft.AspNet.SignalR.Client
{
    using System;
    /// <summary>
    /// An exception that can be thrown in a <see cref="Hubs.Hub"/>.
    /// </summary>
    public class HubException : Exception
    {
        /// <summary>
        /// Backing field for ErrorData.
        /// </summary>
        private object _errorData;
        /// <summary>
        /// Initializes a new instance of the <see cref="HubException"/> class.
        /// </summary>
        public HubException()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="HubException"/> class with the specified error message.
        /// </summary>
        /// <param name="message">An error message.</param>
        public HubException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="HubException"/> class with the specified error message and error data.
        /// </summary>
        /// <param name="message">An error message.</param>
        /// <param name="errorData">The error data associated with the exception. Must be serializable.</param>
        public HubException(string message, object errorData)
            : this(message)
        {
            // Only this constructor sets ErrorData, so it stays null for the other two.
            ErrorData = errorData;
        }
        /// <summary>
        /// Gets the error data associated with the exception.
        /// </summary>
        /// <value>
        /// The error data associated with the exception.
        /// </value>
        public object ErrorData
        {
            get
            {
                return _errorData;
            }
            // The private setter leaves ErrorData fixed once the exception is constructed.
            private set
            {
                _errorData = value;
            }
        }
    }
}
