/*
 * Describes a failure reported by the Facebook API as an exception that, besides its message,
 * carries an error type, numeric code, subcode, user-facing title and user-facing message. Each
 * longer constructor builds on a shorter one and adds one more detail, and every detail can also
 * be set afterwards through its property.
 */
namespace Facebook
{

    using System;
    using System.Runtime.Serialization;



    /// <summary>
    /// Represents an error returned by the Facebook API.
    /// </summary>
    [Serializable()]
    public class FacebookApiException : Exception
    {
#region Fields

        private string errorType_;
        private int errorCode_;
        private int errorSubcode_;
        private string errorUserTitle_;
        private string errorUserMsg_;

#endregion Fields

        public FacebookApiException()
        {
        }

        public FacebookApiException(string message)
            : base(message)
        {
        }

        public FacebookApiException(string message, string errorType)
            : base(message)
        {
            ErrorType = errorType;
        }

        /// <summary>
        /// Chains through the two-argument constructor, so the message and ErrorType are set first;
        /// any detail not passed stays null or zero.
        /// </summary>
        public FacebookApiException(string message, string errorType, int errorCode)
            : this(message, errorType)
        {
            ErrorCode = errorCode;
        }

        public FacebookApiException(string message, string errorType, int errorCode, int errorSubcode)
            : this(message, errorType, errorCode)
        {
            ErrorSubcode = errorSubcode;
        }

        public FacebookApiException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Restores only the base Exception state; the five detail fields are not read from info,
        /// so after deserialization they hold null or zero.
        /// </summary>
        protected FacebookApiException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public string ErrorType
        {
            get { return errorType_; }
            set { errorType_ = value; }
        }

        public int ErrorCode
        {
            get { return errorCode_; }
            set { errorCode_ = value; }
        }

        public int ErrorSubcode
        {
            get { return errorSubcode_; }
            set { errorSubcode_ = value; }
        }

        /// <summary>
        /// No constructor takes the user title or message; these setters are the only way to fill
        /// them.
        /// </summary>
        public string ErrorUserTitle
        {
            get { return errorUserTitle_; }
            set { errorUserTitle_ = value; }
        }

        public string ErrorUserMsg
        {
            get { return errorUserMsg_; }
            set { errorUserMsg_ = value; }
        }
    }
}
