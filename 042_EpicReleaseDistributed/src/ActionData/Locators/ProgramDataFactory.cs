using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The factory class for building the <see cref="ProgramDataAction"/>.
/// </summary>
public class ProgramDataFactory : ObservableOperationFactoryBase<ProgramDataInput, string>
{
    /// <summary>
    /// Creates the <see cref="ProgramDataAction"/> instance based on the input configuration
    /// </summary>
    /// <param name="configuration">The configuration used to build the action</param>
    /// <returns></returns>
    protected override IObservableOperation<string> Create(ProgramDataInput configuration)
    {
        // The registry module is read from the client context when the action is created, not when
        // it executes.
        return new ProgramDataAction(configuration, ClientContextFactory.GetClientContext().RegistryModule);
    }
}
