/*
 * Holds the single option that makes TestHorizonView check only VMware.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
    public class TestHorizonViewConfiguration
    {
        public bool IsVMwareVersionOfHorizonRequired { get; set; }
    }
}
