/*
 * Serializable settings that name the services, website and web apps to validate, plus the service
 * status and application pool state each check expects.
 */
using System;
using System.ServiceProcess;
using Microsoft.Web.Administration;

namespace Epic.Reporting.Analytical.Console.Distributed
{
    [Serializable]
    public class ClarityConsoleValidationSettings
    {
        public string DatalinkServiceName { get; set; }

        public string ConsoleServiceName { get; set; }

        public string WebsiteName { get; set; }

        public string WebAppName { get; set; }

        /// <summary>
        /// Optional; null or empty skips the version comparison and the second application check.
        /// </summary>
        public string VersionIndependentWebAppName { get; set; }

        public ServiceControllerStatus ExpectedServiceStatus { get; set; }

        public ObjectState ExpectedAppPoolStatus { get; set; }
    }
}
