using System;
using System.Text.RegularExpressions;

using Epic.Release.Diagnostics;
using Epic.Release.Distributed;
using Epic.Release.Distributed.IO;
using Epic.Release.Windows;

namespace DorroRio.Bca.PC.Distributed {
    public class BcaPcDirectoryLocatorHelper: AutomationObservableBase, IDistributedFileLocatorHelper {
        private readonly Regex _bcaPcRegex = new Regex("^BCA PC (\\d+)$", RegexOptions.IgnoreCase);
        private const String BcaPcSubkeyPattern = "^BCA PC (\\d+)$";
        public BcaPcDirectoryLocatorHelper() {

        }
        public Boolean TryGetDirectoryFromRegistry(IDistributedFileInfo fileInfo, IReadOnlyRegistryKey subKey, out String directoryPath) {
            try {
                // Default value of the directory path
                directoryPath = null;
                // Do nothing if the key doesnt exist
                if(subKey == null) {
                    return false;
                }
                
                // The version that will be used is the one with the highest value
                var versionNumber = -1;
                String versionRegistryKey = null;

                // The subkey is going to follow the schema "BCA PC <N>" where <N> is the version number
                foreach(var currentKey in subKey.GetSubKeyNames()) {
                    // Dont do anything if the subkey corresponds to the default value
                    if(currentKey == fileInfo.RegistryKeyValueName) {
                        continue;
                    }
                    // Check if the subkey matches the valid pattern `BCA PC <N>` where <N> is an int
                    var match = this._bcaPcRegex.Match(currentKey);
                    if(match.Success) {
                        // Get the version
                        var currentVersionNumber = Int32.Parse(match.Groups[1].Value);
                        // Check if the version is greater than the current one
                        if(currentVersionNumber > versionNumber) {
                            versionNumber = currentVersionNumber;
                            versionRegistryKey = currentKey;
                        }
                    }
                }
                if (versionRegistryKey != null) {
                    // Get the path
                    directoryPath = (String)subKey.GetValue(versionRegistryKey);
                }
                // Returns true even when no entry matched; the path then stays null, so callers
                // must check it as well as the result.
                return true;
            }
            catch(Exception e) {
                // The out parameter must be assigned on this path as well.
                directoryPath = null;
                this.OnError(Knowledgebase.GetShortcutTargetLocationNotResolvedError(e));
                return false;
            }
        }

    }
}
