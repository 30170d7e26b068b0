using Epic.Release.Administration.SymbolicLinks;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.IO;
using System;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// An operation for creating a symbolic link where the
    /// target is located using an <see cref="IDistributedFileLocator"/>.
    /// </summary>
    internal class LocatedTargetSymbolicLinkCreator : ObservableOperationBase
    {
        #region Fields

        /// <summary>
        /// The <see cref="ISymbolicLinkInstallerInput"/> used to create symbolic links.
        /// </summary>
        private readonly ISymbolicLinkInstallerInput _symbolicLinkInstallerInput;

        /// <summary>
        /// The <see cref="IDistributedFileLocator"/> used to determine the target of the symbolic link.
        /// </summary>
        private readonly IDistributedFileLocator _targetLocator;

        /// <summary>
        /// The <see cref="IDistributedFileInfo"/> providing relative path information.
        /// </summary>
        private readonly IDistributedFileInfo _basePathInfo;

        /// <summary>
        /// The <see cref="IDistributedFileInfo"/> used to resolve the file targeted by the symbolic link.
        /// </summary>
        private readonly IDistributedFileInfo _targetInfo;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LocatedTargetSymbolicLinkCreator"/> class with a custom <see cref="IDistributedFileLocator"/>.
        /// </summary>
        /// <param name="symbolicLinkInstallerInput">The <see cref="ISymbolicLinkInstallerInput"/> used to create symbolic links.</param>
        /// <param name="basePathInfo">The <see cref="IDistributedFileInfo"/> used to resolve the file the symbolic link will be relative to.</param>
        /// <param name="targetInfo">The <see cref="IDistributedFileInfo"/> used to resolve the file targeted by the symbolic link.</param>
        /// <param name="targetLocator">The <see cref="IDistributedFileLocator"/> used to determine the resolved paths.</param>
        /// <exception cref="ArgumentNullException"><paramref name="symbolicLinkInstallerInput"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="basePathInfo"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="targetInfo"/> is <see langword="null"/>.
        /// -or-
        /// <paramref name="targetLocator"/> is <see langword="null"/>.</exception>
        public LocatedTargetSymbolicLinkCreator(ISymbolicLinkInstallerInput symbolicLinkInstallerInput, IDistributedFileInfo basePathInfo,
            IDistributedFileInfo targetInfo, IDistributedFileLocator targetLocator)
        {
            _symbolicLinkInstallerInput = symbolicLinkInstallerInput ?? throw new ArgumentNullException(nameof(symbolicLinkInstallerInput));
            _basePathInfo = basePathInfo ?? throw new ArgumentNullException(nameof(basePathInfo));
            _targetLocator = targetLocator ?? throw new ArgumentNullException(nameof(targetLocator));
            _targetInfo = targetInfo ?? throw new ArgumentNullException(nameof(targetInfo));
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Executes the operation.
        /// </summary>
        /// <exception cref="OperationExecutionException">An error occurred during execution.</exception>
        public override void Execute()
        {
            // The target is resolved before the base; if it fails, the base is never resolved and
            // no link is attempted.
            string resolvedSymbolicLinkTargetPath;

            try
            {
                resolvedSymbolicLinkTargetPath = _targetLocator.ResolvePath(_targetInfo);
            }
            catch (Exception e)
            {
                // The shortcut-target error is reused for both resolutions, so the message alone
                // does not tell which one failed; the debug output carries the exception.
                OnError(Knowledgebase.GetShortcutTargetLocationNotResolvedError(e));
                OnDebug(e);
                return;
            }

            // An empty target ends the operation with a warning rather than an error. The base
            // path gets no such check and is passed on as resolved.
            if (string.IsNullOrEmpty(resolvedSymbolicLinkTargetPath))
            {
                OnWarning("Target path resolved to empty string. Skipping symbolic link creation.");
                return;
            }

            string resolvedBasePath;

            try
            {
                // Uses the same locator as the target, so any helper the factory configured
                // applies to both paths.
                resolvedBasePath = _targetLocator.ResolvePath(_basePathInfo);
            }
            catch (Exception e)
            {
                OnError(Knowledgebase.GetShortcutTargetLocationNotResolvedError(e));
                OnDebug(e);
                return;
            }

            SymbolicLinkInstaller symbolicLinkInstaller = GetSymbolicLinkInstaller();

            using (SubscribeTo(symbolicLinkInstaller))
            {
                symbolicLinkInstaller.TargetFullPath = resolvedSymbolicLinkTargetPath;
                symbolicLinkInstaller.BaseFullPath = resolvedBasePath;

                var installable = symbolicLinkInstaller.AsInstallable();
                // The returned status is discarded and install exceptions are not caught here, so
                // they leave Execute to the caller.
                installable.Install(false, false);
            }
        }

        /// <summary>
        /// Gets an instance of <see cref="SymbolicLinkInstaller"/> used to create and manage symbolic links.
        /// </summary>
        /// <returns>An instance of <see cref="SymbolicLinkInstaller"/> used to create and manage symbolic links..</returns>
        private SymbolicLinkInstaller GetSymbolicLinkInstaller()
        {
            return new SymbolicLinkInstaller(_symbolicLinkInstallerInput, false);
        }

        #endregion Methods
    }
}
