namespace Lanrera.WordSegment
{
    public static class ChineseLongestMatchWordSegmenter
    {
        /// <summary>
        /// Punctuation that cannot start a word combination (as in Constants.badcombosstastendregex).
        /// </summary>
        public const string BadComboStartChars = "！？。，、";
    }
}
