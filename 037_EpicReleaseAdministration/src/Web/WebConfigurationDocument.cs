using Epic.Release.Xml;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Defines Web.Config file settings.
    /// </summary>
    public sealed class WebConfigurationDocument : XmlConfigurationDocument, IWebConfigurationDocument
    {
        #region Private Values
        /// <summary>
        /// Default machine key validation algorithm.
        /// </summary>
        private const MachineKeyValidationAlgorithm DefaultMachineKeyValidationAlgorithm = MachineKeyValidationAlgorithm.AES;

        /// <summary>
        /// Default decryption attribute value.
        /// </summary>
        private const MachineKeyDecryptionAlgorithm DefaultDecryptionAttributeValue = MachineKeyDecryptionAlgorithm.AES;

        /// <summary>
        /// The MachineKeyAutoGenerate string used to set the machineKey's decryptionKey and validationKey
        /// </summary>
        private const string MachineKeyAutoGenerate = "AutoGenerate,IsolateApps";

        /// <summary>
        /// The decryption attribute string
        /// </summary>
        private const string DecryptionAttribute = "decryption";

        /// <summary>
        /// The decryption key attribute string
        /// </summary>
        private const string DecryptionKeyAttribute = "decryptionKey";

        /// <summary>
        /// The validation attribute string.
        /// </summary>
        private const string ValidationAttribute = "validation";

        /// <summary>
        /// The validation key attribute string.
        /// </summary>
        private const string ValidationKeyAttribute = "validationKey";

        /// <summary>
        /// The machine key section string.
        /// </summary>
        private const string MachineKeySectionXPath = "configuration/system.web/machineKey";
        #endregion Private Values

        #region Public Values

        /// <summary>
        /// The web configuration document relative path.
        /// </summary>
        public const string RelativePath = "web.config";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="T:WebConfigurationDocument"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public WebConfigurationDocument(string fileName)
            : base(fileName)
        {
        }

        #endregion

        #region IWebConfigurationDocument Members

        /// <summary>
        /// Gets the section name to use for registering an IConfigurationSectionHandler type.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <returns>The section name</returns>
        /// <exception cref="Exception">Thrown if the type is not found.</exception>
        public string GetConfigSectionName(string typeName)
        {
            // typeName is spliced into an XPath starts-with test, so it matches by prefix: "A.B"
            // also matches a section of type "A.BC, Asm". The section's name attribute is
            // returned.
            string sectionName = GetElementAttribute("configuration/configSections/section[starts-with(@type,'" + typeName + "')]", "name");
            // A missing section and a section with an empty name attribute both end in the
            // exception.
            if (string.IsNullOrEmpty(sectionName))
            {
                throw new Exception("Cannot find configuration section for type " + typeName + ".");
            }

            return sectionName;
        }

        /// <summary>
        /// Calculates an expression with the specified section name.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="expressionFormat">The expression format.</param>
        /// <returns>The calculated expression</returns>
        public string GetExpressionForConfigSection(string typeName, string expressionFormat)
        {
            return GetExpressionForConfigSection(typeName, expressionFormat, false);
        }

        /// <summary>
        /// Calculates an expression with the specified section name.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="expressionFormat">The expression format.</param>
        /// <param name="autoCreate">if set to <c>true</c> [auto create].</param>
        /// <returns>The calculated expression</returns>
        /// <exception cref="InvalidOperationException">Thrown when adding an element fails.</exception>
        public string GetExpressionForConfigSection(string typeName, string expressionFormat, bool autoCreate)
        {
            string sectionName = GetConfigSectionName(typeName);

            // expressionFormat takes the section name as {0}. With section "mySection",
            // "configuration/{0}/add" becomes "configuration/mySection/add".
            string xpath = string.Format(CultureInfo.InvariantCulture, expressionFormat, sectionName);
            // With autoCreate the section is created as needed. Otherwise a missing element throws
            // rather than returning a path that matches nothing.
            if (autoCreate)
            {
                EnsureConfigSection(xpath);
            }
            else if (GetElement(xpath) == null)
            {
                throw new InvalidOperationException("No configuration section was found that matches the expression " + xpath);
            }

            return xpath;
        }

        /// <summary>
        /// Ensures the existence of Machine Keys.
        /// </summary>
        /// <param name="useStaticKeys">if set to <c>true</c>, the decryptionKey and validationKey will be static and can centralize encryption/decryption across instances.</param>
        /// <param name="decryptionAlgorithm">The AES or 3DES algorithm used for encryption and decryption.</param>
        /// <param name="decryptionKeyValue">The decryption key value.</param>
        /// <param name="validationAlgorithm">The MD5, AES, SHA1, or HMACSHA256 algorithm used for validation.</param>
        /// <param name="validationKeyValue">The validation key value.</param>
        public void EnsureMachineKey(bool useStaticKeys,MachineKeyDecryptionAlgorithm decryptionAlgorithm, string decryptionKeyValue, MachineKeyValidationAlgorithm validationAlgorithm, string validationKeyValue)
        {
            // Writes only when the current values fail the check. With static keys and no key
            // given, any existing hex key of the right length passes, so keys already generated
            // are kept rather than replaced on every run.
            if (!CheckMachineKey(useStaticKeys, decryptionAlgorithm, decryptionKeyValue, validationAlgorithm, validationKeyValue))
            {
                SetMachineKey(useStaticKeys, decryptionAlgorithm, decryptionKeyValue, validationAlgorithm, validationKeyValue);
            }
        }

        /// <summary>
        /// Sets the machine key.
        /// </summary>
        /// <param name="decryptionKeyValue">The decryption key value.</param>
        /// <param name="validationKeyValue">The validation key value.</param>
        public void SetMachineKey(string decryptionKeyValue, string validationKeyValue)
        {
            // Uses non-static keys with AES decryption and validation, so an empty key becomes
            // AutoGenerate,IsolateApps.
            SetMachineKey(false, decryptionKeyValue, DefaultMachineKeyValidationAlgorithm, validationKeyValue);
        }

        /// <summary>
        /// Sets the machine key.
        /// </summary>
        /// <param name="useStaticKeys">if set to <c>true</c>, the decryptionKey and validationKey will be static and can centralize encryption/decryption across instances.</param>
        /// <param name="decryptionKeyValue">The decryption key value.</param>
        /// <param name="validationAlgorithm">The validation algorithm.</param>
        /// <param name="validationKeyValue">The validation key value.</param>
        public void SetMachineKey(bool useStaticKeys, string decryptionKeyValue, MachineKeyValidationAlgorithm validationAlgorithm, string validationKeyValue)
        {
            SetMachineKey(useStaticKeys, DefaultDecryptionAttributeValue, decryptionKeyValue, validationAlgorithm, validationKeyValue);
        }

        /// <summary>
        /// Sets the machine key.
        /// </summary>
        /// <param name="useStaticKeys">if set to <c>true</c>, the decryptionKey and validationKey will be static and can centralize encryption/decryption across instances.</param>
        /// <param name="decryptionAlgorithm">The AES or 3DES algorithm used for encryption and decryption.</param>
        /// <param name="decryptionKeyValue">The decryption key value.</param>
        /// <param name="validationAlgorithm">The validation algorithm.</param>
        /// <param name="validationKeyValue">The validation key value.</param>
        public void SetMachineKey(bool useStaticKeys, MachineKeyDecryptionAlgorithm decryptionAlgorithm, string decryptionKeyValue, MachineKeyValidationAlgorithm validationAlgorithm, string validationKeyValue)
        {
            // If no machine key is given generate a good pair
            if (string.IsNullOrEmpty(decryptionKeyValue) || string.IsNullOrEmpty(validationKeyValue))
            {
                // Reached when at least one key is missing. A key that was supplied is kept, and
                // only the missing one is filled in.
                if (useStaticKeys)
                {
                    // Static keys are hex strings sized for each algorithm. Both are generated,
                    // but only the ones not supplied are used.
                    var machineKeyAlgorithmLengthMapping = new MachineKeyAlgorithmLengthMapping();
                    MachineKeyLength validationKeyLength = machineKeyAlgorithmLengthMapping.GetValidationKeyLength(validationAlgorithm);
                    MachineKeyLength decryptionKeyLength = machineKeyAlgorithmLengthMapping.GetDecryptionKeyLength(decryptionAlgorithm);

                    IisFunctions.GenerateMachineKeyValues(out string decryptionKeyValueTemp, decryptionKeyLength, out string validationKeyValueTemp, validationKeyLength);
                    if (string.IsNullOrEmpty(decryptionKeyValue))
                    {
                        decryptionKeyValue = decryptionKeyValueTemp;
                    }

                    if (string.IsNullOrEmpty(validationKeyValue))
                    {
                        validationKeyValue = validationKeyValueTemp;
                    }
                }
                else
                {
                    // Without static keys, ASP.NET derives keys at runtime and isolates them per
                    // application, so they differ across servers.
                    if (string.IsNullOrEmpty(decryptionKeyValue))
                    {
                        decryptionKeyValue = MachineKeyAutoGenerate;
                    }

                    if (string.IsNullOrEmpty(validationKeyValue))
                    {
                        validationKeyValue = MachineKeyAutoGenerate;
                    }
                }
            }

            // Strips leading underscores from the enum member name so the attribute gets the bare
            // algorithm name; a C# identifier cannot start with a digit.
            string validation = validationAlgorithm.ToString().TrimStart('_');
            string decryption = decryptionAlgorithm.ToString().TrimStart('_');

            // The machineKey element is ensured before the four attribute writes that address it.
            EnsureConfigSection(MachineKeySectionXPath);
            SetElementAttribute(MachineKeySectionXPath, DecryptionAttribute, decryption);
            SetElementAttribute(MachineKeySectionXPath, DecryptionKeyAttribute, decryptionKeyValue);
            SetElementAttribute(MachineKeySectionXPath, ValidationAttribute, validation);
            SetElementAttribute(MachineKeySectionXPath, ValidationKeyAttribute, validationKeyValue);
        }

        /// <summary>
        /// Determines whether [is machine key set] [the specified decryption key value].
        /// </summary>
        /// <param name="useStaticKeys">if set to <c>true</c> [use static keys].</param>
        /// <param name="decryptionKeyValue">The decryption key value.</param>
        /// <param name="validationAlgorithm">The validation algorithm.</param>
        /// <param name="validationKeyValue">The validation key value.</param>
        /// <returns>True or false.</returns>
        public bool CheckMachineKey(bool useStaticKeys, string decryptionKeyValue, MachineKeyValidationAlgorithm validationAlgorithm, string validationKeyValue)
        {
            // The decryption algorithm defaults to AES, matching the SetMachineKey overloads.
            return CheckMachineKey(useStaticKeys, DefaultDecryptionAttributeValue, decryptionKeyValue, validationAlgorithm, validationKeyValue);
        }

        /// <summary>
        /// Determines whether [is machine key set] [the specified use static keys].
        /// </summary>
        /// <param name="useStaticKeys">if set to <c>true</c> [use static keys].</param>
        /// <param name="decryptionAlgorithm">The decryption algorithm.</param>
        /// <param name="decryptionKeyValue">The decryption key value.</param>
        /// <param name="validationAlgorithm">The validation algorithm.</param>
        /// <param name="validationKeyValue">The validation key value.</param>
        /// <returns>True or false.</returns>
        public bool CheckMachineKey(bool useStaticKeys, MachineKeyDecryptionAlgorithm decryptionAlgorithm, string decryptionKeyValue, MachineKeyValidationAlgorithm validationAlgorithm, string validationKeyValue)
        {
            return CheckMachineKey(useStaticKeys, decryptionAlgorithm, decryptionKeyValue, validationAlgorithm, validationKeyValue, new MachineKeyAlgorithmLengthMapping());
        }

        internal bool CheckMachineKey(bool useStaticKeys, MachineKeyDecryptionAlgorithm decryptionAlgorithm, string decryptionKeyValue, MachineKeyValidationAlgorithm validationAlgorithm, string validationKeyValue, MachineKeyAlgorithmLengthMapping machineKeyAlgorithmLengthMapping)
        {
            // The length enum is treated as a bit count. Each hex digit holds 4 bits, so a value
            // of 256 gives 64 hex characters.
            int decryptionKeyLength = (int)machineKeyAlgorithmLengthMapping.GetDecryptionKeyLength(decryptionAlgorithm) / 4;
            int validationKeyLength = (int)machineKeyAlgorithmLengthMapping.GetValidationKeyLength(validationAlgorithm) / 4;
            string validationAlgorithmAttribute = validationAlgorithm.ToString().TrimStart('_');
            string decryptionAlgorithmAttribute = decryptionAlgorithm.ToString().TrimStart('_');

            // Algorithm names are compared without regard to case. All four parts must pass for
            // the key to count as set.
            return string.Equals(GetElementAttribute(MachineKeySectionXPath, DecryptionAttribute), decryptionAlgorithmAttribute, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(GetElementAttribute(MachineKeySectionXPath, ValidationAttribute), validationAlgorithmAttribute, StringComparison.OrdinalIgnoreCase) &&
                   CheckSingleKey(useStaticKeys, decryptionKeyLength, decryptionKeyValue, GetElementAttribute(MachineKeySectionXPath, DecryptionKeyAttribute)) &&
                   CheckSingleKey(useStaticKeys, validationKeyLength, validationKeyValue, GetElementAttribute(MachineKeySectionXPath, ValidationKeyAttribute));
        }

        /// <summary>
        /// An empty actual value always fails. A given expected value must equal the actual one,
        /// ignoring case, with no format check. With no expected value, static keys need exactly
        /// hexKeyLength hex digits, and non-static keys need the AutoGenerate,IsolateApps text.
        /// </summary>
        private bool CheckSingleKey(bool useStaticKeys, int hexKeyLength, string expectedValue, string actualValue)
        {
            // The doubled braces give literal braces around the length, so 64 yields
            // ^[0-9A-F]{64}$.
            string expressionString = $"^[0-9A-F]{{{hexKeyLength}}}$";

            if (string.IsNullOrEmpty(actualValue))
            { 
                //No ActualValue, all options false
                return false;
            }

            //There is an actualValue
            if (!string.IsNullOrEmpty(expectedValue))
            {
                //There is an expected value, the actual and expected values should match
                // If it does not match (case insensitive), return false.
                if (!string.Equals(expectedValue, actualValue, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            //if there is no expectced value
            else if (useStaticKeys)
            {
                // NO EXPECTED KEY SET, SO VALUE MUST MATCH what is in template or auto gen
                if (!Regex.IsMatch(actualValue, expressionString, RegexOptions.IgnoreCase))
                {
                    return false;
                }
            }
            else if(!string.Equals(actualValue, MachineKeyAutoGenerate, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
