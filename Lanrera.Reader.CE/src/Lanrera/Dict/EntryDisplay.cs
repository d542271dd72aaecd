namespace Lanrera.Dict
{
    /// <summary>
    /// How entries are shown: the text direction of the definitions and the Cantonese
    /// romanization. The views set them; entries read them.
    /// </summary>
    public static class EntryDisplay
    {
        public static bool IsRightToLeft { get; set; }

        public static bool IsJyutping { get; set; }
    }
}
