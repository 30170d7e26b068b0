namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    using System;
    using System.Collections.Generic;
    using Epic.EnterpriseMonitoring.ApplicationData;

    /// <summary>
    /// An exception thrown to indicate the data provider sent an unregistered resource
    /// </summary>
    public class UndefinedResourceException : ApplicationException
    {
        /// <summary>
        /// The exception message
        /// </summary>
        private const string ExceptionMessage = "Undefined resource";

        /// <summary>
        /// Constructs an UndefinedResourceException
        /// </summary>
        public UndefinedResourceException() : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructs an UndefinedResourceException with an inner exception
        /// </summary>
        /// <param name="innerException">The cause of this exception</param>
        public UndefinedResourceException(Exception innerException) : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructs an UndefinedResourceException with host information
        /// </summary>
        /// <param name="host">Host to be stored in the Dictionary</param>
        /// <param name="instance">Instance to be stored in the Dictionary</param>
        /// <param name="environment">Environment to be stored in the Dictionary</param>
        public UndefinedResourceException(string host, string instance, string environment) : this(string.Empty, host, instance, environment, (Exception) null)
        {
        }

        /// <summary>
        /// Constructs an UndefinedResourceException with host information
        /// </summary>
        /// <param name="fullyQualifiedDomainName">FullyQualifiedDomainName to be stored in the Dictionary</param>
        /// <param name="host">Host to be stored in the Dictionary</param>
        /// <param name="instance">Instance to be stored in the Dictionary</param>
        /// <param name="environment">Environment to be stored in the Dictionary</param>
        public UndefinedResourceException(string fullyQualifiedDomainName, string host, string instance, string environment) : this(fullyQualifiedDomainName, host, instance, environment, (Exception) null)
        {
        }

        /// <summary>
        /// Constructs an UndefinedResourceException with host information and an inner exception
        /// </summary>
        /// <param name="fullyQualifiedDomainName">FullyQualifiedDomainName to be stored in the Dictionary</param>
        /// <param name="host">Host to be stored in the Dictionary</param>
        /// <param name="instance">Instance to be stored in the Dictionary</param>
        /// <param name="environment">Environment to be stored in the Dictionary</param>
        /// <param name="innerException">The cause of this exception</param>
        public UndefinedResourceException(string fullyQualifiedDomainName, string host, string instance, string environment, Exception innerException)
            : base(ExceptionMessage, innerException)
        {
            // These key names are fixed strings. The three-argument constructor passes
            // string.Empty for FullyQualifiedDomainName, so that key is always present.
            Dictionary<string, object> keyData = new Dictionary<string, object>();
            keyData["FullyQualifiedDomainName"] = fullyQualifiedDomainName;
            keyData["Host"] = host;
            keyData["Instance"] = instance;
            keyData["Environment"] = environment;
            // The dictionary holds only the four identifying strings, each as passed in, including
            // null.
            this.SetKeyData(keyData);
        }

        /// <summary>
        /// Constructs an UndefinedResourceException with a resource id
        /// </summary>
        /// <param name="resourceID">The resource id to be stored in the Dictionary</param>
        public UndefinedResourceException(int resourceID) : this(resourceID, null)
        {
        }

        /// <summary>
        /// Constructs an UndefinedResourceException with a resource id and an inner exception
        /// </summary>
        /// <param name="resourceID">The resource id to be stored in the Dictionary</param>
        /// <param name="innerException">The cause of this exception</param>
        public UndefinedResourceException(int resourceID, Exception innerException) : base(ExceptionMessage, innerException)
        {
            // This form records only the resource id. None of the host, instance or environment
            // keys are present.
            Dictionary<string, object> keyData = new Dictionary<string, object>();
            keyData["Resource ID"] = resourceID;
            // The id is boxed as an int, not formatted as a string.
            this.SetKeyData(keyData);
        }
    }
}
