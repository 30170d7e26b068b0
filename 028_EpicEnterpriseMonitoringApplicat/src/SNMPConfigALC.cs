/*
 * Loads, caches and saves SNMP trap settings as XML text under one key of the misc key-value
 * table, with the same flow as the purging task settings. TrapSettings loads on first access,
 * LoadTrapSettings deserializes the stored text and records its row version on the object, and
 * SaveTrapSettings serializes the cached object and writes it back with that version. A missing
 * key is created empty, and an empty value becomes a default settings object.
 */
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class SNMPConfigALC
    {
        private SNMPTrapSettings _trapSettings;
        private const string SNMPTrapSettingsKey = "SNMPTrapSettings";

        MiscTableDAC _myMiscTableDac;
        MiscTableDAC MyMiscTableDAC
        {
            get
            {
                if (_myMiscTableDac == null)
                    _myMiscTableDac = MiscTableDAC.GetInstance();
                return _myMiscTableDac;
            }
        }
        
        public SNMPConfigALC()
        {

        }

        public SNMPTrapSettings TrapSettings
        {
            get
            {
                if (_trapSettings == null)
                    return LoadTrapSettings();
                return _trapSettings;
            }
        }

        public SNMPTrapSettings LoadTrapSettings()
        {
            return LoadTrapSettings(null);
        }

        /// <summary>
        /// The extra true argument is passed straight to the data layer. With a minTimeStamp, a
        /// null or empty value returns null and leaves the cached _trapSettings unchanged.
        /// </summary>
        public SNMPTrapSettings LoadTrapSettings(byte[] minTimeStamp)
        {
            byte[] version = null;
            string val = MyMiscTableDAC.SelectKeyValue(SNMPTrapSettingsKey, out version, minTimeStamp, true);
            if (val == null && minTimeStamp == null)
            {
                MyMiscTableDAC.InsertKeyValue(SNMPTrapSettingsKey, "");
                val = MyMiscTableDAC.SelectKeyValue(SNMPTrapSettingsKey);
            }

            SNMPTrapSettings res = null;

            if (val != null && val.Length > 0)
            {
                XmlSerializer s = new XmlSerializer(typeof(SNMPTrapSettings));
                // Deserializes from the UTF-8 bytes of the stored text; malformed XML makes
                // Deserialize throw out of this method.
                MemoryStream theReader = new MemoryStream(Encoding.UTF8.GetBytes(val));
                XmlTextWriter theWriter = new XmlTextWriter(theReader, Encoding.UTF8);
                res = (SNMPTrapSettings)s.Deserialize(theReader);
            }
            else if (minTimeStamp == null)
                res = new SNMPTrapSettings();

            if (res != null)
            {
                // The version read with the value is carried on the object so that
                // SaveTrapSettings can hand it back with the update.
                res.LastUpdateAt = version;
                _trapSettings = res;
            }

            return res;
        }

        public void SaveTrapSettings()
        {
            string val = "";
            if (_trapSettings != null)
            {
                MemoryStream stream = new MemoryStream();
                XmlSerializer s = new XmlSerializer(typeof(SNMPTrapSettings));
                XmlTextWriter theWriter = new XmlTextWriter(stream, Encoding.UTF8);
                s.Serialize(theWriter, _trapSettings);
                stream = (MemoryStream)theWriter.BaseStream;
                // The writer emits a UTF-8 byte-order mark, which decodes to a leading character;
                // Substring(1) removes it before storing.
                val = Encoding.UTF8.GetString(stream.ToArray()).Substring(1);
            }
            // This writes through UpdateKeyValue, not an upsert, so it relies on the row that
            // LoadTrapSettings creates when the key is missing.
            MyMiscTableDAC.UpdateKeyValue(SNMPTrapSettingsKey, val, _trapSettings.LastUpdateAt, false);
        }
    }
}
