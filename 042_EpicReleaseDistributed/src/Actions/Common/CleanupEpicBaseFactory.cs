/*
 * Builds a CleanupEpicBase action from its model; the action itself supplies the real file system
 * implementations and rejects a null model.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Actions.Common
{
    /// <summary>
    /// Factory for <see cref="CleanupEpicBase"/> action.
    /// </summary>
    public class CleanupEpicBaseFactory : ObservableOperationFactoryBase<CleanupEpicBaseModel>
    {
        protected override IObservableOperation Create(CleanupEpicBaseModel configuration) => new CleanupEpicBase(configuration);
    }
}
