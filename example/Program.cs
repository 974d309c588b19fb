using System;
using System.Drawing;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace ImageVisualizer.Example
{
    /// <summary>
    /// Plays the debugger's part: shows the picture file named by the first argument in the
    /// visualizer.
    /// </summary>
    static internal class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var image = Image.FromFile(args[0]);
            new VisualizerDevelopmentHost(image, typeof(Visualizer)).ShowVisualizer();
        }
    }
}
