using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The worker action of the <see cref="AbsolutePathLocator"/>.
/// Resolves the absolute path of the file provided
/// </summary>
public class AbsolutePathAction : ObservableOperationBase<string>
{
    /// <summary>
    /// Constructor for the <see cref="AbsolutePathAction"/> class.
    /// </summary>
    /// <param name="data">Input data to be used for resolution</param>
    public AbsolutePathAction(AbsolutePathInput data)
    {
        Data = data ?? throw new ArgumentNullException(nameof(data));
    }

    /// <summary>
    /// Container for the input data
    /// </summary>
    public AbsolutePathInput Data { get; }

    /// <summary>
    /// Execute a locate request for the <see cref="AbsolutePathLocator"/>
    /// </summary>
    /// <returns></returns>
    public override string Execute()
    {
        // Messages that are only whitespace are skipped, so no blank verbose lines are logged.
        if (!string.IsNullOrWhiteSpace(Data.LogMessage))
        {
            OnVerbose(Data.LogMessage);
        }

        // LocatorResult is returned as given. No resolution, existence check or formatting happens
        // here, and null passes through.
        return Data.LocatorResult;
    }
}
