/*
 * Shows a Bitmap as a WPF image, lets Ctrl plus the mouse wheel change a Zoom dependency property
 * in steps of 0.1, and reports the position and colour of the pixel under the mouse. The Bitmap
 * given to the public constructor is kept for GetPixel lookups, while a converted copy feeds the
 * on-screen image, so the Bitmap must stay alive until DisposeBitmap runs. Every Zoom change
 * passes through ValidateZoom, which defers to ZoomConverter's range check.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ImageVisualizer.Zoom;

namespace ImageVisualizer.GUI
{
    /// <summary>
    /// Interaction logic for ImageDisplay.xaml
    /// </summary>
    public partial class ImageDisplay : UserControl
    {
        /// <summary>
        /// Zoom starts at 1 (100%) and re-measures layout on change; values outside 0.1 to 16.0 are
        /// rejected by ValidateZoom.
        /// </summary>
        static readonly DependencyProperty ZoomProperty =
            DependencyProperty.Register("Zoom", typeof(double), typeof(ImageDisplay),
                new FrameworkPropertyMetadata(1d, FrameworkPropertyMetadataOptions.AffectsMeasure), ValidateZoom);

        /// <summary>
        /// Read by GetPixel on every mouse move, so it has to outlive the display until
        /// DisposeBitmap is called.
        /// </summary>
        private Bitmap _sourceBmp = null;

        public ImageDisplay(Bitmap sourceBitmap)
            : this()
        {
            _sourceBmp = sourceBitmap;
            DisplayImage.Source = ImageConverters.ConvertBitmapToBitmapSource(sourceBitmap);
        }

        /// <summary>
        /// Runs InitializeComponent, which the public constructor needs first because it then
        /// assigns DisplayImage.Source.
        /// </summary>
        private ImageDisplay()
        {
            InitializeComponent();
        }

        internal double Zoom
        {
            get
            {
                return (double)GetValue(ZoomProperty);
            }
            set
            {
                SetValue(ZoomProperty, value);
            }
        }
        
        /// <summary>
        /// Releases the Bitmap that pixel colours are read from; called once the window has closed.
        /// </summary>
        internal void DisposeBitmap()
        {
            _sourceBmp.Dispose();
        }

        private bool IsCtrlPressed()
        {
            var leftCtrl = Keyboard.IsKeyDown(Key.LeftCtrl);
            var rightCtrl = Keyboard.IsKeyDown(Key.RightCtrl);

            return leftCtrl || rightCtrl;
        }

        private void ChangeZoomLevel(bool increaseZoom)
        {
            // A result outside the allowed range makes SetValue throw ArgumentException from the
            // validation callback; the exception is swallowed, so the zoom stays at its last valid
            // value.
            var delta = increaseZoom ? 0.1 : -0.1;

            try
            {
                Zoom += delta;
            }
            catch (ArgumentException)
            {
            }
        }

        private void UpdateInfoLabel()
        {
            // The position is relative to DisplayImage and truncated to whole pixels, so for x
            // 12.7 and y 34.2 the label reads like (12x34) #FF0000.
            var mousePos = Mouse.GetPosition(DisplayImage);
            var posX = (int)mousePos.X;
            var posY = (int)mousePos.Y;
            var color = _sourceBmp.GetPixel(posX, posY);
            var htmlCol = System.Drawing.ColorTranslator.ToHtml(color);

            UpdateInfoLabel(posX, posY, htmlCol);
        }

        private void UpdateInfoLabel(int mouseX, int mouseY, string colorValue)
        {
            PixelInfo.Content = string.Format("({0}x{1}) {2}", mouseX, mouseY, colorValue);
        }

        static private bool ValidateZoom(object value)
        {
            return ZoomConverter.IsZoomValueValid((double)value);
        }
        
        #region GUI Actions
        private void DisplayImage_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (IsCtrlPressed())
            {
                // A zero delta counts as zooming in; Handled is set only while Ctrl is down, so
                // plain wheel turns still reach other handlers.
                var increaseZoom = e.Delta >= 0;
                ChangeZoomLevel(increaseZoom);                
                
                e.Handled = true;
            }
        }

        private void DisplayImage_MouseMove(object sender, MouseEventArgs e)
        {
            UpdateInfoLabel();
        }
        #endregion
    }
}
