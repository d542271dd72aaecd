/*
 * Holds a static font helper whose only method is typed to return a read-only list of font
 * families but returns null, so callers must check before enumerating.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace Lanrera.Reader.CE.Models
{
    /// <summary>
    /// Contain utilities for font.
    /// </summary>
    public static class FontUtility
    {
        #region [public] {static} (ReadOnlyCollection<FontFamily>) GetSystemFontFamilies()

        public static ReadOnlyCollection<FontFamily> GetSystemFontFamilies()
        {
            return null;
        }
        #endregion [public] {static} (ReadOnlyCollection<FontFamily>) GetSystemFontFamilies()
    }
}
