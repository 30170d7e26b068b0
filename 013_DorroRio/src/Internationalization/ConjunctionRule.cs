using System;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Describes a grammatical rule for producing a contextual term.
    /// </summary>
    public sealed class ConjunctionRule
    {
        /// <summary>
        /// An integer the caller can set to store a known coding value for this rule. This value is passed through from the configuration source.
        /// </summary>
        /// <remarks>
        /// The canonical source for I18N rule data is an XML configuration file.
        /// The rule XElement has a child element named ENGLISHCONJ. It has an attribute named value,
        /// and the value of the attribute can be parsed into a whole number.
        /// The consuming application can use this integer as an indication of the category of grammatical rule described by this instance.
        /// The enum ConjunctionRuleEnglishName defines default values for the integers that the consumer expected to see.
        /// </remarks>
        public ConjunctionRuleEnglishName CategoryID { get; set; }

        /// <summary>
        /// An textual description the caller can set to store metadata about this rule. This value is passed through from the configuration source.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// A text description of this rule presented in an abbreviated form.
        /// </summary>
        /// <remarks>
        /// This property is populated from an XML configuration file.
        /// The CONJABBR element is expected to have a value attribute which contains the string.
        /// </remarks>
        public string Abbreviation { get; set; }

        /// <summary>
        /// RuleType is a whole number that describes the language usage rule. 
        /// </summary>
        /// <remarks>
        /// If the value of RuleType is represented in XML, it is in a CONJRULE element with a value attribute.
        /// </remarks>
        public ConjunctionRuleType RuleType { get; set; }

        /// <summary>
        /// Conjunction is a string that splits two parts of a phrase.
        /// </summary>
        /// <remarks>
        /// The primary use of Conjunction is to describe the expected output to the user for this rule. 
        /// If created from XML, the CONJTEXT element contains this attribute in its value.
        /// </remarks>
        public string Conjunction { get; set; }

        /// <summary>
        /// ListBegin is a string that is added to the beginning of a list of content variables.
        /// 
        /// ListBegin are imported from an XML file with the Element tag name 'LISTBEGIN'.
        /// </summary>
        public string ListBegin { get; set; }

        /// <summary>
        /// ElementPrefix is a string that is added to the beginning of each element in a phrase.
        /// </summary>
        /// <remarks>
        /// If created from XML, the ELEMPREFIX element contains this value in its value attribute.
        /// </remarks>
        public string ElementPrefix { get; set; }

        /// <summary>
        /// Public constructor. Publicly visible purely for de-serialization purposes.
        /// </summary>
        public ConjunctionRule()
        {
        }

        /// <summary>
        /// Initializes the type from an XML representation. The name of the element is ignored.
        /// </summary>
        /// <param name="ruleXml"></param>
        internal ConjunctionRule(System.Xml.Linq.XElement ruleXml)
        {
            // Each child element is read in document order, so a tag that appears twice leaves the
            // last non-empty value in place. The parent element's name is never checked.
            foreach (System.Xml.Linq.XElement element in ruleXml.Elements())
            {
                // A child element without a value attribute makes Attribute return null, so this
                // line throws NullReferenceException rather than skipping that child.
                string value = element.Attribute("value").Value;
                // An empty or missing value keeps the property at its default instead of
                // overwriting it, so an empty attribute cannot clear a value set by an earlier
                // duplicate tag.
                if (String.IsNullOrEmpty(value))
                {
                    continue;
                }

                // Only the local name is matched, so namespace prefixes are ignored. The match is
                // case-sensitive, and unknown tags fall through without error.
                switch (element.Name.LocalName)
                {
                    case "ENGLISHCONJ":
                        int conjID;
                        // A value that does not parse as Int32 leaves CategoryID unchanged. Any
                        // integer that parses is cast, even one with no named enum member.
                        if (Int32.TryParse(value, out conjID))
                        {
                            this.CategoryID = (ConjunctionRuleEnglishName)conjID;
                        }
                        break;
                    case "LOCALECONJ":
                        this.DisplayName = value;
                        break;
                    case "CONJABBR":
                        this.Abbreviation = value;
                        break;
                    case "CONJRULE":
                        int ruleType;
                        // Same rule as ENGLISHCONJ: an unparseable value keeps the current
                        // RuleType, and any parsed integer is cast without checking it against the
                        // enum.
                        if (Int32.TryParse(value, out ruleType))
                        {
                            this.RuleType = (ConjunctionRuleType)ruleType;
                        }
                        break;
                    case "CONJTEXT":
                        this.Conjunction = value;
                        break;
                    case "LISTBEGIN":
                        this.ListBegin = value;
                        break;
                    case "ELEMPREFIX":
                        this.ElementPrefix = value;
                        break;
                }
            }
        }
    }
}
