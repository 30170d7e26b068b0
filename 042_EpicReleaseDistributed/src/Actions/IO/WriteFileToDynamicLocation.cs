using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData.Locators;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Writes a file with the supplied contents to the computed destination path.
    /// </summary>
    internal class WriteFileToDynamicLocation : ObservableOperationBase
    {
        private readonly WriteFileToDynamicLocationModel _model;
        private readonly IFileSystemInfoFactory _fileInfoFactory;

        /// <inheritdoc />
        public WriteFileToDynamicLocation(WriteFileToDynamicLocationModel model, IFileSystemInfoFactory factory)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _fileInfoFactory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        /// <inheritdoc/>
        public override void Execute()
        {
            // An empty or whitespace path is reported as an error and the action stops before any
            // directory or file is touched.
            if (!TryResolveFilePath(out string filePath)) { return; }

            IFileInfo fileInfo = _fileInfoFactory.GetFile(filePath);

            // Parent folders are created only when missing. A failure here stops the action before
            // an existing file is deleted.
            if (!fileInfo.Directory.Exists && !TryCreateParentDirectory(fileInfo)) { return; }
            // The old file is deleted first so that a new file is created rather than an existing
            // one being truncated in place. If the delete fails, the old file stays and nothing is
            // written.
            if (fileInfo.Exists && !TryDeleteExistingFile(fileInfo)) { return; }
            if (!TryCreateFileWithContents(fileInfo)) { return; }

            // ACL errors are reported after the file has already been written, so the file stays
            // on disk with its new contents.
            try
            {
                ApplyAclPolicy(fileInfo);
            }
            catch (Exception error)
            {
                OnError(Knowledgebase.GetPermissionAssignmentError(error, this));
                OnDebug(error.ToString());
                return;
            }
        }

        /// <summary>
        /// Evaluates the <see cref="WriteFileToDynamicLocationModel.LocatorData"/> to compute the destination path.
        /// </summary>
        private bool TryResolveFilePath(out string filePath)
        {
            var locatorEvaluator = new LocatorEvaluator(_model.LocatorData);

            using (SubscribeTo(locatorEvaluator))
            {
                filePath = locatorEvaluator.Execute();
            }

            if (string.IsNullOrWhiteSpace(filePath))
            {
                OnError(new ErrorData(
                    new Exception("No path found by locator"),
                    string.Empty,
                    ErrorDataType.FileOperation,
                    filePath));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the parent directory of the target file.
        /// </summary>
        private bool TryCreateParentDirectory(IFileInfo fileInfo)
        {
            IDirectoryInfo directory = fileInfo.Directory;

            OnVerbose("Creating parent directory.");

            try
            {
                directory.Create();
                return true;
            }
            catch
            {
                OnError(Knowledgebase.GetDirectoryCreateError(fileInfo.DirectoryName));
                return false;
            }
        }

        /// <summary>
        /// Deletes an existing file at the target path so that the subsequent recreation starts from a known state.
        /// </summary>
        private bool TryDeleteExistingFile(IFileInfo fileInfo)
        {
            OnVerbose("File exists at " + fileInfo.FullName + ". Deleting it before creating new file.");

            try
            {
                fileInfo.Delete();
                return true;
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetFileOrDirectoryDeleteError(fileInfo.FullName, ex.Message, this));
                return false;
            }
        }

        /// <summary>
        /// Opens the file in create mode, writes the provided bytes, then flushes and disposes so that
        /// downstream ACL application sees the complete file.
        /// </summary>
        private bool TryCreateFileWithContents(IFileInfo fileInfo)
        {
            try
            {
                // FileMode.Create creates the file when Open runs. Any exception thrown by Write
                // leaves behind a file that is empty or only partly written.
                using (Stream fileStreamStream = fileInfo.Open(
                    FileMode.Create,
                    FileAccess.Write,
                    FileShare.None))
                {
                    // If FileData is null, this line throws after Open has created an empty file.
                    // The catch below reports it as a file-create error.
                    fileStreamStream.Write(_model.FileData, 0, _model.FileData.Length);
                    fileStreamStream.Flush();
                }

                OnVerbose("File " + fileInfo.FullName + " created successfully.");
                return true;
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetFileCreateError(fileInfo.FullName, ex.Message, this));
                OnDebug(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Applies the configured <see cref="AclPolicy"/> to the file, or no-ops (keeping inherited OS permissions)
        /// if no policy is defined.
        /// </summary>
        /// <param name="fileInfo">The newly created or updated file whose ACL will be updated.</param>
        private void ApplyAclPolicy(IFileInfo fileInfo)
        {
            if (_model.AclPolicy is null)
            {
                OnVerbose("No ACL policy defined; using inherited permissions.");
                return;
            }

            // The descriptor is only edited in memory until SetAccessControl at the end. An
            // exception before that point leaves the file's permissions unchanged.
            FileSecurity security = fileInfo.GetAccessControl();

            if (_model.AclPolicy.RemoveInheritance)
            {
                // Protecting the ACL with preserveInheritance false drops the inherited entries,
                // so only explicit entries remain.
                security.SetAccessRuleProtection(true, preserveInheritance: false);
            }

            if (_model.AclPolicy.Rules is null) { return; }

            foreach (AclRule aclRule in _model.AclPolicy.Rules)
            {
                NTAccount identity = null;
                string desiredPermissionsString;

                // If SID can't be resolved, we can't do anything for that rule
                try
                {
                    // Each rule names its identity by SID string. A SID that cannot be parsed or
                    // translated skips only that rule, with a warning, and the remaining rules
                    // still apply.
                    identity = (NTAccount)new SecurityIdentifier(aclRule.SidString).Translate(typeof(NTAccount));
                }
                catch (Exception ex)
                {
                    OnWarning("An unexpected exception occurred when attempting to resolve SID '" + aclRule.SidString + "': " + ex.Message);
                    continue;
                }

                if (aclRule.DesiredPermissionsSet is null)
                {
                    OnVerbose("Skipping ACL rule for identity '" + identity.Value + "': no permissions defined");
                    continue;
                }

                desiredPermissionsString = aclRule.DesiredPermissionsSet.DesiredPermissionsToString();
                OnVerbose("Applying ACL rule for identity '" + identity.Value + "': " + desiredPermissionsString);

                // The reset runs before the deny and allow entries are added, so it never removes
                // the entries this rule adds.
                if (aclRule.DesiredPermissionsSet.ResetAllPermissionsForIdentityIfChanging)
                {
                    ResetAllPermissions(security, identity);
                }

                // A rule may carry deny rights, allow rights, both or neither. A missing half adds
                // nothing.
                if (aclRule.DesiredPermissionsSet.DenyDesiredPermissions != null)
                {
                    ApplyDenyPermissions(security, identity, aclRule);
                }

                if (aclRule.DesiredPermissionsSet.AllowDesiredPermissions != null)
                {
                    ApplyAllowPermissions(security, identity, aclRule);
                }
            }

            fileInfo.SetAccessControl(security);
        }

        /// <summary>
        /// Removes every existing access rule that matches the identity.
        /// </summary>
        private static void ResetAllPermissions(FileSecurity security, NTAccount identity)
        {
            // Only explicit entries are read, so inherited entries for the identity remain.
            // Identities come back as account names so they can be compared to the translated
            // NTAccount.
            AuthorizationRuleCollection existingRules = security.GetAccessRules(true, false, typeof(NTAccount));

            foreach (FileSystemAccessRule rule in existingRules)
            {
                if (string.Equals(rule.IdentityReference.Value, identity.Value, StringComparison.OrdinalIgnoreCase))
                {
                    // existingRules is a separate collection returned by GetAccessRules, so
                    // removing entries from security does not disturb this loop.
                    security.RemoveAccessRule(rule);
                }
            }
        }

        /// <summary>
        /// Applies the rule's allow rule for the identity. We rely upon FileSecurity's rule coalescing
        /// to remove duplicative rule entries instead of performing pre-filtration.
        /// </summary>
        /// <param name="security">File access rule security to modify.</param>
        /// <param name="identity">The identity (user or group) to whom apply the rules.</param>
        /// <param name="rule">The rule to apply, containing the allow rule.</param>
        private static void ApplyAllowPermissions(FileSecurity security, NTAccount identity, AclRule rule)
        {
            var newAccessRule = new FileSystemAccessRule(
                identity,
                rule.DesiredPermissionsSet.AllowDesiredPermissions.DesiredRights,
                rule.DesiredPermissionsSet.AllowDesiredPermissions.DesiredInheritanceFlags,
                rule.DesiredPermissionsSet.AllowDesiredPermissions.DesiredPropagationFlags,
                AccessControlType.Allow);
            security.AddAccessRule(newAccessRule);
        }

        /// <summary>
        /// This mirrors ApplyAllowPermissions with AccessControlType.Deny. Duplicate entries are
        /// coalesced by FileSecurity in the same way.
        /// </summary>
        private static void ApplyDenyPermissions(FileSecurity security, NTAccount identity, AclRule rule)
        {
            var newAccessRule = new FileSystemAccessRule(
                identity,
                rule.DesiredPermissionsSet.DenyDesiredPermissions.DesiredRights,
                rule.DesiredPermissionsSet.DenyDesiredPermissions.DesiredInheritanceFlags,
                rule.DesiredPermissionsSet.DenyDesiredPermissions.DesiredPropagationFlags,
                AccessControlType.Deny);
            security.AddAccessRule(newAccessRule);
        }
    }
}
