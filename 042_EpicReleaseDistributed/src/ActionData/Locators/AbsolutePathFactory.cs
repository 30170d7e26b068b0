using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The factory class for building the <see cref="AbsolutePathAction"/>.
/// </summary>
public class AbsolutePathFactory : ObservableOperationFactoryBase<AbsolutePathInput, string>
{
    /// <summary>
    /// Creates the <see cref="AbsolutePathAction"/> instance based on the input configuration
    /// </summary>
    /// <param name="configuration">The configuration used to build the action</param>
    /// <returns></returns>
    protected override IObservableOperation<string> Create(AbsolutePathInput configuration)
    {
        // A null configuration throws ArgumentNullException from the action's constructor, not
        // from here.
        return new AbsolutePathAction(configuration);
    }
}
