/*
 * Mutable holder for double-hop settings: the empty constructor leaves Options at its default and
 * RegistrySetting null, and the copy constructor copies both values from any IDoubleHopManagement.
 */
namespace DorroRio.PoolManager.Distributed.Configuration
{
    public class DoubleHopManagementModel : IDoubleHopManagement
    {
        public DoubleHopManagementModel()
        {
        }

        public DoubleHopManagementModel(IDoubleHopManagement doubleHopManagement)
        {
            this.Options = doubleHopManagement.Options;
            this.RegistrySetting = doubleHopManagement.RegistrySetting;
        }

        public DoubleHopOptions Options { get; set; }

        public string RegistrySetting { get; set; }
    }
}
