/*
 * Models the DRWeb XML configuration for XmlSerializer. BcaWebConfig is the root,
 * BcaWebRequiredItem is a workflow field with a Yes/No required flag, and ADTElement is a group of
 * string switches. The constructors set nested elements and defaults first. On load, XmlSerializer
 * calls the parameterless constructor and then replaces only the values present in the file, so
 * missing elements keep those defaults. Text overrides and display names are excluded from the XML
 * and must be set in code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Epic.Release.Data;

namespace DorroRio.Printing.Deployment.Configuration.DRWeb
{
    /// <summary>
    /// Represents the Web configuration file.  All properties are in here for serializing
    /// </summary>
    [Serializable]
    [XmlRoot("DRWeb")]
    public class BcaWebConfig
    {
        [XmlElement("Debug")]
        public string Debug;

        #region Constructor
        /// <summary>
        /// Creates Directories and DataEntry up front, so a new config serializes both elements and
        /// callers can set their members without null checks.
        /// </summary>
        public BcaWebConfig()
        {
            Directories = new DirectoriesElement();            
            DataEntry = new DataEntryElement();
        }
        #endregion

        #region Properties

        [XmlElement("Directories")]
        public DirectoriesElement Directories { get; set; }

        /// <summary>
        /// Integer settings that are left out of the file read back as 0.
        /// </summary>
        [XmlElement("LogExpireDays")]
        public int LogExpireDays { get; set; }

        [XmlElement("SessionTimeout")]
        public int SessionTimeout { get; set; }

        [XmlElement("HomePage")]
        public string HomePage { get; set; }

        [XmlElement("LockoutExpireDays")]
        public int LockoutExpireDays { get; set; }

        [XmlElement("AllowedFailAttempts")]
        public int AllowedFailAttempts { get; set; }
        
        [XmlElement("DataEntry")]
        public DataEntryElement DataEntry { get; set; }
        
        [XmlElement("GenericUserID")]
        public string GenericUserID { get; set; }
        
        [XmlElement("LDAPServer")]
        public string LDAPServer { get; set; }
        
        [XmlElement("LDAPDomain")]
        public string LDAPDomain { get; set; }

        [XmlElement("UseEpicUserMapping")]
        public bool UseEpicUserMapping { get; set; }

        /// <summary>
        /// XmlSerializer neither reads nor writes this list, and the constructor does not create
        /// it, so it is null after a load until code assigns one.
        /// </summary>
        [XmlIgnore]
        public List<BcaWebTextOverrideElement> TextOverrides { get; set; }
        
        #endregion
    }

    [Serializable]
    public class BcaWebRequiredItem
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create items on load.
        /// </summary>
        public BcaWebRequiredItem()
        {
        }

        /// <summary>
        /// Sets DisplayName and leaves Required false; the other overload sets Required and leaves
        /// DisplayName null.
        /// </summary>
        public BcaWebRequiredItem(string workflow, string name, string display)
        {
            Workflow = workflow;
            Name = name;
            DisplayName = display;
            Required = false;
        }

        public BcaWebRequiredItem(string workflow, string name, bool required)
        {
            Workflow = workflow;
            Name = name;
            Required = required;
        }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("workflow")]
        public string Workflow { get; set; }

        /// <summary>
        /// Not persisted, so a loaded item has a null DisplayName; because Equals compares it, such
        /// an item equals only items whose DisplayName is also null.
        /// </summary>
        [XmlIgnore]
        public string DisplayName { get; set; }

        [XmlIgnore]
        public bool Required{ get; set; }

        [XmlText]
        public string RequiredText
        {
            get
            {
                // Written as the element text "Yes" or "No". The setter reads it back, so a
                // loaded item's Required is true only when the text says "Yes".
                return Required ? "Yes" : "No";
            }
            set
            {
                // Trims the text and ignores case, so " yes " gives true, while null, "No", "Y" or
                // any other text gives false.
                Required = value != null && string.Equals(value.Trim(), "Yes", StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Two items are equal when Name, Workflow and DisplayName match ignoring case and Required
        /// matches exactly; any object that is not a BcaWebRequiredItem, including null, is
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as BcaWebRequiredItem;
            if (other == null)
            {
                return false;
            }
            return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, other.Name) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Workflow, other.Workflow) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, DisplayName, other.DisplayName) &&
                   Required == other.Required;
        }

        /// <summary>
        /// Hashes the same four members with the same case-insensitive comparer as Equals, so items
        /// that are equal under Equals produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name),
                                                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Workflow),
                                                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, DisplayName),
                                                    Required.GetHashCode());
        }
    }
    
    /// <summary>
    /// The On/Off/Hide/Show/Require constants are the values the properties are meant to hold, but
    /// each property is a plain string and accepts any text.
    /// </summary>
    [Serializable]
    public class ADTElement{
        public const string On = "On";
        public const string Off = "Off";
        public const string Hide = "Hide";
        public const string Show = "Show";
        public const string Require = "Require";
        /// <summary>
        /// Defaults are AllowBunks Off, StateFieldEntry and MiddleNameFieldEntry Show, and every
        /// other field Hide; none starts as Require.
        /// </summary>
        public ADTElement()
	    {
            AllowBunks = Off;            
            DowntimeCSNEntry = Hide;
            MRNLocationEntry = Hide;
            MRNFieldEntry = Hide;
            StateFieldEntry = Show;
            MiddleNameFieldEntry = Show;
            CountryFieldEntry = Hide;
            RaceFieldEntry = Hide;
            CountryOfOriginFieldEntry = Hide;
	    }
        
        [XmlElement("AllowBunks")]
        public string AllowBunks { get; set; }

        
        [XmlElement("DowntimeCSNEntry")]
        public string DowntimeCSNEntry { get; set; }

        
        [XmlElement("MRNLocationEntry")]
        public string MRNLocationEntry { get; set; }

        
        [XmlElement("MRNFieldEntry")]
        public string MRNFieldEntry { get; set; }

        
        [XmlElement("StateFieldEntry")]
        public string StateFieldEntry { get; set; }

        
        [XmlElement("MiddleNameFieldEntry")]
        public string MiddleNameFieldEntry { get; set; }

        
        [XmlElement("CountryFieldEntry")]
        public string CountryFieldEntry { get; set; }

        
        [XmlElement("RaceFieldEntry")]
        public string RaceFieldEntry { get; set; }

        
        [XmlElement("CountryOfOriginFieldEntry")]
        public string CountryOfOriginFieldEntry { get; set; }
    }
}
