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
    [Obsolete("Use LocatedTargetApplicationEnvironmentParameterShortcutCreatorFactory instead. Remove this class when we expect customers to have no active Satellite data from earlier than Kuiper February 2020.")]
    public class LocatedTargetApplicationEnvironmentShortcutCreatorFactory : ObservableOperationFactoryBase<LocatedTargetApplicationEnvironmentShortcutModel>
    {
        /// <inheritdoc/>
        protected override IObservableOperation Create(LocatedTargetApplicationEnvironmentShortcutModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            // The id-name list goes through the constructor that wraps it in
            // ShortcutEnvironmentInformation, so this factory and the parameter factory produce
            // the same creator type.
            return new LocatedTargetApplicationEnvironmentShortcutCreator(
                model,
                model.EnvironmentIdNames,
                model)
            {
                Locations = model.Locations,
                EnvironmentParameterSpecifier = model.EnvironmentParameterSpecifier
            };
        }
    }
}
