using System;
using System.Drawing;

namespace Lanrera.Reader.WPF
{
    public enum AdType
    {
        Image,
        Banner,
    }

    /// <summary>
    /// An ad: its picture (a bitmap, or the address it is loaded from) and the link it opens.
    /// </summary>
    public class Ad
    {
        public AdType Type { get; set; }
        public AdType Size { get; set; }
        public Uri Link { get; set; }
        public Bitmap Image { get; set; }
        public string ImageUrl { get; set; }

        /// <summary>
        /// Whether the ad is complete and may be shown.
        /// </summary>
        public bool IsFinalized { get; set; }
    }
}
