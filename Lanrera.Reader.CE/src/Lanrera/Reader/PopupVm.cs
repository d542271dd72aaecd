using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Lanrera.Reader
{
    /// <summary>
    /// The popup's view model: the chapter it shows.
    /// </summary>
    public class PopupVm
    {
        public Chapter SelectedChapter { get; set; }
    }

    /// <summary>
    /// An item of a reading view: a link, or a place in a resource's chapters.
    /// </summary>
    public class BrowserItem
    {
        public bool IsLinkItem { get; set; }
        public int LinkIx { get; set; }
        public string Chapter { get; set; }
        public BrowserResource Resource { get; set; }
    }

    public class BrowserResource
    {
        public List<Chapter> Chapters { get; set; }
    }

    public class Chapter
    {
        public string XmlId { get; set; }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Whether the program runs on Windows CE.
        /// </summary>
        public static bool IsCE
        {
            get { return Environment.OSVersion.Platform == PlatformID.WinCE; }
        }
    }

    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessageW(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}

namespace Lanrera.Controls
{
    public static class Constants
    {
        /// <summary>
        /// The message a popup sends its origin window when a link item is pressed on CE.
        /// </summary>
        public const int WM_CE_APPBUTTON_DOWN = 0x8000 + 1;
    }
}
