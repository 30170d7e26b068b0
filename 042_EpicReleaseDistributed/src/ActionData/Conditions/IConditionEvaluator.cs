using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    /// <summary>
    /// Evaluates a condition the server sent as a serialized builder specification.
    /// </summary>
    public interface IConditionEvaluator : IObservableOperation<bool>
    {
    }
}
