/*
 * Builds one country's address layout settings from an XML country settings document. The
 * constructor reads the ZIP code group, then fills one dictionary per RELATED_GROUP number, keyed
 * by AddressLabels, in a fixed order. Groups 7100 to 7400 are required, and a missing one throws.
 * Groups 7500, 8200 and 8300 are optional and just leave their dictionary null. Each loader
 * creates its dictionary only when the first child element arrives, and the constructor logs and
 * swallows any loader failure, so a constructed object can hold some populated dictionaries and
 * some null ones.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using DorroRio.Diagnostics;
using DorroRio.Properties;

namespace DorroRio.Internationalization.Address
{
    /// <summary>
    /// Contains the data that control the single-country address fields/layout
    /// presented in the create patient (PRT1 patient header) 
    /// </summary>
    public class AddressInfoBase
    {
        /// <summary>
        /// Country id from the constructor; it is read only when AddressCountry is first requested.
        /// </summary>
        string _countryId;
        string _addressCountry;
        /// <summary>
        /// Records that the lookup has been attempted, so a null country returned by CountryInfo is
        /// cached instead of being looked up again on every read.
        /// </summary>
        bool _addressCountryLoaded;

        /// <summary>
        /// Constructor to populate the full settings for this address.
        /// </summary>
        internal AddressInfoBase(string countryId, XDocument xmlCountrySettingsDoc)
        {
            _countryId = countryId;
            // ZipCodeInfo is built outside the try block, so an exception from it leaves the
            // constructor instead of being logged.
            ZipCode = new ZipCodeInfo(xmlCountrySettingsDoc);
            try
            {
                // Order matters: the first loader that throws, from a missing required group or a
                // duplicate label, skips all later ones. For example, a missing 7200 group leaves
                // FullAddressInfo populated, while Condensed, Formal, Informal, Defaulting and
                // both Discrete dictionaries stay null.
                LoadFullAddressInfo(xmlCountrySettingsDoc);
                LoadCondensedAddressInfo(xmlCountrySettingsDoc);
                LoadFormalAddressInfo(xmlCountrySettingsDoc);
                LoadInformalAddressInfo(xmlCountrySettingsDoc);
                LoadAddressDefaultingInfo(xmlCountrySettingsDoc);

                // The discrete groups load last, so any failure in the required groups leaves both
                // discrete dictionaries null even when their groups are present.
                LoadDiscreteFullAddressInfo(xmlCountrySettingsDoc);
                LoadDiscreteCondensedAddressInfo(xmlCountrySettingsDoc);
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so callers must be ready for null
                // dictionaries instead of catching an exception.
                TraceWriter.WriteError(e);
            }
        }

        /// <summary>
        /// The ZIP code information for this settings object.
        /// </summary>
        public ZipCodeInfo ZipCode { get; internal set; }

        /// <summary>
        /// Gets the country that is associated with the address setting.
        /// </summary>
        public string AddressCountry
        {
            get
            {
                if (!_addressCountryLoaded)
                {
                    // The flag is set before the lookup, so if GetAddressCountry throws, later
                    // reads return null without trying again.
                    _addressCountryLoaded = true;
                    _addressCountry = CountryInfo.GetAddressCountry(_countryId);
                }
                return _addressCountry;
            }
        }

        /// <summary>
        /// The full layout for this address setting.
        /// </summary>
        public Dictionary<AddressLabels, FieldLayout> FullAddressInfo { get; private set; }

        /// <summary>
        /// The formal layout description for this address setting.
        /// </summary>
        public Dictionary<AddressLabels, LayoutModifier> FormalAddressInfo { get; private set; }

        /// <summary>
        /// The informal layout description for this address setting.
        /// </summary>
        public Dictionary<AddressLabels, LayoutModifier> InformalAddressInfo { get; private set; }

        /// <summary>
        /// The condensed layout description for this address setting.
        /// </summary>
        public Dictionary<AddressLabels, FieldLayout> CondensedAddressInfo { get; private set; }

        /// <summary>
        /// Address Discrete full info.
        /// </summary>
        public Dictionary<AddressLabels, FieldLayout> DiscreteFullAddressInfo { get; private set; }

        /// <summary>
        /// Address Discrete condensed info.
        /// </summary>
        public Dictionary<AddressLabels, FieldLayout> DiscreteCondensedAddressInfo { get; private set; }

        /// <summary>
        /// Address default values info.
        /// </summary>
        public Dictionary<AddressLabels, string> AddressDefaultingInfo { get; private set; }

        /// <summary>
        /// Reads group 7100 into FullAddressInfo, one FieldLayoutFull per child element. A missing
        /// group throws ApplicationException with reason 16022, and a repeated label throws
        /// InvalidSetupException with reason 16025.
        /// </summary>
        private void LoadFullAddressInfo(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(AddressInfoBase), "LoadFullAddressInfo"))
            {
                // The // axis finds the group at any depth; if several groups share the number,
                // only the first in document order is read.
                XElement xAddrGroup = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='7100']");
                if (xAddrGroup == null)
                {
                    ApplicationException ex = new ApplicationException(Resources.FullAddressInfoNotFound);
                    ex.Data["ExceptionReason"] = "16022";
                    throw ex;
                }

                // Each direct child is one field, and its own children hold the settings that
                // FieldLayoutFull parses.
                foreach (XElement fieldNode in xAddrGroup.Elements())
                {
                    FieldLayoutFull fullAddrField = new FieldLayoutFull(fieldNode);

                    // The dictionary is created on the first child rather than up front, so a
                    // group with no children leaves the property null.
                    if (FullAddressInfo == null)
                    {
                        FullAddressInfo = new Dictionary<AddressLabels, FieldLayout>();
                    }

                    // A duplicate stops the load, but the labels already added stay in the
                    // dictionary.
                    if (FullAddressInfo.ContainsKey(fullAddrField.Label))
                    {
                        InvalidSetupException ex = new InvalidSetupException(Resources.AddressInfoBase_DuplicateAddressLabel);
                        ex.Data["ExceptionReason"] = "16025";
                        throw ex;
                    }

                    FullAddressInfo.Add(fullAddrField.Label, fullAddrField);
                }
            }
        }

        /// <summary>
        /// Uses the same pattern as LoadFullAddressInfo for the optional group 8200, building
        /// DiscreteFieldLayoutFull entries; its duplicate error carries no ExceptionReason.
        /// </summary>
        private void LoadDiscreteFullAddressInfo(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(AddressInfoBase), "LoadDiscreteFullAddressInfo"))
            {
                XElement xDicreteAddrGroup = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='8200']");

                // Since Discrete Address field is not mandatory we can return. 
                if (xDicreteAddrGroup == null)
                {
                    return;
                }

                foreach (XElement fieldNode in xDicreteAddrGroup.Elements())
                {
                    // Each field element becomes a DiscreteFieldLayoutFull, and its Label is the
                    // dictionary key checked below.
                    FieldLayout discreteFullAddrField = new DiscreteFieldLayoutFull(fieldNode);

                    if (DiscreteFullAddressInfo == null)
                    {
                        DiscreteFullAddressInfo = new Dictionary<AddressLabels, FieldLayout>();
                    }

                    if (DiscreteFullAddressInfo.ContainsKey(discreteFullAddrField.Label))
                    {
                        InvalidSetupException ex = new InvalidSetupException(Resources.AddressInfoBase_DuplicateAddressLabel);
                        throw ex;
                    }

                    DiscreteFullAddressInfo.Add(discreteFullAddrField.Label, discreteFullAddrField);
                }
            }
        }

        /// <summary>
        /// Reads the required group 7200 into CondensedAddressInfo through FieldLayoutCondensed,
        /// with reason 16028 for a missing group and 16031 for a duplicate label.
        /// </summary>
        private void LoadCondensedAddressInfo(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(AddressInfoBase), "LoadCondensedAddressInfo"))
            {
                XElement xAddrGroup = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='7200']");
                if (xAddrGroup == null)
                {
                    ApplicationException ex = new ApplicationException(Resources.CondensedAddNotFound);
                    ex.Data["ExceptionReason"] = "16028";
                    throw ex;
                }

                foreach (XElement fieldNode in xAddrGroup.Elements())
                {
                    FieldLayout condensedAddrField = new FieldLayoutCondensed(fieldNode);

                    if (CondensedAddressInfo == null)
                    {
                        CondensedAddressInfo = new Dictionary<AddressLabels, FieldLayout>();
                    }

                    if (CondensedAddressInfo.ContainsKey(condensedAddrField.Label))
                    {
                        InvalidSetupException ex = new InvalidSetupException(Resources.AddressInfoBase_DuplicateAddressLabel);
                        ex.Data["ExceptionReason"] = "16031";
                        throw ex;
                    }

                    CondensedAddressInfo.Add(condensedAddrField.Label, condensedAddrField);
                }
            }
        }

        /// <summary>
        /// Reads the optional group 8300 into DiscreteCondensedAddressInfo through
        /// DiscreteFieldLayoutCondensed; as in the discrete full loader, a duplicate throws without
        /// a reason code.
        /// </summary>
        private void LoadDiscreteCondensedAddressInfo(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(AddressInfoBase), "LoadDiscreteCondensedAddressInfo"))
            {
                XElement xDicreteAddrGroup = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='8300']");

                // Since Discrete Address field is not mandatory we can return. 
                if (xDicreteAddrGroup == null)
                {
                    return;
                }

                foreach (XElement fieldNode in xDicreteAddrGroup.Elements())
                {
                    FieldLayout discreteFullAddrField = new DiscreteFieldLayoutCondensed(fieldNode);

                    if (DiscreteCondensedAddressInfo == null)
                    {
                        DiscreteCondensedAddressInfo = new Dictionary<AddressLabels, FieldLayout>();
                    }

                    if (DiscreteCondensedAddressInfo.ContainsKey(discreteFullAddrField.Label))
                    {
                        InvalidSetupException ex = new InvalidSetupException(Resources.AddressInfoBase_DuplicateAddressLabel);
                        throw ex;
                    }

                    DiscreteCondensedAddressInfo.Add(discreteFullAddrField.Label, discreteFullAddrField);
                }
            }
        }

        /// <summary>
        /// Reads group 7300 into FormalAddressInfo as LayoutModifierFormal entries, which hold a
        /// line number and position instead of column layout. The reasons are 16034 for a missing
        /// group and 16037 for a duplicate label.
        /// </summary>
        private void LoadFormalAddressInfo(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(AddressInfoBase), "LoadFormalAddressInfo"))
            {
                XElement xFormAddrGroup = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='7300']");
                if (xFormAddrGroup == null)
                {
                    ApplicationException ex = new ApplicationException(Resources.FormalAddNotFound);
                    ex.Data["ExceptionReason"] = "16034";
                    throw ex;
                }

                foreach (XElement modifierNode in xFormAddrGroup.Elements())
                {
                    LayoutModifierFormal addrField = new LayoutModifierFormal(modifierNode);

                    if (FormalAddressInfo == null)
                    {
                        FormalAddressInfo = new Dictionary<AddressLabels, LayoutModifier>();
                    }

                    if (FormalAddressInfo.ContainsKey(addrField.Label))
                    {
                        InvalidSetupException ex = new InvalidSetupException(Resources.AddressInfoBase_DuplicateAddressLabel);
                        ex.Data["ExceptionReason"] = "16037";
                        throw ex;
                    }

                    FormalAddressInfo.Add(addrField.Label, addrField);
                }
            }
        }

        /// <summary>
        /// Mirrors the formal loader for group 7400 with LayoutModifierInformal entries, using
        /// reasons 16040 and 16043.
        /// </summary>
        private void LoadInformalAddressInfo(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(AddressInfoBase), "LoadInformalAddressInfo"))
            {
                XElement xInFormAddrGroup = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='7400']");
                if (xInFormAddrGroup == null)
                {
                    ApplicationException ex = new ApplicationException(Resources.InformalAddressInfoNotFound);
                    ex.Data["ExceptionReason"] = "16040";
                    throw ex;
                }

                foreach (XElement modifierNode in xInFormAddrGroup.Elements())
                {
                    LayoutModifierInformal addrField = new LayoutModifierInformal(modifierNode);

                    if (InformalAddressInfo == null)
                    {
                        InformalAddressInfo = new Dictionary<AddressLabels, LayoutModifier>();
                    }

                    if (InformalAddressInfo.ContainsKey(addrField.Label))
                    {
                        InvalidSetupException ex = new InvalidSetupException(Resources.AddressInfoBase_DuplicateAddressLabel);
                        ex.Data["ExceptionReason"] = "16043";
                        throw ex;
                    }

                    InformalAddressInfo.Add(addrField.Label, addrField);
                }
            }
        }

        /// <summary>
        /// Maps each label in the optional group 7500 to its ProgrammingPoint string. A repeated
        /// label is not an error here: the first entry with a non-empty ProgrammingPoint is kept
        /// and later ones for that label are ignored.
        /// </summary>
        private void LoadAddressDefaultingInfo(XDocument xmlCountrySettingsDoc)
        {
            using (TraceWriter.StartBlock(typeof(AddressInfoBase), "LoadAddressDefaultingInfo"))
            {
                XElement xAddrDefaultingGroup = xmlCountrySettingsDoc.XPathSelectElement("//RELATED_GROUP[@number='7500']");

                // since this group is *not* mandatory, we can return
                if (xAddrDefaultingGroup == null)
                {
                    return;
                }

                foreach (XElement addrDefaultNode in xAddrDefaultingGroup.Elements())
                {
                    AddressDefaultingSetting defaultSetting = new AddressDefaultingSetting(addrDefaultNode);

                    // The dictionary is created before the filter below, so a group whose entries
                    // all lack a ProgrammingPoint gives an empty but non-null dictionary.
                    if (AddressDefaultingInfo == null)
                    {
                        AddressDefaultingInfo = new Dictionary<AddressLabels, string>();
                    }

                    // No need to read any setting not defined for this site
                    if (!AddressDefaultingInfo.ContainsKey(defaultSetting.Label) && !string.IsNullOrEmpty(defaultSetting.ProgrammingPoint))
                    {
                        AddressDefaultingInfo.Add(defaultSetting.Label, defaultSetting.ProgrammingPoint);
                    }
                }
            }
        }
    }
}
