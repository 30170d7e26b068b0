/*
 * Body for ReportAgentInstallSuccess, holding the NewAgentVersion value that is sent.
 */
using System;

namespace Epic.Release.Distributed.WebRequests
{
    public class ReportAgentInstallSuccessRequest
    {
        public Version NewAgentVersion { get; set; }
    }
}
