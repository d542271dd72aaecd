using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Facebook
{
    /// <summary>
    /// Exception used to indicate that the client has reached the API limit on requests.
    /// Unfortunatelly the Facebook API doesn't provide any directives for client as on how long should client wait
    /// until next call.
    /// </summary>
    [Serializable]
    [LicenseProvider(typeof(Provider))]
    public class FacebookApiLimitException : FacebookApiException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookApiLimitException"/> class.
        /// </summary>
        public FacebookApiLimitException()
            : 
base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookApiLimitException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public FacebookApiLimitException(string message)
            : 
base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookApiLimitException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="errorType">Type of the error.</param>
        public FacebookApiLimitException(string message, string errorType)
            : 
base(message, errorType)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookApiLimitException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public FacebookApiLimitException(string message, Exception innerException)
            : 
base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookApiLimitException"/> class.
        /// </summary>
        /// <param name="info">
        /// The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.
        /// </param>
        protected FacebookApiLimitException(SerializationInfo info, StreamingContext context)
            : 
base(info, context)
        {
        }
    }
}
