using System;
using Epic.Release.Administration.Shortcuts;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.Administration.Environments
{
    /// <summary>
    /// Creates a ShortcutInstaller object to install a shortcut that automates launching an application
    /// with a subgroup of a different application's environment, where the shortcut's target is not known until the time of install.
    /// </summary>
    public class LocatedTargetApplicationEnvironmentParameterShortcutCreatorFactory : ObservableOperationFactoryBase<LocatedTargetApplicationEnvironmentParameterShortcutModel>
    {
        /// <inheritdoc/>
        protected override IObservableOperation Create(LocatedTargetApplicationEnvironmentParameterShortcutModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            // The model is passed twice, as the shortcut input and as the file info used to locate
            // the target. A null ShortcutEnvironmentInformation makes the constructor throw.
            return new LocatedTargetApplicationEnvironmentShortcutCreator(
                model,
                model.ShortcutEnvironmentInformation,
                model)
            {
                Locations = model.Locations,
                EnvironmentParameterSpecifier = model.EnvironmentParameterSpecifier
            };
        }
    }
}
