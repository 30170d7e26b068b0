/*
 * Binds a listener's port, host name, mode, queue type, queue name and authentication key to XML
 * under a config root element. Setters trim incoming strings, and Mode also folds its short and
 * long spellings into SYNC or ASYNC. Equality compares the five string settings ignoring case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    #region CacheListenerConfig
    [Serializable]
    [XmlRoot("config", IsNullable = false)]
    public class CacheListenerConfig
    {
        /// <summary>
        /// Public field; DefaultValue(0) lets the serializer omit the element when the port is 0.
        /// </summary>
        [XmlElement("port")]
        [DefaultValue(0)]
        public int Port;

        string _hostname = String.Empty;
        [XmlElement("hostname"), DefaultValue("")]
        public string Hostname
        {
            get { return _hostname; }
            // Stores the trimmed value, so surrounding whitespace from the XML is dropped.
            set { _hostname = value.Trim(); }
        }

        string _mode = String.Empty;
        [XmlElement("mode")]
        public string Mode
        {
            get { return _mode; }
            set
            {
                // Matches on the trimmed, upper-cased text, so " as " or "Asynchronous" becomes
                // ASYNC and "s" becomes SYNC; anything else is kept trimmed with its original
                // casing.
                switch (value.Trim().ToUpper())
                {
                    case "S":
                    case "SYNC":
                    case "SYNCHRONOUS":
                    {
                        _mode = "SYNC";
                        break;
                    }
                    case "AS":
                    case "ASYNC":
                    case "ASYNCHRONOUS":
                    {
                        _mode = "ASYNC";
                        break;
                    }
                    default:
                    {
                        _mode = value.Trim();
                        break;
                    }
                }
            }
        }

        string _queueType = String.Empty;
        [XmlElement("queueType")]
        public string QueueType
        {
            get { return _queueType; }
            set { _queueType = value.Trim(); }
        }

        string _queue = String.Empty;
        [XmlElement("queue"), DefaultValue("")]
        public string Queue
        {
            get { return _queue; }
            set { _queue = value.Trim(); }
        }

        /// <summary>
        /// Marked as sensitive configuration data; unlike the properties above, it is a plain field
        /// and is not trimmed.
        /// </summary>
        [XmlElement("authenticationKey"), DefaultValue(""), SensitiveConfigurationData]
        public string AuthenticationKey = String.Empty;

        /// <summary>
        /// Accepts any CacheListenerConfig, including derived types, and compares queue, queue
        /// type, mode, key and host name ignoring case.
        /// </summary>
        public override bool Equals(object obj)
        {
            var castedObj = obj as CacheListenerConfig;
            if (castedObj == null)
            {
                return false;
            }

            return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Queue, castedObj.Queue, true) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, QueueType, castedObj.QueueType, true) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Mode, castedObj.Mode, true) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, AuthenticationKey, castedObj.AuthenticationKey, true) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Hostname, castedObj.Hostname, true);
        }

        /// <summary>
        /// Hashes the same five strings ignoring case, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Queue),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, QueueType),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Mode),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, AuthenticationKey),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Hostname) );
        }
    }
    #endregion
}
