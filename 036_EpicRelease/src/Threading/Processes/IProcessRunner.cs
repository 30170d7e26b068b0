using System.Threading.Tasks;
using Epic.Release.Diagnostics;

namespace Epic.Release.Threading.Processes {

    /// <summary>
    /// The result carries the exit code and the captured output; runs are observable for automation diagnostics.
    /// </summary>
    public interface IProcessRunner : IAutomationObservable {
        Task<IProcessOutput> RunAsync(IProcessRunnerInput input);
        IProcessOutput Run(IProcessRunnerInput input);
    }

}
