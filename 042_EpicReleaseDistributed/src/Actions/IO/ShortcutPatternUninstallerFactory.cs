using Epic.Release.Diagnostics;
using Epic.Release.IO;
using System;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// A factory for creating instances of <see cref="ShortcutPatternUninstaller"/>.
    /// </summary>
    public class ShortcutPatternUninstallerFactory : ObservableOperationFactoryBase<ShortcutPatternUninstallerModel>
    {
        #region Methods

        /// <summary>
        /// Creates an instance of the observable operation.
        /// </summary>
        /// <param name="model">The configuration to use to create the instance of the observable operation.</param>
        /// <returns>An instance of the observable operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="model"/> is <see langword="null"/>.</exception>
        protected override IObservableOperation Create(ShortcutPatternUninstallerModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            // One instance supplies both the directory and file operations handed to the
            // uninstaller.
            IFileSystemOperations fileSystemOperations = new SystemFileSystemOperations();

            // Real file system and shortcut implementations are wired here; the uninstaller
            // receives them through its constructor, so other implementations can be passed there.
            return new ShortcutPatternUninstaller(model, fileSystemOperations.Directory, new SystemFileSystemInfoFactory(),
                fileSystemOperations.File, new ShortcutDirectoryCleanupValidator(), new ShortcutFileCleanupValidator(new ShortcutOperations()));
        }

        #endregion Methods
    }
}
