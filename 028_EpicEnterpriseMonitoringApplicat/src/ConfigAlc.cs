/*
 * Stores one settings object of type T as XML under a named key through MiscTableDAC. LoadSettings
 * reads the value with SelectKeyValueWithFallback, deserializes it with XmlSerializer and sets
 * LastUpdateAt to the bytes returned with it. SaveSettings serializes the object and passes its
 * LastUpdateAt back to UpsertKeyValue, so the object to save should come from LoadSettings. The
 * last successfully loaded object is kept in _settings.
 */
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;


namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class ConfigAlc<T> where T : ConfigSettingsBase
    {
        private readonly string _settingsName;
        private T _settings;
        private readonly Encoding _encoding;
        /// <summary>
        /// Lazy defers the MiscTableDAC lookup until the first load or save.
        /// </summary>
        private readonly Lazy<MiscTableDAC> _myMiscTableDac = new Lazy<MiscTableDAC>(() => MiscTableDAC.GetInstance());

        private MiscTableDAC MyMiscTableDAC { get { return _myMiscTableDac.Value; } }

        public ConfigAlc(string settingsName)
            : this(settingsName, Encoding.Unicode)
        {
        }

        /// <summary>
        /// A null, empty or whitespace name is rejected; the one-argument constructor uses
        /// Encoding.Unicode.
        /// </summary>
        public ConfigAlc(string settingsName, Encoding encoding)
        {
            if (string.IsNullOrWhiteSpace(settingsName))
            {
                throw new ArgumentNullException("settingsName");
            }
            _settingsName = settingsName;
            _encoding = encoding ?? throw new ArgumentNullException();
        }

        public T LoadSettings()
        {
            byte[] lastUpdate;
            var settingsXML = MyMiscTableDAC.SelectKeyValueWithFallback(_settingsName, out lastUpdate);
            // A missing or empty stored value returns null, because T is constrained to a class
            // type.
            if (string.IsNullOrEmpty(settingsXML))
            {
                return default(T);
            }

            T retVal;

            using (var stream = new StringReader(settingsXML))
            {
                var xmlSerializer = new XmlSerializer(typeof(T));
                retVal = (T)xmlSerializer.Deserialize(stream);
            }

            // If deserialization yields null, the object cached by an earlier load is returned
            // instead.
            if (retVal != null)
            {
                retVal.LastUpdateAt = lastUpdate;
                _settings = retVal;
            }

            return _settings;
        }

        public void SaveSettings(T settings)
        {
            var settingsString = "";
            var xmlWriterSettings = new XmlWriterSettings
            {
                Encoding = _encoding
            };

            using (var stringWriter = new System.IO.StringWriter())
            {
                using (var xmlTextWriter = XmlWriter.Create(stringWriter, xmlWriterSettings))
                {
                    var xmlSerializer = new XmlSerializer(typeof(T));
                    xmlSerializer.Serialize(xmlTextWriter, settings);
                    settingsString = stringWriter.ToString();
                }
            }

            // The final argument is passed as false.
            MyMiscTableDAC.UpsertKeyValue(_settingsName, settingsString, settings.LastUpdateAt, false);
        }
    }
}
