using System.Collections.ObjectModel;

namespace Lanrera.Common.Windows
{
    /// <summary>
    /// A named group of font families.
    /// </summary>
    public class FontCollection : Collection<FontFamilyName>
    {
    }

    /// <summary>
    /// The name of one font family.
    /// </summary>
    public class FontFamilyName
    {
        public string Name { get; set; }
    }
}
