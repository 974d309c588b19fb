// Stand-in for Visual Studio's assembly Microsoft.VisualStudio.DebuggerVisualizers, which no
// registry serves: only what src/ uses, so that the visualizer builds off Visual Studio.

namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    /// <summary>
    /// A visualizer that the debugger shows as a dialog.
    /// </summary>
    public abstract class DialogDebuggerVisualizer
    {
        protected abstract void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider);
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
}
