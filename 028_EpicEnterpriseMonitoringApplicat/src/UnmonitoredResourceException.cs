namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    using System;
    using System.Collections.Generic;
    using Epic.EnterpriseMonitoring.ApplicationData;

    /// <summary>
    /// An exception thrown to indicate that the data provider sent a resource that is disabled
    /// </summary>
    public class UnmonitoredResourceException : ApplicationException
    {
        /// <summary>
        /// The exception message
        /// </summary>
        private const string ExceptionMessage = "Unmonitored resource. Monitoring is disabled for this resource but data providers are still sending messages for it.";

        /// <summary>
        /// Constructs an UnmonitoredResourceException
        /// </summary>
        public UnmonitoredResourceException() : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructs an UnmonitoredResourceException with an inner exception
        /// </summary>
        /// <param name="innerException">The cause of this exception</param>
        public UnmonitoredResourceException(Exception innerException) : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructs an UnmonitoredResourceException with host information
        /// </summary>
        /// <param name="host">Host to be stored in the Dictionary</param>
        /// <param name="instance">Instance to be stored in the Dictionary</param>
        /// <param name="environment">Environment to be stored in the Dictionary</param>
        public UnmonitoredResourceException(string host, string instance, string environment) : this(string.Empty, host, instance, environment, (Exception) null)
        {
        }

        /// <summary>
        /// Constructs an UnmonitoredResourceException with host information
        /// </summary>
        /// <param name="fullyQualifiedDomainName">FullyQualifiedDomainName to be stored in the Dictionary</param>
        /// <param name="host">Host to be stored in the Dictionary</param>
        /// <param name="instance">Instance to be stored in the Dictionary</param>
        /// <param name="environment">Environment to be stored in the Dictionary</param>
        public UnmonitoredResourceException(string fullyQualifiedDomainName, string host, string instance, string environment) : this(fullyQualifiedDomainName, host, instance, environment, (Exception) null)
        {
        }

        /// <summary>
        /// Constructs an UnmonitoredResourceException with host information and an inner exception
        /// </summary>
        /// <param name="fullyQualifiedDomainName">FullyQualifiedDomainName to be stored in the Dictionary</param>
        /// <param name="host">Host to be stored in the Dictionary</param>
        /// <param name="instance">Instance to be stored in the Dictionary</param>
        /// <param name="environment">Environment to be stored in the Dictionary</param>
        /// <param name="innerException">The cause of this exception</param>
        public UnmonitoredResourceException(string fullyQualifiedDomainName, string host, string instance, string environment, Exception innerException)
            : base(ExceptionMessage, innerException)
        {
            // The key names match UndefinedResourceException's host form. The three-argument
            // constructor stores string.Empty as the FullyQualifiedDomainName.
            Dictionary<string, object> keyData = new Dictionary<string, object>();
            keyData["FullyQualifiedDomainName"] = fullyQualifiedDomainName;
            keyData["Host"] = host;
            keyData["Instance"] = instance;
            keyData["Environment"] = environment;
            // Values are stored as passed in, so a null host or instance stays null.
            this.SetKeyData(keyData);
        }
    }
}
