/*
 * Holds the elements nested under SystemPulseSettings: the failed-job count, the error-log age,
 * and the service-host check with its URL and two ports. Each constructor fills in defaults (Count
 * 20, Age 1, relay port 40000, EPS port 30000), and SystemPulseSettings creates all three
 * children, so an element or attribute missing from a loaded file keeps these values.
 */
using System.Xml;
using System.Xml.Serialization;
using DorroRio.Printing.Deployment.Configuration;


namespace DorroRio.Printing.Deployment.Configuration.SystemPulse {
    public class FailedJobsSetting {
        #region Constructor & Destructor

        public FailedJobsSetting() {
            Count = 20;
        }

        #endregion

        [XmlAttribute("Count")]
        public int Count {
            get;
            set;
        }
    }

    public class ErrorLogsSetting {
        #region Constructor & Destructor

        public ErrorLogsSetting() {
            Age = 1;
        }

        #endregion

        [XmlAttribute("Age")]
        public int Age {
            get;
            set;
        }
    }

    public class CheckServiceHostSetting {
        #region Constructor & Destructor
        public CheckServiceHostSetting() {
            RelayPort = 40000;
            EpsPort = 30000;
            Url = string.Empty;
        }
        #endregion

        /// <summary>
        /// The attribute names SystemPulseURL, Relayport and EPSport differ in spelling and case
        /// from the property names, and XML names are case-sensitive, so a file must use exactly
        /// these names to be read.
        /// </summary>
        [XmlAttribute("SystemPulseURL")]
        public string Url {
            get;
            set;
        }
        [XmlAttribute("Relayport")]
        public int RelayPort {
            get;
            set;
        }
        [XmlAttribute("EPSport")]
        public int EpsPort {
            get;
            set;
        }

    }

    public class SystemPulseSettings {
        #region Constructor & Destructor

        public SystemPulseSettings() {
            CheckServiceHost = new CheckServiceHostSetting();
            FailedJobs = new FailedJobsSetting();
            ErrorLogs = new ErrorLogsSetting();
        }

        #endregion

        [XmlElement("FailedJobs")]
        public FailedJobsSetting FailedJobs {
            get;
            set;
        }

        [XmlElement("ErrorLogs")]
        public ErrorLogsSetting ErrorLogs {
            get;
            set;
        }

        [XmlElement("CheckServiceHost")]
        public CheckServiceHostSetting CheckServiceHost {
            get;
            set;
        }
    }
}
