using System;
using CSCore.Win32;

namespace CSCore.MediaFoundation
{
    /// <summary>
    /// The <see cref="TranscodeContainerTypes"/> class provides predefined media container types used for transcoding.
    /// </summary>
    public static class TranscodeContainerTypes
    {
        /// <summary>
        /// MPEG-2 media container. 
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_MPEG2;

        /// <summary>
        /// ADTS media container 
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_ADTS;

        /// <summary>
        /// AC3 media container
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_AC3;

        /// <summary>
        /// 3GP media container
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_3GP;

        /// <summary>
        /// MP3 media container
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_MP3;

        /// <summary>
        /// MPEG-4 media container
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_MPEG4;

        /// <summary>
        /// ASF media container
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_ASF;

        /// <summary>
        /// Fragmented MPEG-4 media container
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_FMPEG4;

        /// <summary>
        /// AMR media container
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_AMR;

        /// <summary>
        /// WAVE media container
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_WAVE;

        /// <summary>
        /// AVI media container
        /// </summary>
        public static readonly Guid MFTranscodeContainerType_AVI;

        /// <summary>
        /// Runs once, before any field is first read, so every identifier is set before use. The
        /// fields are readonly and can be assigned only here.
        /// </summary>
        static TranscodeContainerTypes()
        {
            // Each value must match, byte for byte, the identifier Media Foundation defines for
            // that container. The numeric constructor takes the groups in the same order as the
            // hyphenated text form.
            MFTranscodeContainerType_AC3 = new Guid(0x6D8D91C3, 0x8C91, 0x4ED1, 0x87, 0x42, 0x8C, 0x34, 0x7D, 0x5B, 0x44, 0xD0);
            MFTranscodeContainerType_3GP = new Guid(0x34C50167, 0x4472, 0x4F34, 0x9E, 0xA0, 0xC4, 0x9F, 0xBA, 0xCF, 0x03, 0x7D);
            MFTranscodeContainerType_MPEG2 = new Guid(0xBFC2DBF9, 0x7BB4, 0x4F8F, 0xAF, 0xDE, 0xE1, 0x12, 0xC4, 0x4B, 0xA8, 0x82);
            MFTranscodeContainerType_ASF = new Guid(0x430F6F6E, 0xB6BF, 0x4FC1, 0xA0, 0xBD, 0x9E, 0xE4, 0x6E, 0xEE, 0x2a, 0xFB);
            MFTranscodeContainerType_MPEG4 = new Guid(0xDC6CD05D, 0xB9D0, 0x40EF, 0xBD, 0x35, 0xFA, 0x62, 0x2C, 0x1A, 0xb2, 0x8A);
            // The text form gives the same kind of value as the numeric form. A malformed string
            // would throw while the type initializes, and every field of this class would then be
            // unreachable.
            MFTranscodeContainerType_ADTS = new Guid("132FD27D-0F02-43DE-A301-38FBBBB3834E");
            MFTranscodeContainerType_FMPEG4 = new Guid(0x9BA876F1, 0x419F, 0x4B77, 0xA1, 0xE0, 0x35, 0x95, 0x9D, 0x9D, 0x40, 0x04);
            MFTranscodeContainerType_MP3 = new Guid(0xE438B912, 0x83F1, 0x4DE6, 0x9E, 0x3A, 0x9F, 0xFB, 0xc6, 0xDD, 0x24, 0xD1);
            MFTranscodeContainerType_AMR = new Guid(0x025D5AD3, 0x621A, 0x475B, 0x96, 0x4D, 0x66, 0xB1, 0xC8, 0x24, 0xF0, 0x79);
            MFTranscodeContainerType_WAVE = new Guid(0x64c3453c, 0x0f26, 0x4741, 0xbe, 0x63, 0x87, 0xbd, 0xf8, 0xbb, 0x93, 0x5b);
            MFTranscodeContainerType_AVI = new Guid(0x7EDFE8AF, 0x402F, 0x4D76, 0xA3, 0x3C, 0x61, 0x9F, 0xD1, 0x57, 0xD0, 0xF1);
        }
    }
}
