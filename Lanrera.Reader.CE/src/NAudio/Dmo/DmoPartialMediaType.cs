using System;

namespace NAudio.Dmo
{
    /// <summary>
    /// Mirror of DMO_PARTIAL_MEDIATYPE
    /// </summary>
    internal struct DmoPartialMediaType
    {
        /// <summary>
        /// Major media type, eg audio or video
        /// </summary>
        public Guid Type { get; internal set; }
        /// <summary>
        /// Subtype, eg WAV or MP3
        /// </summary>
        public Guid Subtype { get; internal set; }
    }
}
