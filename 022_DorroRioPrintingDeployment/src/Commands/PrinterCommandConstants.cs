/*
 * String constants for querying printers through WMI: the PowerShell Get-WmiObject cmdlet name,
 * the Win32_Printer class name and the names of properties read from its instances.
 */
namespace DorroRio.Printing.Deployment.Commands
{
    public static class PrinterCommandConstants
    {
        public const string GetWmiObject = "Get-WmiObject";
        public const string PrinterWmiClassName = "Win32_Printer";

        /// <summary>
        /// Property names of Win32_Printer instances, kept as strings for looking them up by name.
        /// </summary>
        public static class Win32PrinterProperties
        {
            public const string DeviceID = "DeviceID";
            public const string Drivername = "Drivername";
            public const string PortName = "PortName";
            public const string Location = "Location";
            public const string Comment = "Comment";
            public const string Shared = "Shared";
            public const string Published = "Published";
            public const string RawOnly = "RawOnly";
            public const string EnableBIDI = "EnableBIDI";
        }
    }
}
