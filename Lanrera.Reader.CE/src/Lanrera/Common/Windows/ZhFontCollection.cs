/*
 * Declares empty font collection types and a helper that returns the installed system font
 * families as a read-only list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using System.Collections.ObjectModel;

namespace Lanrera.Common.Windows
{
    [LicenseProvider]
    public class AllZhFonts : FontCollection
    { }

    [LicenseProvider]
    public class ZhFontCollection : List<FontCollection>
    { }

    [LicenseProvider]
    public static class FontUtility
    {
        public static ReadOnlyCollection<FontFamily> GetSystemFontFamilies()
        {
            // Copying into a new List fixes the set at call time, and the wrapper stops callers
            // from changing it.
            return new List<FontFamily>(Fonts.SystemFontFamilies).AsReadOnly();
        }        
    }
}
