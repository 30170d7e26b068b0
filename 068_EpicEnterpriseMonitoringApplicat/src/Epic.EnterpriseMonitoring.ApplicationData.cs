/*
 * Defines two XML-serializable records in the monitoring services XML namespace: an alert, with
 * metric, threshold, recipient and throttle fields, and a named tag with a disabled flag. Each
 * turns itself into XML text in ToString by serializing into a memory stream and decoding the
 * bytes as UTF-8. String fields start as empty strings, so XmlSerializer writes them as empty
 * elements rather than leaving them out, unless a caller sets them to null.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("ALERT", Namespace="urn:epicsystems-com:EnterpriseMonitoring.2007-04.Services")]
    public class RAAlert {
        
        public bool ForwardEmail;

        public string LogType = "";

        public string MetricName = "";

        public string HOSTNAME = "";

        public string Level = "";

        /// <summary>
        /// Putting XmlElement on the array writes each address as its own EmailList element
        /// directly under ALERT, with no wrapping list element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EmailList")]
        public string[] EmailList
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("PagerList")]
        public string[] PagerList
        {
            get;
            set;
        }

        public string Instance = "";

        public string Environment = "";

        public string TimeSlot = "";

        public string Context = "";

        /// <summary>
        /// In the XML this value is named THROTTLE, not Snooze.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("THROTTLE")]
        public int Snooze;

        public string AlertBody = "";

        public string AlertSubject = "";

        public string timestamp = "";

        public string ClassName = "";

        public string ClassRx = "";

        public string DocumentationURL = "";

        public string MetricValue = "";

        public string RedThreshold = "";

        public string OrangeThreshold = "";

        public string YellowThreshold = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public RAAlert() {
            // Starting with empty arrays lets code read the recipient lists of a newly built alert
            // without a null check.
            EmailList = new string[0];
            PagerList = new string[0];
        }

        public override string ToString() {
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(RAAlert));
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            ser.Serialize(stream, this);
            // XmlSerializer writes UTF-8 by default; a leading byte-order mark, where there is
            // one, is dropped after decoding so the text starts at the declaration.
            System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
            return enc.GetString(stream.ToArray()).TrimStart('\uFEFF');
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Tag", Namespace="urn:epicsystems-com:EnterpriseMonitoring.2007-04.Services")]
    public class Tag {
        
        public bool Disabled;

        public string Name = "";

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when it
        /// deserializes.
        /// </summary>
        public Tag() {
        }

        public Tag(string name, bool disabled) {
            Name = name;
            Disabled = disabled;
        }

        public override string ToString() {
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(Tag));
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            ser.Serialize(stream, this);
            System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
            // Decoding and byte-order-mark trimming work the same way as in the alert's ToString.
            return enc.GetString(stream.ToArray()).TrimStart('\uFEFF');
        }
    }
}
