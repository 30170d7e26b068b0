/*
 * Bit flags for system components. Each member is a distinct power of two, so AsyncDataFiler |
 * TaskScheduler is 5.
 */
using System;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    [Flags]
    public enum SPComponents
    {
        AsyncDataFiler = 1,
        WebandDatabase = 2,
        TaskScheduler = 4,
        WindowsDataProvider = 8,
        RedAlert = 16,
        Trove = 32,
        FCA = 64,
        EDI = 128,
        Other = 256,
        MonitoredHost = 512
    }
}
