/*
 * Wraps a native submix voice pointer and passes it, with the version, to XAudio2Voice.
 */
using CSCore.XAudio2.Internals;
using System;

namespace CSCore.XAudio2
{
    public class XAudio2SubmixVoice : XAudio2Voice
    {
        public XAudio2SubmixVoice(IntPtr ptr, XAudio2Version version)
            :base(ptr, version)
        {
        }
    }
}
