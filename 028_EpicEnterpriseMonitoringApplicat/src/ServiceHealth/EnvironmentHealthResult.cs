/*
 * Pairs one service's health result with the host, instance and environment it was computed for,
 * plus an optional message; ServiceHealthFiler groups filed entries by those three strings.
 */
using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    public class EnvironmentHealthResult : IEnvironmentHealthResult
    {
        public Int32 EnvTypeTagID { get; set; }
        public String HostName { get; set; }
        public String Instance { get; set; }
        public String Environment { get; set; }
        public IServiceHealthResult ServiceResult { get; set; }
        public String Message { get; set; }

        /// <summary>
        /// Sets only the location fields; ServiceResult and Message are assigned afterwards by the
        /// caller.
        /// </summary>
        internal EnvironmentHealthResult(Int32 envTypeTagID, String hostName, String instance, String environment)
        {
            EnvTypeTagID = envTypeTagID;
            HostName = hostName;
            Instance = instance;
            Environment = environment;
        }

        /// <summary>
        /// Compares the location fields and the message directly, and the ServiceResult through its
        /// own Equals.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            EnvironmentHealthResult other = obj as EnvironmentHealthResult;
            return other != null &&
                EnvTypeTagID == other.EnvTypeTagID &&
                HostName == other.HostName &&
                Instance == other.Instance &&
                Environment == other.Environment &&
                ServiceResult.Equals(other.ServiceResult) &&
                Message == other.Message;
        }

        public override Int32 GetHashCode()
        {
            return HashCode.Create(EnvTypeTagID, HostName, Instance, Environment, ServiceResult, Message);
        }
    }
}
