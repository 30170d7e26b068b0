/*
 * A flag subset of the components, with display Descriptions. Each shared member keeps the same
 * bit it has in SPComponents, such as Other = 256, so values line up across both enums.
 */
using System;
using System.ComponentModel;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    [Flags]
    public enum SPLocalComponents
    {
        [Description("MSMQ Data Filer Service")]
        AsyncDataFiler = 1,
        [Description("Website/Database")]
        WebandDatabase = 2,
        [Description("Task Scheduler Service")]
        TaskScheduler = 4,
        [Description("Windows Data Provider Service")]
        WindowsDataProvider = 8,
        [Description("Other")]
        Other = 256
    }
}
