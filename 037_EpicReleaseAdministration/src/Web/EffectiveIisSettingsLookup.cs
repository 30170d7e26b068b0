/*
 * Reads the machineKey settings in effect for a site path through a short-lived ServerManager and
 * returns them as strings.
 */
using Microsoft.Web.Administration;
using System.Web.Configuration;

namespace Epic.Release.Administration.Web
{
    public class EffectiveIisSettingsLookup : IEffectiveIisSettingsLookup
    {
        public MachineKeysInfo GetMachineKeys(string website, string virtualPath)
        {
            using (var serverManager = new ServerManager())
            {
                var config = serverManager.GetWebConfiguration(website, virtualPath);

                var machineKeySection = config.GetSection("system.web/machineKey");
                // A missing section is reported as IisDataNotFoundException instead of as a null
                // result.
                if (machineKeySection == null)
                {
                    throw new IisDataNotFoundException("Machine key information was not found");
                }
                // The validation attribute is read as an int and cast to MachineKeyValidation so
                // that ToString gives the enum name rather than a number; a null attribute stays
                // null.
                MachineKeyValidation? validationMethod =
                    (MachineKeyValidation?)(int?)machineKeySection["validation"];

                // Each absent attribute becomes a null string through the null-conditional calls.
                return new MachineKeysInfo
                {
                    DecryptionMethod = machineKeySection["decryption"]?.ToString(),
                    DecryptionKey = machineKeySection["decryptionKey"]?.ToString(),
                    ValidationMethod = validationMethod?.ToString(),
                    ValidationKey = machineKeySection["validationKey"]?.ToString()
                };
            }
        }
    }
}
