/*
 * Turns a GDI+ Bitmap into a WPF BitmapSource by way of a GDI bitmap handle.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace ImageVisualizer
{
    static internal class ImageConverters
    {
        [DllImport("gdi32")]
        private static extern int DeleteObject(IntPtr o);

        public static BitmapSource ConvertBitmapToBitmapSource(Bitmap sourceBitmap)
        {
            BitmapSource result = null;
            // GetHbitmap allocates a GDI object that WPF copies from; the finally block frees it
            // with DeleteObject even when the conversion throws, so no handle is left behind on
            // any call.
            var hBitmap = sourceBitmap.GetHbitmap();

            try
            {
                result = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty,
                                BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(hBitmap);
            }

            return result;
        }
    }
}
