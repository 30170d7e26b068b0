/*
 * Bundles the inputs for running an index card load: patients, PAF list, start and end events,
 * screen identifier, environment, command set key, and a flag for loading patient list
 * notifications.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    public class RunLoadIndexCardsArgs
    {
        public RunLoadIndexCardsArgs()
        {
        }

        public bool LoadPatientListNotifications { get; set; }
        public string CommandSetKey { get; set; }
        public object[] StartEvents { get; set; }
        public object[] EndEvents { get; set; }
        public string ScreenIdentifier { get; set; }
        public string Environment { get; set; }
        public PAFPatientInfo[] Patients { get; set; }
        public string[] PAFList { get; set; }
    }
}
