/*
 * Root element configuration with one diagnostics child, created up front so a file lacking it
 * still gives default settings.
 */
namespace DorroRio.Printing.Deployment.Configuration.Diagnostics
{
    using System.Xml.Serialization;

    [System.Serializable]
    [XmlRoot("configuration")]
    public class DiagnosticsConfig
    {
        public DiagnosticsConfig()
        {
            this.Diagnostics = new DiagnosticsSettings();
        }

        [XmlElement("epic.enterpriseservices.diagnostics")]
        public DiagnosticsSettings Diagnostics { get; set; }
    }
}
