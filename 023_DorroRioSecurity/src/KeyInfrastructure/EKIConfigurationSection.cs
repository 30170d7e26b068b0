using System.Configuration;

namespace DorroRio.Security.KeyInfrastructure
{
    /// <summary>
    /// Represents a section within the machine configuration file
    /// </summary>
    internal class EKIConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// EKI environments
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true)]
        internal EKIConfigurationElementCollection Environments
        {
            get
            {
                // The empty name with IsDefaultCollection places environment elements directly
                // inside the section element, with no wrapping element.
                return (EKIConfigurationElementCollection)this[""];
            }
            set
            {
                this[""] = value;
            }
        }
    }
}
