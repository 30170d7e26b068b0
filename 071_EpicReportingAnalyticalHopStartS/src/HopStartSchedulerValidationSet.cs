/*
 * Turns the scheduler settings into one Windows service status check per listed service name. Each
 * service is expected to be Running when the settings mark the scheduler active, and Stopped
 * otherwise. GetValidations yields the checks lazily, so the shared settings object is read only
 * as the caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using Epic.Release.Validation;
using Epic.Release.Validation.Service;
using WindowsServiceValidation = Epic.Release.Validation.Service.WindowsServiceValidation;

namespace Epic.Reporting.Analytical.HopStartScheduler.Distributed
{
    public class HopStartSchedulerValidationSet : ValidationSetBase
    {
        private readonly HopStartSchedulerValidationSettings _settings;

        public HopStartSchedulerValidationSet(HopStartSchedulerValidationSettings settings)
        {
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        protected override IEnumerable<IValidation> GetValidations()
        {
            foreach (var serviceName in _settings.ServiceNames)
                yield return GetServiceValidation(serviceName);
        }

        private IValidation GetServiceValidation(string serviceName)
        {
            var configuration = new WindowsServiceValidationConfiguration(serviceName)
            {
                ExpectedStatus = _settings.IsActive ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped
            };
            return new WindowsServiceValidation(configuration);
        }
    }
}
