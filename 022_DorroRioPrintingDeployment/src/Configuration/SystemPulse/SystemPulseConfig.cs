/*
 * Root of the SystemPulse XML file: a configuration element whose single SystemPulseSettings child
 * is created in the constructor, so a new instance already carries the default settings.
 */
using System.Xml;
using System.Xml.Serialization;


namespace DorroRio.Printing.Deployment.Configuration.SystemPulse {
    [XmlRoot("configuration")]
    public class SystemPulseConfig {

        #region Constructor

        public SystemPulseConfig() {
            settingsObject = new SystemPulseSettings();
        }
        #endregion

        #region Properties

        [XmlElement("SystemPulseSettings")]
        public SystemPulseSettings settingsObject {
            get;
            set;
        }
        #endregion
    }

}
