using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Facebook
{
    /// <summary>
    /// Represents the result of a Facebook authorization flow. It contains information 
    /// about the validity, whether it expires or not, when it expires and other flow 
    /// specific information like provided state and potential errors in the flow.
    /// </summary>
    [LicenseProvider(typeof(Provider))]
    public class FacebookOAuthResult
    {
        /// <summary>
        /// All fields are readonly, so a result cannot change after construction.
        /// </summary>
        private readonly string ErrorValue;

        /// <summary>
        /// Stays default(DateTime) when the parameters carry no ExpiresIn entry.
        /// </summary>
        private readonly DateTime ExpiresValue;

        private readonly string AccessTokenValue;

        private readonly string ErrorReasonValue;

        private readonly string ErrorDescriptionValue;

        private readonly string StateValue;

        private readonly string CodeValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookOAuthResult"/> class.
        /// </summary>
        protected FacebookOAuthResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookOAuthResult"/> class.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        internal FacebookOAuthResult(IDictionary<string, object> parameters)
        {
            // A null dictionary gives a result with every field unset. Error is then null, so
            // IsSuccess is true.
            if (parameters != null)
            {
                if (parameters.ContainsKey(Constants.ExpiresIn))
                {
                    // Expiry is local time, now plus the ExpiresIn value in seconds. For example,
                    // 3600 read at 10:00 gives 11:00.
                    this.ExpiresValue = DateTime.Now.AddSeconds(Utilities.ConvertoToInt64(parameters[Constants.ExpiresIn]));
                }

                object value;
                // Values read through "as string" become null when they are not strings. This
                // applies to all three error fields.
                if (parameters.TryGetValue(Constants.Error, out value))
                {
                    this.ErrorValue = value as string;
                }

                if (parameters.TryGetValue(Constants.ErrorReason, out value))
                {
                    this.ErrorReasonValue = value as string;
                }

                if (parameters.TryGetValue(Constants.ErrorDescription, out value))
                {
                    this.ErrorDescriptionValue = value as string;
                }

                if (parameters.TryGetValue("access_token", out value))
                {
                    this.AccessTokenValue = value as string;
                }

                if (parameters.TryGetValue("code", out value))
                {
                    this.CodeValue = value as string;
                }

                if (parameters.TryGetValue("state", out value))
                {
                    this.StateValue = value as string;
                }
            }
        }

        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <value>The error.</value>
        public virtual string Error
        {
            get
            {
                return this.ErrorValue;
            }
        }

        /// <summary>
        /// Gets the error reason(in case of authentication failure).
        /// </summary>
        /// <value>
        /// The error reason.
        /// </value>
        public virtual string ErrorReason
        {
            get
            {
                return this.ErrorReasonValue;
            }
        }

        /// <summary>
        /// Gets the error description (in case of authentication failure).
        /// </summary>
        /// <value>
        /// The error description.
        /// </value>
        public virtual string ErrorDescription
        {
            get
            {
                return this.ErrorDescriptionValue;
            }
        }

        /// <summary>
        /// Gets the expiration time.
        /// </summary>
        /// <value>The obtained token expiration time.</value>
        public virtual DateTime Expires
        {
            get
            {
                return this.ExpiresValue;
            }
        }

        /// <summary>
        /// Gets the token.
        /// </summary>
        /// <value>Access token authorizing API calls.</value>
        public virtual string AccessToken
        {
            get
            {
                return this.AccessTokenValue;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this authorization flow was successful.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is success; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsSuccess
        {
            get
            {
                // Only Error decides success. ErrorReason and ErrorDescription are not checked,
                // and a missing or non-string Error counts as success.
                return this.ErrorValue == null;
            }
        }

        /// <summary>
        /// Gets the code.
        /// </summary>
        /// <value>The code generated by the authorization flow to be exchanged for an access token.</value>
        public virtual string Code
        {
            get
            {
                return this.CodeValue;
            }
        }

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state in which the authorization flow was initially started.</value>
        public virtual string State
        {
            get
            {
                return this.StateValue;
            }
        }
    }
}
