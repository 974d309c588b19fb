// Stand-in for Visual Studio's assembly Microsoft.VisualStudio.DebuggerVisualizers, which no
// registry serves: only what src/ and example/ use, so that the visualizer builds and runs off
// Visual Studio.

using System;

namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    /// <summary>
    /// A visualizer that the debugger shows as a dialog.
    /// </summary>
    public abstract class DialogDebuggerVisualizer
    {
        protected internal abstract void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider);
    }

    public interface IDialogVisualizerService
    {
    }

    /// <summary>
    /// Hands the visualizer the object being debugged.
    /// </summary>
    public interface IVisualizerObjectProvider
    {
        object GetObject();
    }

    /// <summary>
    /// Named in the DebuggerVisualizer attribute as the debuggee side's source of the object.
    /// </summary>
    public class VisualizerObjectSource
    {
    }

    /// <summary>
    /// Runs a visualizer outside the debugger, handing it the given object.
    /// </summary>
    public class VisualizerDevelopmentHost : IDialogVisualizerService, IVisualizerObjectProvider
    {
        private readonly object _objectToVisualize;
        private readonly Type _visualizer;

        public VisualizerDevelopmentHost(object objectToVisualize, Type visualizer)
        {
            _objectToVisualize = objectToVisualize;
            _visualizer = visualizer;
        }

        public void ShowVisualizer()
        {
            var visualizer = (DialogDebuggerVisualizer)Activator.CreateInstance(_visualizer);
            visualizer.Show(this, this);
        }

        public object GetObject()
        {
            return _objectToVisualize;
        }
    }
}
