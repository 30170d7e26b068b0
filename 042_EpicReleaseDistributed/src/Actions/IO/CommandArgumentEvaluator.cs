using Epic.Release.Distributed.ActionData;

namespace Epic.Release.Distributed.Actions.IO;

/// <summary>
/// Evaluates the dynamic data that builds the command arguments of the exe <see cref="LocateAndRunExe"/> runs.
/// Overrides <see cref="DynamicEvaluator{T}"/>
/// </summary>
public class CommandArgumentEvaluator : DynamicEvaluator<string>
{
    /// <param name="data">data source used to build the arguments</param>
    public CommandArgumentEvaluator(DynamicData data) : base(data)
    {
    }
}
