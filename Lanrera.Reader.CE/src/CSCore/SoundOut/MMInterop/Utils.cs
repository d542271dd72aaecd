/*
 * Translates a device-format flag set into the wave formats whose flags it contains, in the
 * table's order.
 */
using System.Linq;

namespace CSCore.SoundOut.MMInterop
{
    internal static partial class Utils
    {
        public static WaveFormat[] SupportedFormatsFlagsToWaveFormats(MmDeviceFormats dwFormats)
        {
            // A pair is kept only when every bit of its key is set in dwFormats.
            return s_mDeviceFormats.Where(pair => (dwFormats & pair.Key) == pair.Key).Select(pair => pair.Value).ToArray();
        }
    }
}
