/*
 * Removes the minimize button from a WPF window by reading the native window's style through
 * user32 and writing it back with the minimize-box bit cleared.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace ImageVisualizer.GUI
{
    static internal class WindowHelpers
    {
        private const int GWL_STYLE = -16;
        private const int WS_MINIMIZEBOX = 0x20000;

        [DllImport("user32")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Clears WS_MINIMIZEBOX from the window's style; the window's handle must already exist.
        /// </summary>
        public static void DisableMinimizeBox(Window window)
        {
            var hWnd = new WindowInteropHelper(window).Handle;
            var style = GetWindowLong(hWnd, GWL_STYLE);

            // Every style bit read above is written back unchanged except WS_MINIMIZEBOX, which is
            // masked off.
            SetWindowLong(hWnd, GWL_STYLE, style & ~WS_MINIMIZEBOX);
        }
    }
}
