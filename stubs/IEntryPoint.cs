// Stand-in for the add-in runtime that the CAD host loads add-ins through: not the real runtime.
namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    // What the host calls on an add-in's entry point when it loads it and when it shuts it down.
    public interface IEntryPoint
    {
        void FinishInitialization();
        void OnShutdown();
    }
}
