using Epic.Release.Diagnostics;
using Epic.Release.Distributed.IO;
using System;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// A factory for creating instances of <see cref="LocatedTargetSymbolicLinkCreator"/>.
    /// </summary>
    public class LocatedTargetSymbolicLinkCreatorFactory : ObservableOperationFactoryBase<LocatedTargetSymbolicLinkModel>
    {
        #region Methods

        /// <summary>
        /// Creates an instance of the observable operation.
        /// </summary>
        /// <param name="model">The configuration to use to create the instance of the observable operation.</param>
        /// <returns>An instance of the observable operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="model"/> is <see langword="null"/>.</exception>
        protected override IObservableOperation Create(LocatedTargetSymbolicLinkModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            IDistributedFileLocator fileLocator;

            if (model.TargetLocatorHelperType == null)
            {
                fileLocator = new DistributedFileLocator();
            }
            else
            {
                // The helper type needs a public parameterless constructor and must implement
                // IDistributedFileLocatorHelper, or this throws when the operation is created, not
                // when it runs.
                IDistributedFileLocatorHelper fileLocatorHelper = (IDistributedFileLocatorHelper)Activator.CreateInstance(model.TargetLocatorHelperType);
                fileLocator = new DistributedFileLocator(fileLocatorHelper);
            }

            // The model itself is the link input. A null BaseFileInfo or TargetFileInfo makes the
            // creator's constructor throw ArgumentNullException.
            return new LocatedTargetSymbolicLinkCreator(model, model.BaseFileInfo, model.TargetFileInfo, fileLocator);
        }

        #endregion Methods
    }
}
