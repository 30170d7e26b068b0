using System.Threading.Tasks;
using Epic.Release.Diagnostics;

namespace Epic.Release.Threading.Processes {

    /// <summary>
    /// The resulting task yields the exit code; runs are observable for automation diagnostics.
    /// </summary>
    public interface IProcessRunner : IAutomationObservable {
        Task<int> RunAsync(IProcessRunnerInput input);
    }

}
