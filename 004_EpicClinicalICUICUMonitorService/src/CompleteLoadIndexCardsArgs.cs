/*
 * Carries the multi-patient PAF server response and command set key for completing an index card
 * load.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    public class CompleteLoadIndexCardsArgs
    {
        public CompleteLoadIndexCardsArgs()
        {
        }

        public GetMultiPatientPAFDataResponse ServerResponse { get; set; }
        public string CommandSetKey { get; set; }
    }
}
