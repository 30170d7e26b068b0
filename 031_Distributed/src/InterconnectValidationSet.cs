/*
 * Produces the health validations for every configured Interconnect instance, one per instance.
 * Instances that can use the new endpoint get a JSON health check with a status-page link. The
 * others get a SOAP check or, on an MCM topology, an IIS application check. Because the method
 * uses yield, validations are built lazily as the caller enumerates them.
 */
using System.Collections.Generic;
using Epic.Release.Validation;
using Epic.Release.Validation.Web;
using System;
using Epic.Release.Administration.Web;

namespace Epic.EnterpriseServices.Distributed
{
    /// <summary>
    /// Represents a <see cref="ValidationSetBase"/> for validating Interconnect.
    /// </summary>
    public class InterconnectValidationSet : ValidationSetBase
    {
        /// <summary>
        /// Read on each enumeration of GetValidations, so changes to the instance sequence show up
        /// in later enumerations.
        /// </summary>
        private readonly InterconnectValidationSettings _config;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config"></param>
        public InterconnectValidationSet(InterconnectValidationSettings config)
        {
            _config = config;
        }

        ///<inheritdoc />
        protected override IEnumerable<IValidation> GetValidations()
        {
            // The check for each instance is chosen in order: CanUseNewEndpoint first, then the
            // topology flag.
            foreach (var instance in _config.Instances)
            {
                if (instance.CanUseNewEndpoint)
                {
                    var endpointAddressGenerator = new EndpointAddressGenerator(
                        @"localhost",
                        instance.Name,
                        true,
                        true);

                    var builder = endpointAddressGenerator.GenerateUrl();
                    var healthCheckAddress = builder.Uri;

                    // A new binding evaluator is created per instance; it later decides the scheme
                    // and port of the failure or success link.
                    var bindingEvaluator = new LocalWebRequestBindingEvaluator(
                        new WebBindingOperations());

                    // Website and instance name become the WebsiteName and ItemName that the JSON
                    // validation uses to build the status-page link. The initial timeout is the
                    // shared two-minute value.
                    var configuration =
                        new WebRequestValidationConfiguration(healthCheckAddress, _config.Website, instance.Name)
                        {
                            InitialTimeout =
                                TimeSpan.FromMilliseconds(HealthHelper.HealthCheckTimeoutInMs),
                            FallbackToHttp = true,
                            IgnoreCertificateValidationErrors = true
                        };

                    yield return new InterconnectJsonWebRequestValidation(
                        configuration,
                        bindingEvaluator);
                }
                else if (!_config.IsMCM)
                {
                    yield return new InterconnectSoapWebRequestValidation(instance.Name);
                }
                else
                {
                    // On MCM, the check targets the IIS application for this instance under the
                    // configured website.
                    var applicationDefinition = new IisApplicationDefinition(_config.Website, instance.Name);

                    var configuration = new IisApplicationValidationConfiguration(applicationDefinition);

                    yield return new IisApplicationValidation(configuration);
                }
            }
        }
    }
}
