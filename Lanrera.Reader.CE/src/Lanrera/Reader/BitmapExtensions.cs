/*
 * Converts a GDI+ bitmap to a WPF BitmapSource through a native GDI bitmap handle, then frees that
 * handle with the gdi32 DeleteObject import.
 */
namespace Lanrera.Reader
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Media.Imaging;

    public static class BitmapExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BitmapSource ToBitmapSource(this Bitmap source)
        {
            IntPtr hBitmap = source.GetHbitmap();
            try
            {
                // A zero palette handle and Int32Rect.Empty copy the whole bitmap without a
                // palette.
                return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                // The GDI handle from GetHbitmap is not reclaimed by garbage collection, so
                // finally releases it even when conversion throws.
                DeleteObject(hBitmap);
            }
        }

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
