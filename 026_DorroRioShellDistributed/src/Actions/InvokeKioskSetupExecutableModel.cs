/*
 * Holds the arguments passed to the kiosk setup executable and whether an unresolved registry
 * entry counts as an error rather than a warning.
 */
namespace DorroRio.Shell.Distributed.Actions
{
    public class InvokeKioskSetupExecutableModel
    {
        public string CommandLineArguments { get; set; }
        public bool FailIfRegistryKeyMissing { get; set; }

        public InvokeKioskSetupExecutableModel(string commandLineArguments, bool failIfRegistryKeyMissing)
        {
            CommandLineArguments = commandLineArguments;
            FailIfRegistryKeyMissing = failIfRegistryKeyMissing;
        }
    }
}
