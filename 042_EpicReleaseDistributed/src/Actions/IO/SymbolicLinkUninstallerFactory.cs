using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Factory for creating an uninstaller for a symbolic link.
    /// </summary>
    public class SymbolicLinkUninstallerFactory : ObservableOperationFactoryBase<SymbolicLinkUninstallerModel>
    {
        /// <summary>
        /// Implements base class
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>An observable operation</returns>
        /// <exception cref="ArgumentNullException">
        /// model
        /// </exception>
        protected override IObservableOperation Create(SymbolicLinkUninstallerModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            // The model is both the link input and, through BaseFileInfo, the base path source. A
            // null BaseFileInfo makes the constructor throw.
            return new SymbolicLinkUninstaller(model, model.BaseFileInfo);
        }
    }
}
