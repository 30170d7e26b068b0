/*
 * Observable handler for one print config file: it gives the file name, says which config types it
 * supports and processes XML under an install path.
 */
using System.Xml;
using Epic.Release.Diagnostics;

namespace DorroRio.Printing.Deployment.PrintConfigFile
{
    public interface IPrintConfigFile : IAutomationObservable
    {
        string ConfigFileName { get; }

        void Process(string installPath, XmlDocument configToSave);

        bool IsSupported(string configType);
    }
}
