/*
 * Reads an XML configuration file and exposes its Application.Information/Application element as
 * an ApplicationSpec.
 */
using System.Xml;
using System;

namespace DorroRio.Communication.Security
{
#pragma warning disable CA1812 // Avoid uninstantiated internal classes
    class WebAppInfo
    {
        internal WebAppInfo(string configFile)
        {
            XmlDocument xmlSettings = new XmlDocument();
            xmlSettings.Load(configFile);
            XmlNode balancer;

            balancer = xmlSettings.SelectSingleNode("Application.Information/Application");
            // A file that loads but lacks that element throws ArgumentException instead of leaving
            // Application null; XmlDocument.Load throws for an unreadable or malformed file.
            if(balancer == null)
            {
                throw new ArgumentException("The specified file does not contain the expected XML configuration.");
            }
            else
            {
                Application = new ApplicationSpec(balancer);
            }
        }

        internal ApplicationSpec Application { get; private set; }
    }
#pragma warning restore CA1812 // Avoid uninstantiated internal classes
}
