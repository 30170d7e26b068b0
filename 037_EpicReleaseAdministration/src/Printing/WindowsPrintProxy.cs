using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Printing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Epic.Release.Threading.Processes;
using Microsoft.Win32;

namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// The Windows print spooler: drivers (winspool), standard TCP/IP ports (WMI Win32_TCPIPPrinterPort), queues
    /// (System.Printing), the queue's spooler attributes (registry), its default tray (the queue's DEVMODE) and driver
    /// settings restored with printui.
    /// </summary>
    public class WindowsPrintProxy : IPrintProxy
    {
        private const int DmDefaultSourceOffset = 88;
        private const int DmFieldsOffset = 72;
        private const uint DmDefaultSource = 0x200;
        private const int PrinterAllAccess = 0xF000C;

        public IReadOnlyList<DriverInfo> GetDrivers(string server, string environment)
        {
            EnumPrinterDrivers(server, environment, 2, IntPtr.Zero, 0, out uint needed, out uint returned);
            IntPtr buffer = Marshal.AllocHGlobal((int)needed);
            try
            {
                if (!EnumPrinterDrivers(server, environment, 2, buffer, needed, out needed, out returned))
                {
                    throw new Win32Exception();
                }

                var drivers = new List<DriverInfo>();
                int size = Marshal.SizeOf(typeof(DRIVER_INFO_2));
                for (int i = 0; i < returned; i++)
                {
                    var info = (DRIVER_INFO_2)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(DRIVER_INFO_2));
                    drivers.Add(new DriverInfo
                    {
                        Version = info.cVersion,
                        Name = info.pName,
                        Environment = info.pEnvironment,
                        DriverPath = info.pDriverPath,
                        DataFile = info.pDataFile,
                        ConfigFile = info.pConfigFile,
                    });
                }

                return drivers;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        public IReadOnlyList<PortInfo> GetPorts()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_TCPIPPrinterPort"))
            {
                return searcher.Get().Cast<ManagementObject>().Select(port => new PortInfo
                {
                    PortName = port["Name"]?.ToString(),
                    Host = port["HostAddress"]?.ToString(),
                    IP = port["HostAddress"]?.ToString(),
                    Protocol = Convert.ToInt32(port["Protocol"]) == 2 ? "LPR" : "RAW",
                    TcpPort = Convert.ToInt32(port["PortNumber"]),
                    LprQueue = port["Queue"]?.ToString(),
                }).ToList();
            }
        }

        /// <summary>Adds a standard TCP/IP port named after its host (protocol 1 is RAW, 2 is LPR).</summary>
        public void AddPrinterPort(string hostAddress, uint protocol, int portNumber, string lprQueue, bool snmpEnabled, string snmpCommunity, uint snmpDevIndex)
        {
            using (var portClass = new ManagementClass("Win32_TCPIPPrinterPort"))
            using (ManagementObject port = portClass.CreateInstance())
            {
                port["Name"] = hostAddress;
                port["HostAddress"] = hostAddress;
                port["Protocol"] = protocol;
                port["PortNumber"] = portNumber;
                port["Queue"] = lprQueue;
                port["SNMPEnabled"] = snmpEnabled;
                port["SNMPCommunity"] = snmpCommunity;
                port["SNMPDevIndex"] = snmpDevIndex;
                port.Put(new PutOptions { Type = PutType.UpdateOrCreate });
            }
        }

        public IPrintServer CreatePrintServer() => new PrintServerAdapter(new PrintServer(PrintSystemDesiredAccess.AdministrateServer));

        /// <summary>Installs the queue on its port; an existing queue is kept (false) unless overwrite replaces it.</summary>
        public bool TryAddPrinter(Printer printer, IPrintServer ps, bool overwrite)
        {
            bool exists = ps.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local })
                .Any(queue => string.Equals(queue.Name, printer.PrinterPath, StringComparison.OrdinalIgnoreCase));
            if (exists)
            {
                if (!overwrite)
                {
                    return false;
                }

                PrintServer.DeletePrintQueue(printer.PrinterPath);
            }

            ps.InstallPrintQueue(printer.PrinterPath, printer.PrinterDriverName, new[] { printer.PortName ?? printer.HostAddress }, "WinPrint",
                PrintQueueAttributes.None, null, printer.Comments, printer.Location, null, 1, 1);
            return true;
        }

        /// <summary>Writes the queue's spooler Attributes value when it differs.</summary>
        public bool TrySetupPrinterSpooler(string printerName, string registryAttributeValue)
        {
            using (RegistryKey printerKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Print\Printers\" + printerName, true))
            {
                if (printerKey == null)
                {
                    return false;
                }

                if (printerKey.GetValue("Attributes")?.ToString() != registryAttributeValue)
                {
                    printerKey.SetValue("Attributes", registryAttributeValue, RegistryValueKind.DWord);
                }

                return true;
            }
        }

        /// <summary>Sets the default paper source (DEVMODE dmDefaultSource) of the queue to the printer's tray.</summary>
        public void SetDefaultTrayById(Printer printer)
        {
            short bin = GetBinId(printer.DefaultTray ?? PrintQueueTray.AutoSelect);
            var defaults = new PRINTER_DEFAULTS { DesiredAccess = PrinterAllAccess };
            if (!OpenPrinter(printer.PrinterPath, out IntPtr handle, ref defaults))
            {
                throw new Win32Exception();
            }

            try
            {
                GetPrinter(handle, 2, IntPtr.Zero, 0, out int needed);
                IntPtr info = Marshal.AllocHGlobal(needed);
                try
                {
                    if (!GetPrinter(handle, 2, info, needed, out needed))
                    {
                        throw new Win32Exception();
                    }

                    // PRINTER_INFO_2.pDevMode is its eighth pointer.
                    IntPtr devMode = Marshal.ReadIntPtr(info, 7 * IntPtr.Size);
                    Marshal.WriteInt16(devMode, DmDefaultSourceOffset, bin);
                    Marshal.WriteInt32(devMode, DmFieldsOffset, (int)((uint)Marshal.ReadInt32(devMode, DmFieldsOffset) | DmDefaultSource));
                    if (!SetPrinter(handle, 2, info, 0))
                    {
                        throw new Win32Exception();
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(info);
                }
            }
            finally
            {
                ClosePrinter(handle);
            }
        }

        /// <summary>Restores the driver settings saved in the file (printui /Sr) onto the queue; true when it exits 0.</summary>
        public async Task<bool> TryApplyPrinterDriverSettingsAsync(string printerName, string settingsFilePath, IProcessRunner processRunner)
        {
            string rundll = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "rundll32.exe");
            var input = new ProcessRunnerInput(rundll)
            {
                CommandArgs = $"printui.dll,PrintUIEntry /Sr /n \"{printerName}\" /a \"{settingsFilePath}\" d u g",
            };
            IProcessOutput output = await processRunner.RunAsync(input);
            return output.ExitCode == 0;
        }

        private static short GetBinId(PrintQueueTray tray)
        {
            switch (tray)
            {
                case PrintQueueTray.Tray1: return 1; // DMBIN_UPPER
                case PrintQueueTray.Tray2: return 2; // DMBIN_LOWER
                case PrintQueueTray.Tray3: return 3; // DMBIN_MIDDLE
                case PrintQueueTray.Tray4: return 11; // DMBIN_LARGECAPACITY
                case PrintQueueTray.ManualFeed: return 4; // DMBIN_MANUAL
                default: return 7; // DMBIN_AUTO
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DRIVER_INFO_2
        {
            public uint cVersion;
            public string pName;
            public string pEnvironment;
            public string pDriverPath;
            public string pDataFile;
            public string pConfigFile;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PRINTER_DEFAULTS
        {
            public IntPtr pDatatype;
            public IntPtr pDevMode;
            public int DesiredAccess;
        }

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool EnumPrinterDrivers(string pName, string pEnvironment, uint level, IntPtr pDriverInfo, uint cdBuf, out uint pcbNeeded, out uint pcReturned);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, ref PRINTER_DEFAULTS pDefault);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool GetPrinter(IntPtr hPrinter, int level, IntPtr pPrinter, int cbBuf, out int pcbNeeded);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetPrinter(IntPtr hPrinter, int level, IntPtr pPrinter, int command);
    }
}
