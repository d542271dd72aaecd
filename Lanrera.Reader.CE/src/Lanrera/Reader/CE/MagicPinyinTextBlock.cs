/*
 * Declares a text block subclass whose tone colorization override ignores its input and reports
 * success; a component-model attribute links the class to ProductLicenseProvider.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Lanrera.Common.Diagnostics;

namespace Lanrera.Reader.CE
{
    [LicenseProvider(typeof(ProductLicenseProvider))]
    public class MagicPinyinTextBlock : MagicTextBlock
    {
        /// <summary>
        /// Returns true for any text, pinyin and flag values, including null or empty strings,
        /// without changing the block.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ColorizeByTone(string sourceText, string pinyin, bool isToneMarks = false, bool isShowColor = true, bool isSpacify = false)
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MagicPinyinTextBlock()
        {
        }
    }
}
