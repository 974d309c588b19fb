/*
 * Hosts an ImageDisplay as the content of a dialog window that is centred on its owner, kept out
 * of the taskbar, and has its minimize box disabled once loaded.
 */
using System;
using System.Drawing;
using System.Windows;

namespace ImageVisualizer.GUI
{
    class ImageWindow : Window
    {
        readonly double DefaultMinimumWidth = 200;
        readonly double DefaultMinimumHeight = 200;
        readonly double DefaultWindowWidth = 640;
        readonly double DefaultWindowHeight = 480;
        readonly string WindowTitle = "Debug Image Visualizer";

        private ImageDisplay _imageDisplay = null;
        
        /// <summary>
        /// The picture is copied into a new Bitmap, so the display holds its own copy of the
        /// pixels; the copy is disposed when the window closes.
        /// </summary>
        public ImageWindow(Image sourceImage) : this(new Bitmap(sourceImage))
        {         
            // Only this overload disposes the bitmap on close, because the Bitmap it creates
            // belongs to the window; a Bitmap passed to the other constructor is left for the
            // caller to release.
            Closed += ImageWindow_Closed;
        }

        public ImageWindow(Bitmap sourceBitmap)
        {
            this._imageDisplay = new ImageDisplay(sourceBitmap);
            InitInstance();
        }

        private void InitInstance()
        {
            MinWidth = DefaultMinimumWidth;
            MinHeight = DefaultMinimumHeight;
            Height = DefaultWindowHeight;
            Width = DefaultWindowWidth;

            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Title = WindowTitle;
            
            // Deferred to Loaded, by which time the window's native handle has been created.
            Loaded += ImageWindow_Loaded;
            AddChild(_imageDisplay);
        }

        private void ImageWindow_Loaded(object sender, RoutedEventArgs e)
        {
            WindowHelpers.DisableMinimizeBox(this);
        }

        private void ImageWindow_Closed(object sender, EventArgs e)
        {
            _imageDisplay.DisposeBitmap();
        }
    }
}
