/*
 * Holds the hostname, port and fixed key for reaching an operational database environment, and
 * validates each value as it is set. The public and internal constructors and the implicit
 * conversion from a PowerShell object all go through BaseConstruction, so every value passes the
 * property setters' checks. Equality compares the hostname case-insensitively but the key
 * case-sensitively, and the hash code uses the same comparers so equal instances hash alike.
 */
using DorroRio.Communication.Configuration;
using System;
using System.Management.Automation;
using Epic.Release.Data;
using Epic.Release.Remoting;

namespace Epic.Release.Communication.OperationalDatabase
{
    [Serializable]
    public class OdbEnvironmentConfiguration
    {
        private string _hostname;
        private int _port;
        private string _fixedKey;

        /// <summary>
        /// Skips the setters, so the fields stay null and zero until each property is assigned.
        /// </summary>
        public OdbEnvironmentConfiguration()
        {
        }

        public OdbEnvironmentConfiguration(string hostname, int port, string fixedKey)
        {
            BaseConstruction(hostname, port, fixedKey);
        }

        internal OdbEnvironmentConfiguration(EnvironmentConfig envConfig)
        {
            if (envConfig == null)
            {
                throw new ArgumentNullException("envConfig");
            }

            BaseConstruction(envConfig.HostName, envConfig.Port, envConfig.FixedKey);
        }

        /// <summary>
        /// Assigns through the properties rather than the fields so the setter checks apply.
        /// Hostname is checked first, so an empty hostname is reported even when the port is also
        /// out of range.
        /// </summary>
        private void BaseConstruction(string hostname, int port, string fixedKey)
        {
            Hostname = hostname;
            Port = port;
            FixedKey = fixedKey;
        }

        public string Hostname
        {
            get
            {
                return _hostname;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("Hostname cannot be set to an empty value");
                }

                _hostname = value;
            }
        }

        public int Port
        {
            get
            {
                return _port;
            }

            set
            {
                // The range is inclusive: 0 and 65535 are accepted, while -1 and 65536 throw.
                if (value < 0 || value > 65535)
                {
                    throw new ArgumentOutOfRangeException("Port must be between 0 and 65535");
                }

                _port = value;
            }
        }

        public string FixedKey
        {
            get
            {
                return _fixedKey;
            }

            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("FixedKey cannot be set to an empty value");
                }

                _fixedKey = value;
            }
        }

        public static bool operator !=(OdbEnvironmentConfiguration x, object y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Takes object on the right so a configuration can be compared with null or with any other
        /// type. When the helper returns true, its out value is the answer; otherwise the
        /// comparison falls through to Equals.
        /// </summary>
        public static bool operator ==(OdbEnvironmentConfiguration x, object y)
        {
            bool areRefEqual;
            if (EqualityHelper.AreReferenceEqualOrNull<object>(x, y, out areRefEqual))
            {
                return areRefEqual;
            }

            return x.Equals(y);
        }

        /// <summary>
        /// For example, "DB01" and "db01" with the same port and key are equal, but keys "abc" and
        /// "ABC" are not.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as OdbEnvironmentConfiguration;
            return other != null &&
                   (String.Equals(this.Hostname, other.Hostname, StringComparison.OrdinalIgnoreCase)
                   && this.Port == other.Port
                   && String.Equals(this.FixedKey, other.FixedKey, StringComparison.Ordinal));
        }

        /// <summary>
        /// Uses the same comparers as Equals, so hostnames that differ only in case give the same
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Hostname),
                                                    this.Port.GetHashCode(),
                                                    EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, this.FixedKey));
        }

        /// <summary>
        /// Returns null for a null object. Otherwise it reads three properties by name. A port
        /// lookup that yields -1 makes the Port setter throw, as does a null or empty hostname or
        /// key.
        /// </summary>
        public static implicit operator OdbEnvironmentConfiguration(PSObject configuration)
        {
            if (configuration == null)
            {
                return null;
            }

            string hostname = configuration.GetPropertyOrDefault<string>("Hostname");
            int port = configuration.GetPropertyOrDefault<int>("Port", -1);
            string fixedKey = configuration.GetPropertyOrDefault<string>("FixedKey");

            return new OdbEnvironmentConfiguration(hostname, port, fixedKey);
        }
    }
}
