/*
 * Holds the paths and attribute names used to find and edit the machineKey element in a web
 * configuration file.
 */
namespace Epic.Release.Administration.Web
{
    public static class MachineKeyConstants
    {
        /// <summary>
        /// The XPath starts at the configuration root, while the relative path below omits that
        /// root.
        /// </summary>
        public const string MachineKeySectionXPath = @"configuration/system.web/machineKey";
        public const string MachineKeyConfigurationRelativePath = @"system.web/machineKey";
        public const string DecryptionAlgorithmAttribute = @"decryption";
        public const string DecryptionKeyAttribute = @"decryptionKey";
        public const string ValidationAlgorithmAttribute = @"validation";
        public const string ValidationKeyAttribute = @"validationKey";
        /// <summary>
        /// Value the ASP.NET machineKey accepts in place of an explicit key, letting the runtime
        /// generate isolated keys for each application.
        /// </summary>
        public const string MachineKeyAutoGenerate = "AutoGenerate,IsolateApps";
    }
}
