using System;
using NAudio.WindowsMediaFormat;

namespace NAudio.WindowsMediaFormat
{
    /// <summary>
    /// A codec together with one of its stream configurations
    /// </summary>
    public class CodecFormat
    {
        private Codec codec;
        private WMStreamConfig streamConfig;
        private int index;

        /// <summary>
        /// The codec this format belongs to
        /// </summary>
        public Codec Codec
        {
            get { return codec; }
            private set { codec = value; }
        }

        /// <summary>
        /// The stream configuration of this format
        /// </summary>
        public WMStreamConfig StreamConfig
        {
            get { return streamConfig; }
            private set { streamConfig = value; }
        }

        /// <summary>
        /// Index of this format within the codec
        /// </summary>
        public int Index
        {
            // The private setters mean codec, configuration and index are set only in the
            // constructor, so a format never changes after creation.
            get { return index; }
            private set { index = value; }
        }

        /// <summary>
        /// Creates a new codec format
        /// </summary>
        public CodecFormat(Codec codec, WMStreamConfig wmStreamConfig, int index)
        {
            // Arguments are stored as given: a null codec or configuration and any index,
            // including a negative one, are accepted unchecked.
            Codec = codec;
            StreamConfig = wmStreamConfig;
            Index = index;
        }
    }
}
