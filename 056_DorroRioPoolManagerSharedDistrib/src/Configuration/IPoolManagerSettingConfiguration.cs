/*
 * Groups the credential and persistence settings under one read-only root.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
    public interface IPoolManagerSettingConfiguration
    {        
        ICredentials Credentials { get; }
        IPersistence Persistence { get; }
    }
}
