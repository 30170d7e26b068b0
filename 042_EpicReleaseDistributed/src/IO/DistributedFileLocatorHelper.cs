/*
 * Reads a directory path for the locator from a registry value. A null sub-key or a blank value
 * returns false. A read or cast failure, such as a non-string value, is caught, reported as a
 * knowledgebase error and also returns false, and the out directory is then null.
 */
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Windows;
using System;

namespace Epic.Release.Distributed.IO
{
    /// <inheritdoc />
    public class DistributedFileLocatorHelper : AutomationObservableBase, IDistributedFileLocatorHelper
    {
        /// <inheritdoc />
        public bool TryGetDirectoryFromRegistry(IDistributedFileInfo fileInfo, IReadOnlyRegistryKey subKey, out string directory)
        {
            directory = null;
            try
            {
                directory = (string)subKey?.GetValue(fileInfo.RegistryKeyValueName);
                return !string.IsNullOrWhiteSpace(directory);
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetShortcutTargetLocationNotResolvedError(ex));
                return false;
            }
        }
    }
}
