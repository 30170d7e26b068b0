/*
 * Serializable JSON shape for the two security setup flags. GetDefault sets both to false and is
 * the fallback the data store passes when parsing the settings file.
 */
using System;

namespace Epic.Release.Distributed.SecuritySetup
{
    [Serializable]
    public class SecuritySetupSettingsModel
    {
        public bool EpicKeyChangesEnabled { get; set; }
        public bool IsParentImage { get; set; }

        public static SecuritySetupSettingsModel GetDefault()
        {
            return new SecuritySetupSettingsModel
            {
                EpicKeyChangesEnabled = false,
                IsParentImage = false
            };
        }
    }
}
