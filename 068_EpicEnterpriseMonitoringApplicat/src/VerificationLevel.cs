/*
 * Three verification choices on bits 1, 2 and 4. Zero has no member.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public enum VerificationLevel
    {
        SkipVerificationWithAllData = 1,
        SkipVerificationWithAnyData = 2,
        DoNotSkip = 4,
    }
}
