using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;

using Epic.Release.Administration.Printing;

namespace DorroRio.Printing.Deployment.Commands
{
    /// <summary>
    /// Transforms PSObjects with specific named properties into printers
    /// </summary>
    public class PrinterTransformationAttribute : ArgumentTransformationAttribute
    {
        // Basic method called by the transformation system in PowerShell to transform the argument
        public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
        {
            // Any failure returns the input unchanged, so PowerShell's normal parameter binding
            // reports the type mismatch instead of this attribute.
            try
            {
                return AttemptTransform(inputData);
            }
            catch (Exception)
            {
                return inputData;
            }
        }
        // Tries to transform the input into a printer array
        // We need to check to see if this is an IEnumerable separately here, because it won't match against the 'Printer' union type if they are an enumerable.
        private object AttemptTransform(object input)
        {
            PSObject psObject = PSObject.AsPSObject(input);
            // A string is also IEnumerable, so it takes this path. Its characters fail the
            // PSObject cast, and the input is returned unchanged.
            if (psObject.BaseObject is IEnumerable baseEnumerable)
            {
                return TransformArray(baseEnumerable);
            }
            else
            {
                return TransformSingle(psObject);
            }
        }
        // Transforms an inputted array of PowerShell serialized printers into a real printer array
        private Printer[] TransformArray(IEnumerable psBaseObject)
        {
            List<Printer> toReturn = new List<Printer>();
            foreach (object genericItem in psBaseObject)
            {
                // Cast it into a PSObject, which is how these arguments are serialized
                PSObject psItem = (PSObject)genericItem;
                toReturn.Add(TransformSingle(psItem));
            }
            return toReturn.ToArray();
        }
        // Transform a single PSObject with the correct properties into a printer.
        private Printer TransformSingle(PSObject psItem)
        {
            // Cast the serialized item into a printer
            string printerPath = ((string)psItem.Properties["PrinterPath"].Value);
            string printerDriverName = (string)psItem.Properties["PrinterDriverName"].Value;
            string ipAddress = (string)psItem.Properties["IPAddress"].Value;
            string hostName = (string)psItem.Properties["HostName"].Value;
            string portName = (string)psItem.Properties["PortName"].Value;
            // Unboxing requires an int exactly, so a long or string PortNumber throws and the
            // input is returned unchanged.
            int portNumber = (int)psItem.Properties["PortNumber"].Value;
            string location = (string)psItem.Properties["Location"].Value;
            string routingDescriptor = (string)psItem.Properties["RoutingDescriptor"].Value;
            string comments = (string)psItem.Properties["Comments"].Value;
            string printerType = (string)psItem.Properties["PrinterType"].Value;
            string defaultTray = (string)psItem.Properties["DefaultTray"].Value;
            Printer toReturn = new Printer
            {
                PrinterPath = printerPath,
                PrinterDriverName = printerDriverName,
                HostName = hostName,
                IPAddress = ipAddress,
                PortName = portName,
                PortNumber = portNumber,
                Location = location,
                RoutingDescriptor = routingDescriptor,
                Comments = comments,
                PrinterType = printerType
            };

            // If the tray is empty or not parsable, give it a null.
            if (!string.IsNullOrEmpty(defaultTray) && Enum.TryParse(defaultTray, out PrintQueueTray printQueueTray))
            {
                toReturn.DefaultTray = printQueueTray;
            }
            else
            {
                toReturn.DefaultTray = null;
            }
            return toReturn;
        }
    }
}
