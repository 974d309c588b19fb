/*
 * Registers Visualizer with the debugger as the visualizer for Image values;
 * VisualizerObjectSource sends the value across, and Show opens it in a modal ImageWindow.
 */
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualStudio.DebuggerVisualizers;

using ImageVisualizer.GUI;

[assembly: DebuggerVisualizer(typeof(ImageVisualizer.Visualizer), typeof(VisualizerObjectSource),
    Target = typeof(Image), Description = "Debug Image Visualizer")]

namespace ImageVisualizer
{
    public class Visualizer : DialogDebuggerVisualizer
    {
        ImageWindow _gui = null;
        
        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {            
            var gfx = objectProvider.GetObject();

            CreateGUI(gfx);

            if (_gui != null)
            {
                _gui.ShowDialog();
            }
        }

        void CreateGUI(object sourceGraphics)
        {
            // Objects that are not an Image get no new window.
            if (sourceGraphics is Image)
            {
                _gui = new ImageWindow(sourceGraphics as Image);
            }
        }
    }
}
