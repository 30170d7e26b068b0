using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The factory class for building the <see cref="ProgramFilesAction"/>.
/// </summary>
public class ProgramFilesFactory : ObservableOperationFactoryBase<ProgramFilesInput, string>
{
    /// <summary>
    /// Creates the <see cref="ProgramFilesAction"/> instance based on the input configuration
    /// </summary>
    /// <param name="configuration">The configuration used to build the action</param>
    /// <returns></returns>
    protected override IObservableOperation<string> Create(ProgramFilesInput configuration)
    {
        // No dependencies are injected here. The action reads the client context itself only when
        // it falls back to the default drive.
        return new ProgramFilesAction(configuration);
    }
}
