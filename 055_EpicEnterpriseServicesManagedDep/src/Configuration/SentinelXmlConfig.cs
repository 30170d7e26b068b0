using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Definition of a Sentinel configuration
    /// </summary>
    [Serializable]
    [XmlRoot("epic.enterpriseservices.sentinel", IsNullable = false)]
    public class SentinelXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// The default max unresponsive time in seconds
        /// </summary>
        private const int DefaultMaxUnresponsiveTime = 480;

        /// <summary>
        /// The max unresponsive time in seconds, see MaxUnresponsiveTimeString
        /// </summary>
        [XmlIgnore]
        public int MaxUnresponsiveTime = DefaultMaxUnresponsiveTime;

        /// <summary>
        /// Property used to access the time string of the same name
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [XmlElement("maxUnresponsiveTime")]
        public string MaxUnresponsiveTimeString
        {
            // The value is written as minutes:seconds with two-digit seconds. For example, 480
            // seconds gives "8:00" and 65 seconds gives "1:05".
            get { return (MaxUnresponsiveTime / 60) + ":" + (MaxUnresponsiveTime % 60).ToString("00"); }
            set
            {
                if(!string.IsNullOrEmpty(value))
                {
                    int time = DefaultMaxUnresponsiveTime;
                    try
                    {
                        // Putting "0:" in front makes "8:00" parse as 0 hours, 8 minutes, 0
                        // seconds, which matches the minutes:seconds form the getter writes.
                        var parsedTime = TimeSpan.Parse("0:" + value);

                        // Only values from 5 through 3599 seconds are accepted. Anything outside
                        // that range falls back to 480.
                        if((parsedTime.TotalSeconds >= 5) && (parsedTime.TotalSeconds <= 3599))
                        {
                            time = (int)parsedTime.TotalSeconds;
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // The assignment sits in finally, so text that fails to parse still resets
                        // the value to the 480-second default instead of leaving the old value in
                        // place.
                        MaxUnresponsiveTime = time;
                    }
                }
                else
                {
                    MaxUnresponsiveTime = DefaultMaxUnresponsiveTime;
                }
            }
        }

        /// <summary>
        /// The number of messages sent before Sentinel would recycle message-based transports
        /// </summary>
        [XmlElement("messagesBeforeRecycle")]
        public int MessagesBeforeRecycle = 500000;

        /// <summary>
        /// Determines if Sentinel should pause while the OLTP is in a failure state
        /// </summary>
        [XmlElement("pauseOnOltpFailures")]
        public bool PauseOnOltpFailures = true;

        /// <summary>
        /// Gets the config file name
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile => "Sentinel.config";

        /// <summary>
        /// Returns whether or not this object instance is considered equal to another object instance
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
        public override bool Equals(object other)
        {
            if(other == null)
            {
                return false;
            }

            if(GetType() != other.GetType())
            {
                return false;
            }

            SentinelXmlConfig otherConfig = (SentinelXmlConfig)other;
            // The string form is derived from MaxUnresponsiveTime, so comparing both fields is
            // redundant but consistent.
            if(!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, MaxUnresponsiveTimeString, otherConfig.MaxUnresponsiveTimeString) ||
                MaxUnresponsiveTime != otherConfig.MaxUnresponsiveTime ||
               MessagesBeforeRecycle != otherConfig.MessagesBeforeRecycle ||
               PauseOnOltpFailures != otherConfig.PauseOnOltpFailures)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the hash code for this object instance
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, MaxUnresponsiveTimeString),
                MaxUnresponsiveTime.GetHashCode(),
                MessagesBeforeRecycle.GetHashCode(),
                PauseOnOltpFailures.GetHashCode());
        }
    }
}
