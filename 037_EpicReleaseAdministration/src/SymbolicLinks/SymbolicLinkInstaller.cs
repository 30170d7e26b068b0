using System;
using System.IO;
using Epic.Release.Deployment;

namespace Epic.Release.Administration.SymbolicLinks
{
    /// <summary>
    /// Installs a symbolic link (the input's FullName under <see cref="BaseFullPath"/>) that points at
    /// <see cref="TargetFullPath"/>; the symbolic-link counterpart of the shortcut installer.
    /// </summary>
    public class SymbolicLinkInstaller : InstallablePackageBase
    {
        private readonly ISymbolicLinkInstallerInput _input;
        private readonly bool _replaceExisting;

        /// <param name="input">The link's name, type and application.</param>
        /// <param name="replaceExisting">Whether Install replaces a file or folder that already stands at the link's path.</param>
        public SymbolicLinkInstaller(ISymbolicLinkInstallerInput input, bool replaceExisting)
        {
            _input = input ?? throw new ArgumentNullException(nameof(input));
            _replaceExisting = replaceExisting;
        }

        public string BaseFullPath { get; set; } = string.Empty;

        public string TargetFullPath { get; set; } = string.Empty;

        public string SymbolicLinkPath => Path.Combine(BaseFullPath, _input.FullName);

        public override bool HasInstallData => !string.IsNullOrWhiteSpace(TargetFullPath);

        public override bool HasUninstallData => true;

        private bool LinkExists => _input.Type == SymbolicLinkType.Directory ? Directory.Exists(SymbolicLinkPath) : File.Exists(SymbolicLinkPath);

        protected override InstallationStatus GetStatus()
        {
            try
            {
                if (!LinkExists)
                {
                    OnVerbose($"The symbolic link {SymbolicLinkPath} does not exist.");
                    return InstallationStatus.Absent;
                }

                if ((File.GetAttributes(SymbolicLinkPath) & FileAttributes.ReparsePoint) == 0)
                {
                    OnVerbose($"{SymbolicLinkPath} exists but is not a symbolic link.");
                    return InstallationStatus.Broken;
                }

                OnVerbose($"The symbolic link {SymbolicLinkPath} is installed");
                return InstallationStatus.Installed;
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetSymbolicLinkReadStatusError(_input.ApplicationName, ex, this));
                OnDebug(ex);
                return InstallationStatus.Unknown;
            }
        }

        protected override void InstallInternal(bool whatIf, bool isRepair)
        {
            string folder = Path.GetDirectoryName(SymbolicLinkPath);
            try
            {
                if (!Directory.Exists(folder))
                {
                    OnVerbose("Creating symbolic link directory " + folder);
                    if (!whatIf)
                    {
                        Directory.CreateDirectory(folder);
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetSymbolicLinkDirectoryCreationError(ex, folder, this));
                OnDebug(ex);
                return;
            }

            OnVerbose("Creating symbolic link " + SymbolicLinkPath + " to " + TargetFullPath);
            if (whatIf)
            {
                return;
            }

            try
            {
                if (_replaceExisting && LinkExists)
                {
                    DeleteLink();
                }

                if (!NativeMethods.CreateSymbolicLinkA(SymbolicLinkPath, TargetFullPath, _input.Type))
                {
                    throw new System.ComponentModel.Win32Exception();
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetSymbolicLinkFileCreationError(ex, SymbolicLinkPath, this));
                OnDebug(ex);
            }
        }

        protected override void UninstallInternal(bool whatIf)
        {
            try
            {
                if (LinkExists)
                {
                    OnVerbose("Deleting symbolic link " + SymbolicLinkPath);
                    if (!whatIf)
                    {
                        DeleteLink();
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetSymbolicLinkDeletionError(ex, SymbolicLinkPath, this));
                OnDebug(ex);
            }
        }

        private void DeleteLink()
        {
            if (_input.Type == SymbolicLinkType.Directory)
            {
                Directory.Delete(SymbolicLinkPath, false);
            }
            else
            {
                File.Delete(SymbolicLinkPath);
            }
        }

        protected override string GetStringRepresentation() => $"Symbolic link: {SymbolicLinkPath}, Target: {TargetFullPath}";
    }
}
