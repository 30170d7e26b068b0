namespace DorroRio.PoolManager.Distributed.Configuration
{
    using System.ComponentModel;

    /// <summary>
    /// The supported double hop options.
    /// </summary>
    public enum DoubleHopOptions
    {
        /// <summary>
        /// No double hop is applicable.
        /// </summary>
        [Description("None")]
        None,

        /// <summary>
        /// VMWare Virtual Desktop using the RDP protocol.
        /// </summary>
        [Description("VMWare Virtual Desktop")]
        VmWareView,

        /// <summary>
        /// Citrix XenDesktop Virtual Desktop.
        /// </summary>
        [Description("Citrix Virtual Desktop")]
        XenDesktop,

        /// <summary>
        /// Citrix XenApp published desktop.
        /// </summary>
        [Description("Citrix Published Server Desktop")]
        XenAppPublishedDesktop,

        /// <summary>
        /// A custom double hop setup.
        /// </summary>
        [Description("Custom")]
        Custom,

        /// <summary>
        /// Do secure hyperspace shutdown on windows lock (control-alt-delete).
        /// </summary>
        [Description("Secure Hyperspace on Windows Lock")]
        SecureHyperspaceOnLock
    }

    /// <summary>
    /// An interface to define the double hop management settings.
    /// </summary>
    public interface IDoubleHopManagement
    {
        /// <summary>
        /// Gets the double hop options.
        /// </summary>
        DoubleHopOptions Options { get; }

        /// <summary>
        /// Gets the double hop value to be stored with the registry.
        /// </summary>
        string RegistrySetting { get; }
    }
}
