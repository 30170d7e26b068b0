/*
 * Models monitoring entries as XML-serializable objects: an EntryList holds Entry records, each
 * Entry holds named Context groups, and each Context holds name/value attributes. Callers build
 * the tree through EntryList.AddAttribute, which creates the Entry for a type and its Context on
 * first use. They then fill header fields with SetHeader, which only touches entries that already
 * exist. Each level's ToString serializes itself with XmlSerializer and decodes the bytes as
 * UTF-8.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    [Serializable]
    public class AttributeValue
    {
        [XmlAttribute("name")]
        public string Name = "";

        [XmlAttribute("value")]
        public string Value;
        
        /// <summary>
        /// Level is never set by AddAttribute nor read by GetDictionary; it only travels through
        /// serialization.
        /// </summary>
        [System.Runtime.Serialization.OptionalField]
        [XmlAttribute("level")]
        public string Level;
    }

    [Serializable]
    public class Context
    {
        [XmlAttribute("name")]
        public string Name = "";
        [XmlElement("Attribute")]
        public List<AttributeValue> Attributes = new List<AttributeValue>();

        /// <summary>
        /// Builds a case-insensitive lookup where a later duplicate overwrites an earlier one:
        /// attributes Host=a then host=b give one key, spelled Host, mapping to b. Level values are
        /// dropped.
        /// </summary>
        public Dictionary<string, string> GetDictionary()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (AttributeValue value in this.Attributes)
            {
                string name = value.Name;
                if (!dict.ContainsKey(name))
                {
                    dict.Add(name, value.Value);
                    continue;
                }
                dict[name] = value.Value;
            }
            return dict;
        }

        public void AddAttribute(string attrName, string attrValue)
        {
            AttributeValue av = new AttributeValue();
            av.Name = attrName;
            av.Value = attrValue;
            this.Attributes.Add(av);
        }

    }


    [Serializable]
    public class Entry
    {
        [XmlAttribute("timestamp")]
        public string TimeStamp = "";
        [XmlAttribute("type")]
        public string EntryType = "";
        [XmlAttribute("appid")]
        public int ApplicationID = 76;
        [XmlElement("Description")]
        public string Description = "";
        [XmlElement("Data")]
        public string Data = "";
        [XmlElement("Context")]
        public List<Context> Contexts = new List<Context>();

        public void AddAttribute(string contextName, string attrName, string attrValue)
        {
            // Context names match case-sensitively here, unlike GetDictionary keys, so Web and web
            // become two separate contexts.
            Context context = this.Contexts.Find(delegate(Context co) { return co.Name.Equals(contextName); });
            if (context == null)
            {
                context = new Context();
                context.Name = contextName;
                this.Contexts.Add(context);
            }
            context.AddAttribute(attrName, attrValue);
        }

        public override string ToString()
        {
            XmlSerializer doc = new XmlSerializer(typeof(Entry));
            MemoryStream sw = new MemoryStream();
            doc.Serialize(sw, this);
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(sw.ToArray());
        }
    }

    [Serializable]
    [XmlRoot("Entries", Namespace = "urn:epicsystems-com:EnterpriseMonitoring.2007-04.Services")]
    public class EntryList
    {
        [XmlArray("EntryList")]
        [XmlArrayItem("Entry", typeof(Entry))]
        public List<Entry> Entries = new List<Entry>();

        /// <summary>
        /// Has no ignore attribute, so XmlSerializer writes it as an element alongside EntryList.
        /// </summary>
        public bool IsPulledData = false;

        public void AddAttribute(string type, string contextName, string attrName, string attrValue)
        {
            // Entries are keyed by EntryType: the first entry of that type receives every
            // attribute added for it, so this method creates at most one entry per type.
            Entry entry = this.Entries.Find(delegate(Entry en) { return en.EntryType.Equals(type); });
            if (entry == null)
            {
                entry = new Entry();
                entry.EntryType = type;
                this.Entries.Add(entry);
            }
            entry.AddAttribute(contextName, attrName, attrValue);
        }

        public override string ToString()
        {
            XmlSerializer doc = new XmlSerializer(typeof(EntryList));
            MemoryStream sw = new MemoryStream();
            doc.Serialize(sw, this);
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(sw.ToArray());
        }

        /// <summary>
        /// Does nothing when no entry of this type exists, so AddAttribute must run first for the
        /// header to land.
        /// </summary>
        public void SetHeader(string type, string description, string xmldata)
        {
            Entry entry = this.Entries.Find(delegate(Entry en) { return en.EntryType.Equals(type); });
            if (entry != null)
            {
                entry.Description = description;
                entry.Data = xmldata;
            }
        }

        public void SetHeader(string type, DateTime timestamp, int appid)
        {
            Entry entry = this.Entries.Find(delegate(Entry en) { return en.EntryType.Equals(type); });
            if (entry != null)
            {
                // T and Z are copied literally and the value is not converted, so the text only
                // means UTC when the caller passes a UTC time, as the two-argument overload does.
                entry.TimeStamp = timestamp.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);
                entry.ApplicationID = appid;
            }
        }

        public void SetHeader(string type, int appid)
        {
            // Passes the UTC clock time.
            this.SetHeader(type, System.DateTime.UtcNow, appid);
        }
    }
}
