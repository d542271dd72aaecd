using System.Runtime.Serialization;

namespace Lanrera.Translate.Microsoft
{
    /// <summary>
    /// The token service's JSON reply to a client-credentials request.
    /// </summary>
    [DataContract]
    public class AdmAccessToken
    {
        [DataMember]
        public string access_token { get; set; }

        [DataMember]
        public string token_type { get; set; }

        /// <summary>
        /// Lifetime of the token in seconds.
        /// </summary>
        [DataMember]
        public string expires_in { get; set; }

        [DataMember]
        public string scope { get; set; }
    }
}
