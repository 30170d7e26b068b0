using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DorroRio.Attributes;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// A serializable wrapper for a PatientView.Validation.Regex instance.
    /// The properties are lifted as is from that class.
    /// </summary>
    [Serializable]
    [DataContract]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [NotBindable]
    public class ValidationRegex
    {
        /// <summary>
        /// Converts the format given in the XML file (e.g., ANNN) to a regular expression.
        /// </summary>
        /// <param name="displayFormat">The format given in the XML file.</param>
        internal ValidationRegex(string displayFormat)
        {
            // Empty is rejected as well as null, and both throw ArgumentNullException tagged with
            // ExceptionReason 16019.
            if (string.IsNullOrEmpty(displayFormat))
            {
                ArgumentNullException argNullException = new ArgumentNullException("displayFormat", "A displayFormat value is required to create a ValidationRegex.");
                argNullException.Data["ExceptionReason"] = "16019";
                throw argNullException;
            }

            // For "AN-N" the result is CompleteRegex "^([A-Z][0-9])[^0-9A-Z]?([0-9])$",
            // PartialRegex "^[A-Z][0-9]?[^0-9A-Z]?[0-9]?$" and FormatReplace "$1-$2".
            this.CompleteRegex = "^";
            this.PartialRegex = "^";
            // regexGroup collects the classes of the current run of mask characters. It reaches
            // CompleteRegex as a capture group only when a fixed character or the end of the mask
            // closes it.
            string regexGroup = null;
            int groupNum = 0;

            for (int i = 0; i < displayFormat.Length; i++)
            {
                char char1 = displayFormat[i];

                // A backslash that is the last character is not an escape. It falls through as a
                // fixed character.
                if (char1 == '\\' && i != displayFormat.Length - 1)
                {
                    // Escape next character
                    i++;
                    // i already points past the backslash, so i > 1 means the escape is not the
                    // first unit of the mask. Only the first unit is mandatory in PartialRegex.
                    this.ConvertEscapedCharacter(displayFormat[i], ref regexGroup, ref groupNum, isOptional: i > 1);
                }
                else
                {
                    // Every character after the first is optional in the partial regex
                    this.ConvertPatternCharacter(char1, ref regexGroup, ref groupNum, isOptional: i > 0);
                }
            }

            if (!string.IsNullOrEmpty(regexGroup))
            {
                // Closes the trailing run. Without this, the final mask characters would be
                // missing from CompleteRegex and FormatReplace.
                this.EndRegexGroup(ref regexGroup, ref groupNum);
            }

            this.CompleteRegex += "$";
            this.PartialRegex += "$";
        }

        /// <summary>
        /// Gets or sets the complete regex.
        /// </summary>
        /// <value>The complete regex.</value>
        [DataMember(Name = "complete")]
        public string CompleteRegex { get; set; }

        /// <summary>
        /// Gets or sets the partial regex.
        /// </summary>
        /// <value>The partial regex.</value>
        [DataMember(Name = "partial")]
        public string PartialRegex { get; set; }

        /// <summary>
        /// Gets or sets the format replace.
        /// </summary>
        /// <value>The format replace.</value>
        [DataMember(Name = "format")]
        public string FormatReplace { get; set; }

        /// <summary>
        /// Converts a pattern format character in the pattern format to its corresponding character class in the regular expression.
        /// <para>For example, 
        /// <para>'A' &rarr; '[A-Z]'
        /// <para>'N' &rarr; '[0-9]'
        /// <para>'Z' &rarr; '[0-9A-Z]'.</para>
        /// </summary>
        /// <param name="patternChar">The character in the displayFormat.</param>
        /// <param name="regexGroup">The regex group for the character class.</param>
        /// <param name="groupNum">The group number.</param>
        /// <param name="isOptional">True if optional character, false otherwise.</param>
        private void ConvertPatternCharacter(char patternChar, ref string regexGroup, ref int groupNum, bool isOptional)
        {
            string characterToAdd;

            switch (patternChar)
            {
                case 'A': // alpha-only
                    characterToAdd = "[A-Z]";
                    break;
                case 'N': // numeric-only
                    characterToAdd = "[0-9]";
                    break;
                case 'Z': // alpha-numeric
                    characterToAdd = "[0-9A-Z]";
                    break;
                default: // fixed
                    // A fixed character ends the current group, so each run of A/N/Z characters
                    // becomes its own numbered group.
                    if (!string.IsNullOrEmpty(regexGroup))
                    {
                        this.EndRegexGroup(ref regexGroup, ref groupNum);
                    }

                    // The regex accepts any single non-alphanumeric character, or none, where the
                    // fixed character stands. FormatReplace puts the literal character back.
                    characterToAdd = "[^0-9A-Z]?";
                    this.CompleteRegex += characterToAdd;
                    this.PartialRegex += characterToAdd;
                    this.FormatReplace += patternChar;
                    return;
            }

            regexGroup += characterToAdd;
            // Only PartialRegex gets the class here; CompleteRegex receives it later through
            // regexGroup. The classes match upper-case letters only.
            this.PartialRegex += characterToAdd + (isOptional ? "?" : null);
        }

        /// <summary>
        /// Converts an escape character in the pattern format to its corresponding character class in the regular expression.
        /// <para>For example, 
        /// <para>'A' &rarr; '[A]'
        /// <para>'9' &rarr; '[9]'.</para>
        /// </summary>
        /// <param name="patternChar">The character in the displayFormat.</param>
        /// <param name="regexGroup">The regex group for the character class.</param>
        /// <param name="groupNum">The group number.</param>
        /// <param name="isOptional">True if optional character, false otherwise.</param>
        private void ConvertEscapedCharacter(char patternChar, ref string regexGroup, ref int groupNum, bool isOptional)
        {
            // The escaped character joins the capture group, so FormatReplace reproduces it from
            // the input instead of adding it as a literal.
            string characterToAdd = "[" + patternChar + "]";
            regexGroup += characterToAdd;
            this.PartialRegex += characterToAdd + (isOptional ? "?" : null);
        }

        /// <summary>
        /// Ends a regex group, and updates the complete regex and format replace properties.
        /// </summary>
        /// <param name="regexGroup">The regex group.</param>
        /// <param name="groupNum">The group number.</param>
        private void EndRegexGroup(ref string regexGroup, ref int groupNum)
        {
            this.CompleteRegex += "(" + regexGroup + ")";
            // Pre-increment numbers the groups from 1, matching the $1, $2 replacement syntax of
            // .NET regular expressions.
            this.FormatReplace += "$" + ++groupNum;
            regexGroup = null;
        }
    }
}
