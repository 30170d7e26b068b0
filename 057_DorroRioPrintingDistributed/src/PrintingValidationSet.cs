using Epic.Release.Validation;
using Epic.Release.Validation.Service;
using System;
using System.Collections.Generic;

namespace DorroRio.Printing.Distributed
{
    /// <summary>
    /// Custom validations for Printing
    /// </summary>
    /// <seealso cref="T:Epic.Release.Validation.ValidationSetBase" />
    public class PrintingValidationSet : ValidationSetBase 
    {
        private readonly string _serviceName;

        /// <summary>
        /// Constructor for <see cref="PrintingValidationSet"/>
        /// </summary>
        /// <param name="settings"></param>
        public PrintingValidationSet(PrintingValidationSettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException(nameof(settings));
            }

            // A null service name is not rejected here; it is passed on to the service validation
            // unchanged.
            _serviceName = settings.ServiceName;
        }

        /// <inheritdoc />
        protected override IEnumerable<IValidation> GetValidations()
        {
            WindowsServiceValidationConfiguration serviceValidationConfiguration =
                new WindowsServiceValidationConfiguration(_serviceName);

            // This is the only validation in the set: it checks the named Windows service.
            yield return new WindowsServiceValidation(serviceValidationConfiguration);
        }
    }

    /// <summary>
    /// Settings required for the Printing Validation <see cref="PrintingValidationSet"/>
    /// </summary>
    /// <seealso cref="T:Epic.Release.Validation.ValidationSetBase" />
    [Serializable]
    public class PrintingValidationSettings  
    {
        /// <summary>
        /// Constructor for <see cref="PrintingValidationSettings"/>
        /// </summary>
        /// <param name="serviceName"></param>
        public PrintingValidationSettings(string serviceName)
        {
            ServiceName = serviceName;
        }

        /// <summary>
        /// Name of the Print Service
        /// </summary>
        public string ServiceName { get; }
    }
}
