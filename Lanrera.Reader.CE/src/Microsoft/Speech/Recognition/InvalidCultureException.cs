/*
 * Exception type that only forwards a message, an inner exception or serialized state to
 * Exception; the private serialization constructor lets it be rebuilt when deserialized.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Resources;

namespace Microsoft.Speech.Recognition {
    [Serializable]
    public sealed class InvalidCultureException : Exception {
        public InvalidCultureException() {
        }

        public InvalidCultureException(string message)
            : base(message) {
        }

        public InvalidCultureException(string message, Exception innerException)
            : base(message, innerException) {
        }

        private InvalidCultureException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
    }
}
