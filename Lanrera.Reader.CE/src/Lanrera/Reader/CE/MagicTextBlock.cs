using System.Windows.Controls;

namespace Lanrera.Reader.CE
{
    /// <summary>
    /// A text block that can colour Chinese text by the tones of its pinyin; by default it shows
    /// the text uncoloured.
    /// </summary>
    public class MagicTextBlock : TextBlock
    {
        protected virtual bool ColorizeByTone(string sourceText, string pinyin, bool isToneMarks = false, bool isShowColor = true, bool isSpacify = false)
        {
            Text = sourceText;
            return false;
        }
    }
}
