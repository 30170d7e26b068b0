/*
 * Describes an authenticated GET to the printing endpoint's downloadDriverSettings action, with
 * the driver settings ID as the sole parameter; IDs below 1 are rejected when the request is
 * built.
 */
using System;

namespace Epic.Release.Distributed.WebRequests
{
    public class DownloadPrinterDriverSettingsFile : IWebRequest
    {
        private readonly int _driverSettingsId;

        public DownloadPrinterDriverSettingsFile(int driverSettingsId)
        {
            if(driverSettingsId < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(driverSettingsId), "Must be positive");
            }

            _driverSettingsId = driverSettingsId;
        }

        public string Endpoint => "api/distributed/v1/printing";

        public string ActionName => "downloadDriverSettings";

        public WebRequestType RequestType => WebRequestType.GET;

        public bool AuthenticationRequired => true;

        public string GetRequestParameterString()
        {
            // The ID is sent as plain decimal text, so 42 gives "42".
            return $"{_driverSettingsId}";
        }
    }
}
