/*
 * Describes one print queue to deploy. Its equality compares path, driver, host address,
 * descriptive fields and tray without regard to letter case, so the HashSets in
 * SetECSMPrintersCommand merge duplicate descriptions.
 */
using Epic.Release.Data;
using System;
using static System.StringComparer;

namespace DorroRio.Printing.Deployment
{
    [Serializable]
    public class Printer
    {
        /// <summary>
        /// These three start as empty strings rather than null.
        /// </summary>
        public Printer()
        {
            Location = Comments = RoutingDescriptor = string.Empty;
        }

        public string Id { get; set; }
        public string PrinterPath { get; set; }

        public string PrinterDriverName { get; set; }

        public string HostAddress
        {
            get { return !string.IsNullOrWhiteSpace(HostName) ? HostName : IPAddress; }
        }

        public string HostName { get; set; }
        public string IPAddress { get; set; }
        public string PortName { get; set; }
        public int PortNumber { get; set; }
        public string Location { get; set; }
        public string PrinterType { get; set; }
        public string RoutingDescriptor { get; set; }
        public string Comments { get; set; }
        public PrintQueueTray? DefaultTray { get; set; }

        /// <summary>
        /// Id, PortName, PortNumber and PrinterType play no part, and HostName and IPAddress count
        /// only through HostAddress, so host name "srv" equals IP "srv". Two null trays compare
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var printer = obj as Printer;

            return printer != null &&
                   EqualityHelper.AreStringsEqual(OrdinalIgnoreCase, PrinterPath, printer.PrinterPath) &&
                   EqualityHelper.AreStringsEqual(OrdinalIgnoreCase, PrinterDriverName, printer.PrinterDriverName) &&
                   EqualityHelper.AreStringsEqual(OrdinalIgnoreCase, HostAddress, printer.HostAddress) &&
                   EqualityHelper.AreStringsEqual(OrdinalIgnoreCase, Location, printer.Location, true) &&
                   EqualityHelper.AreStringsEqual(OrdinalIgnoreCase, RoutingDescriptor, printer.RoutingDescriptor, true) &&
                   EqualityHelper.AreStringsEqual(OrdinalIgnoreCase, Comments, printer.Comments, true) &&
                   DefaultTray.Equals(printer.DefaultTray);
        }

        /// <summary>
        /// Hashes a subset of the fields that Equals compares, using the same case-insensitive
        /// comparer; a null or empty Location or Comments contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(OrdinalIgnoreCase, PrinterPath),
                                                    EqualityHelper.SafeGetHashCode(OrdinalIgnoreCase, PrinterDriverName),
                                                    EqualityHelper.SafeGetHashCode(OrdinalIgnoreCase, HostAddress),
                                                    string.IsNullOrEmpty(Location) ? 0 : EqualityHelper.SafeGetHashCode(OrdinalIgnoreCase, Location),
                                                    string.IsNullOrEmpty(Comments) ? 0 : EqualityHelper.SafeGetHashCode(OrdinalIgnoreCase, Comments),
                                                    DefaultTray == null ? 0 : DefaultTray.GetHashCode());
        }

        /// <summary>
        /// Returns PrinterPath alone, so lists and messages show the queue path.
        /// </summary>
        public override string ToString()
        {
            return PrinterPath;
        }
    }
}
