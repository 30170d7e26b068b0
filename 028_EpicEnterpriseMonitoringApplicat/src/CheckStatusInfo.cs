/*
 * Holds what a status lookup decides about a check: whether it may run now, plus its last run time
 * and result.
 */
using System;

using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class CheckStatusInfo
    {
        public bool CanRun { get; set; }
        public DateTime PreviousRunTime { get; set; }
        public ResultFromCheck PreviousResult { get; set; }
    }
}
