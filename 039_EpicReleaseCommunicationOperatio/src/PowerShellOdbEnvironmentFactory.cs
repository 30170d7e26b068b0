using System;
using System.Management.Automation;
using Epic.Release.Remoting;

namespace Epic.Release.Communication.OperationalDatabase
{
    /// <summary>Makes an OdbEnvironment of what a PowerShell parameter was given: an OdbEnvironment, or any object with its properties.</summary>
    public class PowerShellOdbEnvironmentFactory : IPowerShellOdbEnvironmentFactory
    {
        private readonly IOdbEnvironmentFactory _factory;

        public PowerShellOdbEnvironmentFactory(IOdbEnvironmentFactory factory)
        {
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public OdbEnvironment Create(PSObject input)
        {
            if (input == null)
            {
                return null;
            }

            if (input.BaseObject is OdbEnvironment environment)
            {
                return environment;
            }

            return _factory.Create(new Input
            {
                Id = RehydrationHelper.GetPropertyOrDefault<string>(input, "Id"),
                Hostname = RehydrationHelper.GetPropertyOrDefault<string>(input, "Hostname"),
                Port = RehydrationHelper.GetPropertyOrDefault(input, "Port", -1),
                TimeZone = RehydrationHelper.GetPropertyOrDefault(input, "TimeZone", string.Empty),
                FixedKey = RehydrationHelper.GetPropertyOrDefault<string>(input, "FixedKey"),
                TlsPreference = RehydrationHelper.GetPropertyOrDefault(input, "TlsPreference", TlsPreferenceOptions.Required),
                TlsRequireCrl = RehydrationHelper.GetPropertyOrDefault(input, "TlsRequireCrl", false),
                EcfProxyEnabled = RehydrationHelper.GetPropertyOrDefault(input, "EcfProxyEnabled", false)
            });
        }

        private sealed class Input : IOdbEnvironmentInput
        {
            public string Id { get; set; }

            public string Hostname { get; set; }

            public int Port { get; set; }

            public string TimeZone { get; set; }

            public string FixedKey { get; set; }

            public TlsPreferenceOptions TlsPreference { get; set; }

            public bool TlsRequireCrl { get; set; }

            public bool EcfProxyEnabled { get; set; }
        }
    }
}
