/*
 * Kinds of speech voice source, numbered from 1, so zero is not a named value.
 */
namespace Lanrera.Speech
{
    public enum VoiceType
    {
        Other = 1,
        MsSpeechServer = 2,
        Bing = 3,
        Purchased = 4,
        SAPI = 5,
    }
}
