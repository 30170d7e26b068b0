using Epic.Release.Distributed.RunContext;

namespace Epic.Release.Distributed.Install
{
    /// <summary>
    /// Input for running an agent uninstall.
    /// </summary>
    public interface IUninstallExecuterInput
    {
        /// <summary>
        /// Gets a value indicating whether this <see cref="IUninstallExecuterInput"/> is force.
        /// </summary>
        /// <value>
        ///   <c>true</c> if force; otherwise, <c>false</c>.
        /// </value>
        bool Force { get; }

        /// <summary>
        /// Gets a value indicating whether [display message box].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [display message box]; otherwise, <c>false</c>.
        /// </value>
        bool DisplayMessageBox { get; }

        /// <summary>
        /// Gets the run context controllers.
        /// </summary>
        /// <value>
        /// The run context controllers.
        /// </value>
        IRunContextControllers RunContextControllers { get; }
    }
}
