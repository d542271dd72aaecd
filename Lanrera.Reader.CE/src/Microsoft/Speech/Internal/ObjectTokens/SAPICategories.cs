/*
 * Holds registry key paths under HKEY_LOCAL_MACHINE for the speech token categories: prompt
 * voices, voices, recognizers and audio input. The class is static and has no state beyond these
 * constants and one array. VoiceTokens and DefaultToken return null for any input, so callers must
 * handle a missing token.
 */
namespace Microsoft.Speech.Internal.ObjectTokens {
    using Microsoft.Speech.Internal;
    using Microsoft.Win32;

    using System.ComponentModel;


    using SR = Microsoft.Speech.Internal.SR;

    [LicenseProvider(typeof(RuntimeLicenseProvider))]
    internal static class SAPICategories
    {
        internal const string PromptVoices    = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Speech Server\\v11.0\\PromptVoices";
        /// <summary>
        /// This holds the same HKEY_LOCAL_MACHINE path as Voices, not a per-user key.
        /// </summary>
        internal const string CurrentUserVoices = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Speech Server\\v11.0\\Voices";

        internal const string Recognizers     = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Speech Server\\v11.0\\Recognizers";
        internal const string Voices          = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Speech Server\\v11.0\\Voices";
        internal const string AudioIn         = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Speech Server\\v11.0\\AudioInput";

        /// <summary>
        /// This one-entry array repeats the PromptVoices path.
        /// </summary>
        private static readonly string [] s_aCategories   = new string [] {(string)"HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Speech Server\\v11.0\\PromptVoices"};

        internal static string VoiceTokens
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// The category argument is not read, and result stays null.
        /// </summary>
        internal static ObjectToken DefaultToken (string category)
        {
            ObjectToken result = null;

            return result;
        }
    }
}
