/*
 * Holds concrete persistence and credentials models and exposes them through
 * IPoolManagerSettingConfiguration's explicit members, which return the same objects. Because
 * those members read the virtual properties, an override in a derived class also changes what the
 * interface returns.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
	public abstract class SettingConfigurationModelBase : IPoolManagerSettingConfiguration
	{
		public virtual PersistenceModel Persistence { get; set; }

		public virtual CredentialsModel Credentials { get; set; }

		ICredentials IPoolManagerSettingConfiguration.Credentials => Credentials;

		IPersistence IPoolManagerSettingConfiguration.Persistence => Persistence;
	}
}
