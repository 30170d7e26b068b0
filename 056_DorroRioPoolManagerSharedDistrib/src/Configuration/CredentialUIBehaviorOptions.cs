/*
 * Default is 0, so an unassigned field of this type holds it.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
    public enum CredentialUIBehaviorOptions
    {
        Default = 0,
        ShowAndRequire = 1,
        ShowAndDoNotRequire = 2
    }
}
