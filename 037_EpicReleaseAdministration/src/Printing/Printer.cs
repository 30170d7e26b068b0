using System;
using Epic.Release.Data;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// Printer information for deployment or rollback.
    /// </summary>
    [Serializable]
    public class Printer
    {
        /// <summary>
        /// Printer ID in database.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Path of the printer.
        /// </summary>
        public string PrinterPath { get; set; }

        /// <summary>
        /// Name of the driver to install.
        /// </summary>
        public string PrinterDriverName { get; set; }

        /// <summary>
        /// Printer host address, which takes the host name from DB if it exists, otherwise returns the IP address.
        /// </summary>
        public string HostAddress
        {
            get
            {
                // A host name that is whitespace only counts as absent, so the IP address is used
                // instead. The result is null when both are missing.
                if (!string.IsNullOrWhiteSpace(HostName))
                {
                    return HostName;
                }

                return IPAddress;
            }
        }

        /// <summary>
        /// Host name of the printer.
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// IP address of the printer.
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// Port name on the machine to use.
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// Port number on the machine.
        /// </summary>
        public int PortNumber { get; set; }

        /// <summary>
        /// The description of the printer, and will appear in the comments column of the printer properties dialog in Windows Explorer.
        /// This is the Microsoft Windows Printer field labeled "Comments".
        /// </summary>
        public string Comments { get; set; } = string.Empty;

        /// <summary>
        /// The physical location of the printer, and will appear in the Location column in the printer properties dialog in Windows Explorer.
        /// This is the Microsoft Windows Printer field labeled "Location".
        /// </summary>
        public string Location { get; set; } = string.Empty;

        /// <summary>
        /// The textual representation of the printer type, and will appear in the "Model / Type" column in the printer properties dialog in Hyperspace.
        /// This is the Microsoft Windows Printer field labeled "Model / Type".
        /// </summary>
        public string PrinterType { get; set; }

        /// <summary>
        /// The value of the DefaultPrinterTray column in the Qpools table in the Orders database.
        /// This allows IPP printers to specify the
        /// default tray used when printing patient orders.
        /// </summary>
        public PrintQueueTray? DefaultTray { get; set; }

        /// <summary>
        /// The value of the RoutingDescriptor column in the Qpools table in the Orders database.
        /// This corresponds to the UIC that the printer will be assigned when printed to a device
        /// configured as a document station. Ignored for devices without the QueueRouting flag.
        /// </summary>
        public string RoutingDescriptor { get; set; } = string.Empty;

        /// <summary>
        /// Overrides the standard Equals comparing all settings.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality ignores Id, PortName, PortNumber, PrinterType and, when a host name is set,
            // IPAddress. Collections of printers treat records differing only in those as the same
            // printer. Path, driver and host treat null and empty as different. Location, routing
            // descriptor and comments treat them as equal.
            Printer printerToCompare = obj as Printer;
            return printerToCompare != null
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, PrinterPath, printerToCompare.PrinterPath, nullEqualsEmpty: false)
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, PrinterDriverName, printerToCompare.PrinterDriverName, nullEqualsEmpty: false)
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, HostAddress, printerToCompare.HostAddress, nullEqualsEmpty: false)
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Location, printerToCompare.Location, nullEqualsEmpty: true)
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, RoutingDescriptor, printerToCompare.RoutingDescriptor, nullEqualsEmpty: true)
                && EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Comments, printerToCompare.Comments, nullEqualsEmpty: true)
                && DefaultTray.Equals(printerToCompare.DefaultTray);
        }

        /// <summary>
        /// Overrides the standard GetHashCode comparing all settings.
        /// </summary>
        /// <returns>The hash code value.</returns>
        public override int GetHashCode()
        {
            // The hash uses a subset of the fields that Equals compares, so equal printers always
            // hash alike. Location and Comments hash to 0 for both null and empty, matching the
            // null-equals-empty rule in Equals.
            return EqualityHelper.CompositeHashCode(
                 EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, PrinterPath),
                 EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, PrinterDriverName),
                 EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, HostAddress),
                 string.IsNullOrEmpty(Location) ? 0 : EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Location),
                 string.IsNullOrEmpty(Comments) ? 0 : EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Comments),
                 DefaultTray.HasValue ? DefaultTray.GetHashCode() : 0);
        }

        /// <summary>
        /// To String.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Validation messages that join printers rely on this returning the path.
            return PrinterPath;
        }
    }
}
