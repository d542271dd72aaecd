/*
 * Declares an MP3 decoder built on MediaFoundationDecoder with a static IsSupported flag, which as
 * written always reports true.
 */
using System.ComponentModel;
using CSCore.MediaFoundation;
using CSCore.MediaFoundation.MFReadWrite;

namespace CSCore.Codecs.MP3
{
    [LicenseProvider(typeof (Licensing.LicenseProvider))]
    public class Mp3MediafoundationDecoder : MediaFoundationDecoder
    {
        private static bool? _isSupported;

        public static bool IsSupported
        {
            get { return true; }
        }
    }
}
