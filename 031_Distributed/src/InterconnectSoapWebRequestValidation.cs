/*
 * Runs a connectivity health check for one named instance and reports it as a ValidationResult in
 * the "Health" category. Validate first builds the health message, then runs
 * ConnectivityServiceHealthCheckSecureFallback. It maps a thrown exception or an unsuccessful
 * result to Error and a successful result to Valid, and every result ends with that message.
 */
using System;
using System.Linq;

using Epic.Release.Validation;
using Epic.Release.Administration.Web;

namespace Epic.EnterpriseServices.Distributed
{
    internal class InterconnectSoapWebRequestValidation :
        ValidationBase
    {
        private readonly string _instanceName;

        ///<inheritdoc />
        public override string CategoryName => "Health";

        ///<inheritdoc />
        public override string ItemName => _instanceName;

        /// <summary>
        /// The instance name is stored as given and is used as ItemName, for the health message and
        /// for the health check.
        /// </summary>
        public InterconnectSoapWebRequestValidation(string instanceName)
        {
            _instanceName = instanceName;
        }

        ///<inheritdoc />
        public override ValidationResult Validate()
        {
            // Failures are expected to come back as exceptions caught below or as an unsuccessful
            // result, not to escape Validate.
            const bool throwExceptionOnFailure = false;

            // It is built before the check so pass and fail results all end with the same health
            // message.
            var healthMessage = HealthHelper.GetUserUrlMessage(_instanceName);

            epicsystemscom.Interconnect._2014.Services.Connectivity.CacheCommTestResult testResult;
            try
            {
                testResult = new ConnectivityServiceHealthCheckSecureFallback(_instanceName, throwExceptionOnFailure).Run();
            }
            catch(AggregateException aggregateException)
            {
                // Every inner message is quoted and comma-joined, e.g. "a", "b", so no exception
                // in the aggregate is hidden.
                var exceptionMessages = aggregateException.InnerExceptions.Select(e => $@"""{e.Message}""");
                var concatenatedMessages = string.Join(", ", exceptionMessages);
                return new ValidationResult(ValidationStatus.Error,
                    $"Health check failed with exceptions: {concatenatedMessages}. {healthMessage}");
            }
            catch(Exception exception)
            {
                // Any exception other than an aggregate one gives an Error result that quotes its
                // message.
                return new ValidationResult(ValidationStatus.Error,
                    $@"Health check failed with exception: ""{exception.Message}"". {healthMessage}");
            }

            if(!testResult.Success)
            {
                // The message clause is dropped when testResult.Message is null or empty, giving
                // "Health check failed. " followed by the health message.
                return new ValidationResult(ValidationStatus.Error,
                    $"Health check failed{(string.IsNullOrEmpty(testResult.Message) ? "" : $" with message: {testResult.Message}")}. {healthMessage}");
            }

            return new ValidationResult(ValidationStatus.Valid,
                $"Health check succeeded. {healthMessage}");
        }
    }
}
