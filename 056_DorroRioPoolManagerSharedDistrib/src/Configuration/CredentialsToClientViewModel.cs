/*
 * Password returns null through any reference to this type, because the getter override returns
 * null unconditionally.
 */
namespace DorroRio.PoolManager.Shared.Distributed.Configuration
{
	public class CredentialsToClientViewModel : CredentialsFromClientViewModel
	{
		public bool IsPasswordDefined { get; set; }

		public override string Password => null;
	}
}
