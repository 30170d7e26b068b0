using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Actions.IO
{
    public class ShortcutUninstallerFactory : ObservableOperationFactoryBase<ShortcutUninstallerModel>
    {
        /// <summary>
        /// Implements base class
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>An observable operation</returns>
        /// <exception cref="ArgumentNullException">
        /// model
        /// </exception>
        protected override IObservableOperation Create(ShortcutUninstallerModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            // Locations is always copied from the model, so the desktop default never applies
            // here. An unset model value stays zero.
            return new ShortcutUninstaller(model) { Locations = model.Locations};
        }
    }
}
