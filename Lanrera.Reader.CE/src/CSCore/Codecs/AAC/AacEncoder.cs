using System;
using System.Text;
using CSCore.MediaFoundation;
using CSCore.MediaFoundation.EnumFlags;
using System.IO;

namespace CSCore.Codecs.AAC
{
    /// <summary>
    /// The <see cref="AacEncoder"/> used to encode data to <see cref="AacCodec"/>.
    /// </summary>
    public class AacEncoder : MediaFoundationEncoder
    {
        private static readonly Guid id_mf_mp4_transcode_enable_fastpath;
        /// <summary>
        /// Stays null until InternalAttributes first creates it.
        /// </summary>
        private MFAttributes _internalAttributes;

        /// <summary>
        /// Initializes a new instance of the <see cref="AacEncoder"/> class.
        /// </summary>
        /// <param name="sourceFormat">The <see cref="WaveFormat"/> of the pcm data provided to the <see cref="AacEncoder"/> class when invoking Write().</param>
        /// <param name="targetStream">The target stream which should contain the encoded (raw pcm converted to aac) data.</param>
        public AacEncoder(WaveFormat sourceFormat, Stream targetStream)
            : base(MFAudioFormat.AAC, targetStream, sourceFormat)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AacEncoder"/> class.
        /// </summary>
        /// <param name="sourceFormat">The <see cref="WaveFormat"/> of the pcm data provided to the <see cref="AacEncoder"/> class when invoking Write().</param>
        /// <param name="targetStream">The target stream which should contain the encoded (raw pcm converted to aac) data.</param>
        /// <param name="defaultBitrate">The default bitrate used while encoding. Will be overridden if a custom bitrate has been set already (<see cref="MediaFoundationEncoder.AudioBitrate"/>).</param>
        /// <param name="containerType">The container type of the stream used to write the encoded data to.</param>
        public AacEncoder(WaveFormat sourceFormat, Stream targetStream, int defaultBitrate, Guid containerType)
            : base(MFAudioFormat.AAC, targetStream, sourceFormat, defaultBitrate, containerType)
        {
            
        }

        private MFAttributes InternalAttributes
        {
            get
            {
                // Builds the attribute store on first access and returns that same instance
                // afterwards. A profile level set through AudioProfileLevelIndication therefore
                // lands in the store that later reads use.
                return _internalAttributes ?? (_internalAttributes = new MFAttributes(MediaFoundationCore.CreateAttributesWithByteStream(TransformType.Encoder)));
            }
        }
        
        /// <summary>
        /// Gets or sets the <see cref="AacAudioProfileLevelIndication"/> used while encoding the input data.
        /// </summary>
        public AacAudioProfileLevelIndication AudioProfileLevelIndication
        {
            // The getter and setter use the same key on the same store, so a value that was set is
            // read back as the same enum member.
            get { return InternalAttributes.GetEnumValue<AacAudioProfileLevelIndication>(MFAttributesClsid.MF_MT_AAC_AUDIO_PROFILE_LEVEL_INDICATION); }
            // Writes the profile level under MF_MT_AAC_AUDIO_PROFILE_LEVEL_INDICATION in this
            // class's own store.
            set { InternalAttributes.SetEnumValue(MFAttributesClsid.MF_MT_AAC_AUDIO_PROFILE_LEVEL_INDICATION, value); }
        }
    }
}
