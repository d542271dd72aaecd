using Lanrera.Common;

namespace Lanrera.Speech
{
    /// <summary>
    /// The speech engines' licence provider; it grants nothing, as Licenser does.
    /// </summary>
    public class SpeechLicenseProvider : Licenser
    {
    }
}
