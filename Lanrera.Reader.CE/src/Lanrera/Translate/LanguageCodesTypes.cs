/*
 * Selects whether language codes are wanted for translation or for speech.
 */
namespace Lanrera.Translate
{
    public enum LanguageCodesTypes
    {
        Translate,
        Speak,
    }
}
