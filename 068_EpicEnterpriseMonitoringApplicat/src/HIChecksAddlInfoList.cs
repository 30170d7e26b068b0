/*
 * Defines a compact XML form for HI check additional information: a list of items written under
 * short element and attribute names, plus item types that each have their own deserializer.
 * AddItem keeps the serialized list under 6000 characters by appending each item and dropping it
 * again if the text grows too long. The Deserialize methods rebuild objects from stored XML and
 * return an empty object for null or empty text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    [Serializable(), XmlRoot("L")]
    public class AddlInfoList<T>
    {
        [XmlElement("A")]
        public List<T> Items = new List<T>(); //List Item

        public bool AddItem(T item)
        {
            Items.Add(item);
            // Every call serializes the whole list, so building a list of n items costs n full
            // serializations. Example: a list at 5950 characters plus an item adding 80 gives
            // 6030, which fails the check, so the item is removed and false is returned.
            if (Serialize().Length < 6000)
                return true;
            else
            {
                Items.Remove(item);
                return false;
            }
        }

        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            // GetType() uses the runtime type, so a subclass is serialized with its own members.
            // Leaving out the XML declaration and mapping the empty namespace prefix removes the
            // xsi and xsd declarations, which keeps the text short for the length limit.
            XmlSerializer xmlSerializer = new XmlSerializer(GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            XmlWriter xmlWriter = XmlWriter.Create(sb, settings);
            var ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            xmlSerializer.Serialize(xmlWriter, this, ns);
            return sb.ToString();
        }

        public static AddlInfoList<T> Deserialize(string response)
        {
            AddlInfoList<T> message = new AddlInfoList<T>();
            // Null or empty input gives a new empty list instead of an exception, while malformed
            // XML makes the serializer throw.
            if (!string.IsNullOrEmpty(response))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(AddlInfoList<T>));
                var encoding = new System.Text.UTF8Encoding();
                byte[] encodedString = encoding.GetBytes(response);
                MemoryStream xmlStream = new MemoryStream(encodedString);
                message = (AddlInfoList<T>)xmlSerializer.Deserialize(xmlStream);
            }
            return message;
        }
    }

    [Serializable]
    public class ConfigCheckAddlInfo
    {
        /// <summary>
        /// The one-letter attribute names S, E and W keep each item small inside the length-limited
        /// list.
        /// </summary>
        [XmlAttribute("S")]
        public string SettingName { get; set; }

        [XmlAttribute("E")]
        public string ErrorMessage { get; set; }

        [XmlAttribute("W")]
        public string WhereToFix { get; set; }

        /// <summary>
        /// An empty response gives an object whose three properties are all null.
        /// </summary>
        public static ConfigCheckAddlInfo Deserialize(string response)
        {
            ConfigCheckAddlInfo message = new ConfigCheckAddlInfo();
            if (!string.IsNullOrEmpty(response))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConfigCheckAddlInfo));
                var encoding = new System.Text.UTF8Encoding();
                byte[] encodedString = encoding.GetBytes(response);
                MemoryStream xmlStream = new MemoryStream(encodedString);
                message = (ConfigCheckAddlInfo)xmlSerializer.Deserialize(xmlStream);
            }
            return message;
        }
    }

    [Serializable]
    public class AddlInfo
    {
        [XmlAttribute("M")]
        public string Message { get; set; }

        public static AddlInfo Deserialize(string response)
        {
            AddlInfo message = new AddlInfo();
            if (!string.IsNullOrEmpty(response))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(AddlInfo));
                var encoding = new System.Text.UTF8Encoding();
                byte[] encodedString = encoding.GetBytes(response);
                MemoryStream xmlStream = new MemoryStream(encodedString);
                message = (AddlInfo)xmlSerializer.Deserialize(xmlStream);
            }
            return message;
        }
    }
}
