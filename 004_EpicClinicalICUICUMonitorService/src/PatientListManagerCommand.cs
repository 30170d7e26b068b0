/*
 * Holds the parameters, identifier and command set ID describing one patient list manager command.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    public class PatientListManagerCommand
    {
        public PatientListManagerCommand()
        {
        }

        public string Parameters { get; set; }
        public string Identifier { get; set; }
        public string CommandSetID { get; set; }
    }
}
