using System.Linq;
using System.Security;
using Epic.Release.Versioning;
using Epic.Release.Security;
using Microsoft.Win32;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Used to define the operations required during an <see cref="IisApplicationInstaller" />
    /// settings load from file.
    /// </summary>
    public interface IIisApplicationInstallerSettings : IIisApplicationInstallerGeneralSettings
    {
        /// <summary>
        /// Gets the username component of the credential. Examples: MyDomain\MyUser or MyServer\MyUser
        /// NOTE: This kind of credential should NOT be used on a cluster.
        /// </summary>
        string ApplicationPoolUsername { get;}

        /// <summary>
        /// Gets the password component of the credential.
        /// NOTE: This kind of credential should NOT be used on a cluster.
        /// </summary>
        SecureString ApplicationPoolUserPassword { get; }
    }
}
