using Epic.Release.Versioning;
using Microsoft.Web.Administration;
using System.Management.Automation;
using System.Security;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Used to define the operations required during an <see cref="IisApplicationInstaller" />
    /// when using a PSCredential as opposed to raw username/password
    /// </summary>
    public interface IIisApplicationInstallerSettingsWithPSCredential : IIisApplicationInstallerGeneralSettings
    {
        /// <summary>
        /// Gets and sets the PSCredential
        /// </summary>
        PSCredential ApplicationPoolCredential { get; set; }
    }
}
