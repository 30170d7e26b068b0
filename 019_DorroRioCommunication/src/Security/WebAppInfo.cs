/*
 * Loads an XML file and exposes the first Application element under Application.Information as an
 * ApplicationSpec. A file without that path throws ArgumentException.
 */
using System;
using System.Xml;

namespace DorroRio.Communication.Security
{
    internal class WebAppInfo
    {
        internal WebAppInfo(string configFile)
        {
            XmlDocument doc = new XmlDocument();
            // Errors from loading the file are passed on unchanged.
            doc.Load(configFile);
            XmlNode root = doc.SelectSingleNode("Application.Information/Application");
            if (root == null)
            {
                throw new ArgumentException("The specified file does not contain the expected XML configuration.");
            }
            this.Application = new ApplicationSpec(root);
        }

        internal ApplicationSpec Application { get; private set; }
    }
}
