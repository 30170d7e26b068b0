/*
 * Serializable input for ShortcutUninstaller. Only the locations, application name, folder and
 * identifying comment travel in the contract, while the icon and parameter members always return
 * empty strings.
 */
using System.Runtime.Serialization;
using Epic.Release.Administration.Shortcuts;

namespace Epic.Release.Distributed.Actions.IO
{
    [DataContract]
    public class ShortcutUninstallerModel : IShortcutInstallerInput
    {
        [DataMember]
        public ShortcutLocation Locations { get;set; }

        [DataMember]
        public string ApplicationName { get; set; }

        public string IconPath => string.Empty;

        public string Parameters => string.Empty;

        [DataMember]
        public string ShortcutFolder { get; set; }

        [DataMember]
        public string IdentifyingComment { get; set; }

        public string RelativeIconPath => string.Empty;
    }
}
