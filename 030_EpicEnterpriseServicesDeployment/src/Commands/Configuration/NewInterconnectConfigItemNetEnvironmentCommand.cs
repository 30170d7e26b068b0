/*
 * Builds one Environment entry of the net configuration, always of the "epicTcp" connection type,
 * and writes it to the pipeline. String values come from the constructor defaults unless bound,
 * and each numeric timeout or pool limit is copied only when supplied. An empty FunctionalType
 * falls back to the environment name. The TCP block carries the host name, an optional port and
 * the fixed key as its authentication key. The object is only output; the Environment array of
 * New-InterconnectConfigItemNetDeploymentInfo takes entries of this type.
 */
using System.Xml.XPath;
using System.Security.Permissions;
using System;
using System.Management.Automation;
using Epic.Release;
using Epic.Release.Versioning;
using Environment = System.Environment;
using Epic.Release.Automation;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.EnterpriseServices.ManagedDeployment.Configuration;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet("New", CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(EpicNetConfiguration.Environment))]
    public class NewInterconnectConfigItemNetEnvironmentCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = "New";
        private const string CmdletNoun = "InterconnectConfigItemNetEnvironment";
        private const string Alias = "nicenv";

        public static string CommandName
        {
            get
            {
                return CmdletVerb + "-" + CmdletNoun;
            }
        }

        /// <summary>
        /// Unbound string parameters keep these empty values, because the validation attributes
        /// check only values that are actually passed.
        /// </summary>
        public NewInterconnectConfigItemNetEnvironmentCommand()
        {
            Name = "";
            FunctionalType = "";
            HostName = "";
            FixedKey = "";
        }

        [ValidateNotNullOrEmpty]
        [PSDefaultValue(Value = "")]
        [Parameter]
        public string Name { get; set; }

        [PSDefaultValue(Value = "")]
        [Parameter]
        public string FunctionalType { get; set; }

        /// <summary>
        /// The PSDefaultValue numbers here and below describe defaults in help only; when a
        /// nullable parameter is left out, its property on the Environment object is not touched
        /// and that object's own initial value stays.
        /// </summary>
        [PSDefaultValue(Value = 270)]
        [Parameter]
        public Nullable<int> ConnectionTimeout { get; set; }

        [PSDefaultValue(Value = 270)]
        [Parameter]
        public Nullable<int> DefaultCommandTimeout { get; set; }

        [PSDefaultValue(Value = 0)]
        [Parameter]
        public Nullable<int> KeepAliveFrequency { get; set; }

        [PSDefaultValue(Value = 300)]
        [Parameter]
        public Nullable<int> IdleLifetime { get; set; }

        [PSDefaultValue(Value = 2700)]
        [Parameter]
        public Nullable<int> MaximumLifetime { get; set; }

        [PSDefaultValue(Value = 20)]
        [Parameter]
        public Nullable<int> PooledMaximumIdleConnections { get; set; }

        [PSDefaultValue(Value = 20)]
        [Parameter]
        public Nullable<int> PooledMaximumOpenConnections { get; set; }

        [PSDefaultValue(Value = "")]
        [ValidateNotNullOrEmpty]
        [Parameter]
        public string HostName { get; set; }

        [PSDefaultValue(Value = "")]
        [ValidateNotNullOrEmpty]
        [Parameter]
        public string FixedKey { get; set; }

        /// <summary>
        /// Accepts only 0 to 65535, the TCP port range, and rejects an explicit null; when Port is
        /// not bound it stays null and no port is set.
        /// </summary>
        [ValidateRange(0, 65535)]
        [ValidateNotNull]
        [Parameter]
        public Nullable<int> Port { get; set; }

        protected sealed override void ProcessRecord()
        {
            EpicNetConfiguration.Environment environment = new EpicNetConfiguration.Environment();

            environment.Name = Name;
            environment.FunctionalTypes = FunctionalType;

            // Example: Name "PRD" with no FunctionalType gives FunctionalTypes "PRD"; a
            // FunctionalType that is passed is kept unchanged.
            if (String.IsNullOrEmpty(environment.FunctionalTypes))
            {
                environment.FunctionalTypes = environment.Name;
            }
            // Fixed for every environment built here, which is why only the EpicTcp part of
            // ConnectionTypes is filled below.
            environment.UseConnectionType = "epicTcp";

            if (ConnectionTimeout.HasValue)
            { environment.ConnectionTimeout = this.ConnectionTimeout.Value; }

            if (this.DefaultCommandTimeout.HasValue)
            { environment.DefaultCommandTimeout = this.DefaultCommandTimeout.Value; }

            if (KeepAliveFrequency.HasValue)
            { environment.KeepAliveFrequency = this.KeepAliveFrequency.Value; }

            if (IdleLifetime.HasValue)
            { environment.IdleLifetime = this.IdleLifetime.Value; }

            if (MaximumLifetime.HasValue)
            { environment.MaximumLifetime = this.MaximumLifetime.Value; }

            if (PooledMaximumIdleConnections.HasValue)
            { environment.PooledMaximumIdleConnections = this.PooledMaximumIdleConnections.Value; }

            if (PooledMaximumOpenConnections.HasValue)
            { environment.PooledMaximumOpenConnections = this.PooledMaximumOpenConnections.Value; }

            // New ConnectionTypes and EpicTcp objects are created on every call, so no two
            // environments share them.
            environment.ConnectionTypes = new EpicNetConfiguration.ConnectionTypes();
            environment.ConnectionTypes.EpicTcpConfiguration = new EpicNetConfiguration.EpicTcpConfiguration();

            environment.ConnectionTypes.EpicTcpConfiguration.HostName = HostName;

            if (Port.HasValue)
            {
                environment.ConnectionTypes.EpicTcpConfiguration.Port = Port.Value;
            }

            // The FixedKey parameter is stored under the name AuthenticationKey.
            environment.ConnectionTypes.EpicTcpConfiguration.AuthenticationKey = FixedKey;

            WriteObject(environment);
        }

        #region IModuleAssemblyInitializer Members

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        #endregion
    }
}
