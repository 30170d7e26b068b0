/*
 * Maps a BCA server's settings to and from XML: two directory paths, a server group identifier, a
 * web blob server URL, cleanup timing, compress and encrypt flags, and a retained Encryption
 * string. The serializer starts from the parameterless constructor's defaults and overwrites only
 * the elements present in the XML. The cleanup section keeps each duration as a display amount
 * plus a unit and serializes only the hour total. Its setters keep the display form when the
 * incoming hours already match it. Equality is value-based and cascades from the outer type into
 * both nested types, with hash codes built through the same helper.
 */
using System;
using System.Xml.Serialization;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    #region BCAServerConfig

    /// <summary>
    /// Xml configuration class for the Bca server
    /// </summary>
    [Serializable]
    [XmlRoot("epic.bca.server")]
    public class BCAServerConfig : InterconnectXmlConfigBase
    {
        #region Members
        #region Directories Member

        /// <summary>
        /// Nested element holding the incoming and failed directory paths; the constructor supplies
        /// one, and Equals and GetHashCode expect it to be non-null.
        /// </summary>
        [XmlElement("Directories")]
        public BCAServerConfig.DirectoriesElement Directories { get; set; }

        #endregion
        #region ServerGroupIdentifier

        /// <summary>
        /// Not set by the constructor, so it stays null unless the XML supplies it; Equals compares
        /// it ignoring case.
        /// </summary>
        [XmlElement("ServerGroupIdentifier")]
        public string ServerGroupIdentifier { get; set; }

        #endregion
        #region WebBlobServerURL

        [XmlElement("WebBlobServerURL")]
        public string WebBlobServerURL { get; set; }

        #endregion
        #region Cleanup

        /// <summary>
        /// Cleanup timing, written to XML as hour totals (see CleanupElement).
        /// </summary>
        [XmlElement("Cleanup")]
        public BCAServerConfig.CleanupElement Cleanup { get; set; }

        #endregion
        #region Compress

        /// <summary>
        /// Defaults to true in the constructor, so an XML file without this element leaves
        /// compression on; Encrypt below behaves the same way.
        /// </summary>
        [XmlElement("Compress")]
        public bool Compress { get; set; }
        #endregion
        #region Encrypt

        [XmlElement("Encrypt")]
        public bool Encrypt { get; set; }



        #endregion
        #endregion
        #region Constructors

        /// <summary>
        /// Sets the values that stand for any element absent from the XML: the default directory
        /// paths, an empty blob URL, the cleanup defaults, and both Compress and Encrypt on.
        /// </summary>
        public BCAServerConfig()
        {
            this.Directories = new BCAServerConfig.DirectoriesElement();
            this.WebBlobServerURL = string.Empty;
            this.Cleanup = new BCAServerConfig.CleanupElement();
            this.Compress = true;
            this.Encrypt = true;
        }

        #endregion
        #region Methods

        /// <summary>
        /// Excluded from serialization; names the fixed configuration file this type maps to.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "BCAServer.config"; }
        }

        /// <summary>
        /// Requires the exact same runtime type, then compares in turn and stops at the first
        /// difference. Directories and cleanup are compared by value, the URL and group identifier
        /// ignoring case, and then the two flags and the obsolete Encryption string.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other == null|| GetType() != other.GetType())
            {
                return false;
            }

            var comparableObject = (BCAServerConfig)other;

            if (!this.Directories.Equals(comparableObject.Directories))
            {
                return false;
            }
            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, WebBlobServerURL, comparableObject.WebBlobServerURL, true))
            {
                return false;
            }
            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ServerGroupIdentifier, comparableObject.ServerGroupIdentifier, true))
            {
                return false;
            }
            if (!Cleanup.Equals(comparableObject.Cleanup))
            {
                return false;
            }

            if (this.Compress != comparableObject.Compress)
            {
                return false;
            }

            if (this.Encrypt != comparableObject.Encrypt)
            {
                return false;
            }

            // String inequality here is ordinal and case-sensitive, unlike the URL and group
            // identifier checks above.
            if (this.Encryption != comparableObject.Encryption)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mixes the base hash with the nested elements and the flags. The URL is hashed ignoring
        /// case to match Equals, and Encryption is hashed ordinally to match its case-sensitive
        /// check.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(base.GetHashCode(), Cleanup.GetHashCode(), Directories.GetHashCode(), 
                Compress.GetHashCode(), EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.WebBlobServerURL), 
                Encrypt.GetHashCode(), EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, this.Encryption));
        }

        #endregion

        #region deprecated members

        /// <summary>
        /// Still read and written as an XML element although marked obsolete; flagged as sensitive
        /// configuration data and left null by the constructor.
        /// </summary>
        [Obsolete("Codes to by pass migration from 2015 Base to older version.")]
        [XmlElement("Encryption")]
        [Epic.Release.Xml.SensitiveConfigurationData]
        public string Encryption { get; set; }

        #endregion

        #region Nested Types
        /// <summary>
        /// Incoming and failed job directory paths; the constructor fills in fixed default paths
        /// that XML values replace.
        /// </summary>
        [Serializable]
        public class DirectoriesElement
        {
            #region Constructors
            public DirectoriesElement()
            {
                this.Incoming = "C:\\Epic\\Jobs\\Incoming\\Epic BCA Server";
                this.Failed = "C:\\Epic\\Jobs\\Failed\\Epic BCA Server";
            }
            #endregion
            #region Properties
            #region Incoming
            [XmlElement("Incoming")]
            public string Incoming { get; set; }
            #endregion
            #region Failed
            [XmlElement("Failed")]
            public string Failed { get; set; }
            #endregion
            #endregion
            #region Methods
            public override bool Equals(object other)
            {
                if (null == other || GetType() != other.GetType())
                {
                    return false;
                }

                BCAServerConfig.DirectoriesElement comparableObject = (BCAServerConfig.DirectoriesElement)other;

                // Null and empty count as the same value, so a missing element and an empty one
                // compare equal; otherwise the comparison uses invariant culture rules and is
                // case-sensitive.
                var bothIncomingEmpty = String.IsNullOrEmpty(Incoming) && String.IsNullOrEmpty(comparableObject.Incoming);
                if (!bothIncomingEmpty && !StringComparer.InvariantCulture.Equals(Incoming, comparableObject.Incoming))
                {
                    return false;
                }

                var bothFailedEmpty = String.IsNullOrEmpty(Failed) && String.IsNullOrEmpty(comparableObject.Failed);
                if (!bothFailedEmpty && !StringComparer.InvariantCulture.Equals(Failed, comparableObject.Failed))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Combines invariant-culture hashes of both paths, the same comparer Equals uses.
            /// </summary>
            public override int GetHashCode()
            {
                int value = EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.InvariantCulture, Incoming),
                    EqualityHelper.SafeGetHashCode(StringComparer.InvariantCulture, Failed));

                return value;
            }
            #endregion

        }
        /// <summary>
        /// Each duration is kept as a display amount and a unit, both excluded from XML, and is
        /// exposed as an hour total, which is the serialized value.
        /// </summary>
        [Serializable]
        public class CleanupElement
        {
            #region Constructors
            /// <summary>
            /// Defaults are an interval of 6 hours, a cache of 1 day, a cache update of 8 hours and
            /// a fail period of 3 days; as hour totals these read 6, 24, 8 and 72.
            /// </summary>
            public CleanupElement()
            {
                this.IntervalDisplay = 6;
                this.IntervalUnit = ConfigurationConstants.Units.Hours;
                this.CacheHoursDisplay = 1;
                this.CacheHoursUnit = ConfigurationConstants.Units.Days;
                this.CacheUpdateHoursDisplay = 8;
                this.CacheUpdateHoursUnit = ConfigurationConstants.Units.Hours;
                this.FailHoursDisplay = 3;
                this.FailHoursUnit = ConfigurationConstants.Units.Days;
            }
            #endregion
            #region Properties
            #region Interval
            /// <summary>
            /// The getter converts the display amount to hours. The setter rewrites the display
            /// form only when the new hour total differs from the current one, so reading back the
            /// same hours keeps a coarser unit. With the default of 6 hours, setting 6 changes
            /// nothing, while setting 12 stores 12 Hours.
            /// </summary>
            [XmlElement("Interval")]
            public int Interval
            {
                get
                {
                    return this.ComputeInterval(this.IntervalDisplay, this.IntervalUnit);
                }
                set
                {
                    if (value != this.ComputeInterval(this.IntervalDisplay, this.IntervalUnit))
                    {
                        this.IntervalDisplay = value;
                        // A raw hour total carries no unit of its own, so an overwritten value is
                        // recorded in hours.
                        this.IntervalUnit = ConfigurationConstants.Units.Hours; /// Raw values are in Hours
                    }
                }
            }

            /// <summary>
            /// Amount expressed in IntervalUnit; shown separately from the serialized hour total.
            /// </summary>
            [XmlIgnore]
            public int IntervalDisplay { get; set; }
            [XmlIgnore]
            public ConfigurationConstants.Units IntervalUnit { get; set; }

            #endregion
            #region CacheHours
            /// <summary>
            /// Same rule as Interval. With the default of 1 day the total reads 24; an incoming 24
            /// keeps 1 Days, and an incoming 48 becomes 48 Hours.
            /// </summary>
            [XmlElement("CacheHours")]
            public int CacheHours
            {
                get
                {
                    return this.ComputeInterval(this.CacheHoursDisplay, this.CacheHoursUnit);
                }
                set
                {
                    if (value != this.ComputeInterval(this.CacheHoursDisplay, this.CacheHoursUnit))
                    {
                        this.CacheHoursDisplay = value;
                        this.CacheHoursUnit = ConfigurationConstants.Units.Hours; /// Raw values are in Hours
                    }
                }
            }
            [XmlIgnore]
            public int CacheHoursDisplay { get; set; }
            [XmlIgnore]
            public ConfigurationConstants.Units CacheHoursUnit { get; set; }
            #endregion
            #region CacheUpdateHours
            /// <summary>
            /// Same rule as Interval; the default of 8 Hours reads 8, so only a different incoming
            /// total replaces it.
            /// </summary>
            [XmlElement("CacheUpdateHours")]
            public int CacheUpdateHours
            {
                get
                {
                    return this.ComputeInterval(this.CacheUpdateHoursDisplay, this.CacheUpdateHoursUnit);
                }
                set
                {
                    if (value != this.ComputeInterval(this.CacheUpdateHoursDisplay, this.CacheUpdateHoursUnit))
                    {
                        this.CacheUpdateHoursDisplay = value;
                        this.CacheUpdateHoursUnit = ConfigurationConstants.Units.Hours; /// Raw values are in Hours
                    }
                }
            }

            [XmlIgnore]
            public int CacheUpdateHoursDisplay { get; set; }
            [XmlIgnore]
            public ConfigurationConstants.Units CacheUpdateHoursUnit { get; set; }

            #endregion



            #region FailHours
            /// <summary>
            /// Same rule as Interval; the default of 3 Days reads 72, and deserializing 72 leaves
            /// the display at 3 Days.
            /// </summary>
            [XmlElement("FailHours")]
            public int FailHours
            {
                get
                {
                    return this.ComputeInterval(this.FailHoursDisplay, this.FailHoursUnit);
                }
                set
                {
                    if (value != this.ComputeInterval(this.FailHoursDisplay, this.FailHoursUnit))
                    {
                        this.FailHoursDisplay = value;
                        this.FailHoursUnit = ConfigurationConstants.Units.Hours; /// Raw values are in Hours
                    }
                }
            }

            [XmlIgnore]
            public int FailHoursDisplay { get; set; }
            [XmlIgnore]
            public ConfigurationConstants.Units FailHoursUnit { get; set; }
            #endregion
            #endregion

            /// <summary>
            /// Turns an amount and unit into hours: Days multiply by 24, Weeks by 168 (7 times 24),
            /// and Hours or any other unit return the amount unchanged. This is plain int
            /// multiplication, so Days above 89,478,485 or Weeks above 12,782,640 exceed the int
            /// range.
            /// </summary>
            internal int ComputeInterval(int rawValue, ConfigurationConstants.Units unit)
            {
                switch (unit)
                {
                    case ConfigurationConstants.Units.Days:
                        {
                            return rawValue * 24;
                        }
                    case ConfigurationConstants.Units.Weeks:
                        {
                            return rawValue * 168;
                        }
                    default:
                        {
                            return rawValue;
                        }
                }
            }

            #region Methods
            /// <summary>
            /// Requires the exact runtime type. It compares each hour total and also its display
            /// amount and unit, so 1 Days and 24 Hours are unequal even though both total 24.
            /// </summary>
            public override bool Equals(object other)
            {
                if (null == other || GetType() != other.GetType())
                {
                    return false;
                }

                BCAServerConfig.CleanupElement comparableObject = (BCAServerConfig.CleanupElement)other;
                if (Interval != comparableObject.Interval)
                {
                    return false;
                }
                if (IntervalDisplay != comparableObject.IntervalDisplay)
                {
                    return false;
                }
                if (IntervalUnit != comparableObject.IntervalUnit)
                {
                    return false;
                }
                if (CacheHours != comparableObject.CacheHours)
                {
                    return false;
                }
                if (CacheHoursDisplay != comparableObject.CacheHoursDisplay)
                {
                    return false;
                }
                if (CacheHoursUnit != comparableObject.CacheHoursUnit)
                {
                    return false;
                }
                if (CacheUpdateHours != comparableObject.CacheUpdateHours)
                {
                    return false;
                }
                if (CacheUpdateHoursDisplay != comparableObject.CacheUpdateHoursDisplay)
                {
                    return false;
                }
                if (CacheUpdateHoursUnit != comparableObject.CacheUpdateHoursUnit)
                {
                    return false;
                }
        
                if (FailHours != comparableObject.FailHours)
                {
                    return false;
                }
                if (FailHoursDisplay != comparableObject.FailHoursDisplay)
                {
                    return false;
                }
                if (FailHoursUnit != comparableObject.FailHoursUnit)
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Hashes only the four hour totals. Objects equal under Equals share those totals and
            /// so hash alike, while 1 Days and 24 Hours share a hash without being equal.
            /// </summary>
            public override int GetHashCode()
            {
                int value = EqualityHelper.CompositeHashCode(CacheHours.GetHashCode(),
                    CacheUpdateHours.GetHashCode(), FailHours.GetHashCode(), Interval.GetHashCode());

                return value;
            }
            #endregion 
        }
        #endregion
    }
    #endregion
}
