/*
 * Removes a symbolic link in two steps: it resolves a base folder from distributed file info, then
 * runs a SymbolicLinkInstaller's uninstall against that folder. The public constructor supplies a
 * default DistributedFileLocator, and the internal one lets another locator be injected.
 */
using System;
using Epic.Release.Administration.SymbolicLinks;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    class SymbolicLinkUninstaller : ObservableOperationBase
    {
        private readonly ISymbolicLinkInstallerInput _symbolicLinkInstallerInput;
        private readonly IDistributedFileInfo _basePathInfo;
        private readonly IDistributedFileLocator _targetLocator;

        public SymbolicLinkUninstaller(
            ISymbolicLinkInstallerInput symbolicLinkInstallerInput,
            IDistributedFileInfo basePathInfo)
            :this(symbolicLinkInstallerInput, basePathInfo, new DistributedFileLocator())
        {
        }

        internal SymbolicLinkUninstaller(
            ISymbolicLinkInstallerInput symbolicLinkInstallerInput,
            IDistributedFileInfo basePathInfo,
            IDistributedFileLocator targetLocator
            )
        {
            _symbolicLinkInstallerInput = symbolicLinkInstallerInput ?? throw new ArgumentNullException(nameof(symbolicLinkInstallerInput));
            _basePathInfo = basePathInfo ?? throw new ArgumentNullException(nameof(basePathInfo));
            _targetLocator = targetLocator ?? throw new ArgumentNullException(nameof(targetLocator));
        }

        public override void Execute()
        {
            string basepath = string.Empty;

            try
            {
                // Resolution must come first because the installer needs BaseFullPath set before
                // Uninstall runs.
                basepath = _targetLocator.ResolvePath(_basePathInfo);
            }
            catch (Exception ex)
            {
                // Any exception ends the operation here. A knowledge-base error built from the
                // exception is raised, the exception itself goes to debug output, and nothing is
                // uninstalled.
                OnError(Knowledgebase.GetShortcutTargetLocationNotResolvedError(ex));
                OnDebug(ex);
                return;
            }

            var installer = new SymbolicLinkInstaller(_symbolicLinkInstallerInput, false)
            {
                BaseFullPath = basepath,
            };

            // The subscription is disposed as soon as Uninstall returns or throws.
            using (SubscribeTo(installer))
            {
                ((IInstallable)installer).Uninstall(false);
            }
        }
    }
}
