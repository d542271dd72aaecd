using System.Collections.Generic;
using System.Linq;
using Lanrera.Common.Windows;

namespace Lanrera.Reader.CE.Rubify
{
    /// <summary>
    /// The choices of the ruby export: the installed fonts and the font sizes.
    /// </summary>
    public static class RubifyHelper
    {
        public static List<string> GetFontNames()
        {
            return FontUtility.GetSystemFontFamilies().Select(family => family.Source).OrderBy(name => name).ToList();
        }

        public static List<int> GetFontSizes()
        {
            return new List<int> { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 32, 36, 48, 72 };
        }
    }
}
