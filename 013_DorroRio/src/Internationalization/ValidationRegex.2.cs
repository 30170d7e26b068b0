#region Using Statements

using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using DorroRio.Attributes;

#endregion

namespace DorroRio.Internationalization
{
    /// <summary>
    /// Contains three regular expressions to be used to validate user input fields.
    /// </summary>
    /// <remarks>Used by the InternationalUtils.GetFieldValidationRegex function.</remarks>
    [Serializable]
    [DataContract]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [NotBindable]
    public class ValidationRegex
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationRegex"/> class.
        /// </summary>
        internal ValidationRegex(string displayFormat)
        {
            // Both null and empty formats are rejected, because an empty mask would give patterns
            // that match only the empty string.
            if (string.IsNullOrEmpty(displayFormat))
            {
                // Display format is required for generation of this object.
                var ex = new System.ArgumentNullException("displayFormat", "A displayFormat value is required to create a ValidationRegex.");
                ex.Data["ExceptionReason"] = "16019";
                throw ex;
            }

            // Both patterns are anchored at the start and end, so the whole input has to match.
            this.CompleteRegex = "^";
            this.PartialRegex = "^";
            string optionalGroups = null;
            int groupNum = 0;
            for (int i = 0; i < displayFormat.Length; i++)
            {
                char c = displayFormat[i];
                // A trailing backslash has nothing to escape, so it falls through and is handled
                // as a literal separator.
                if (c == '\\' && i != displayFormat.Length - 1)
                {
                    // The escaped character is consumed here, so the loop skips it on the next
                    // pass.
                    i++;
                    c = displayFormat[i];
                    // At i > 1 an escaped character is optional in the partial pattern unless it
                    // opens the mask.
                    this.ConvertEscapedCharacter(c, ref optionalGroups, ref groupNum, isOptional: i > 1);
                }
                else
                {
                    // Only the first mask character is required in the partial pattern; every
                    // later 'A' or 'N' gets a trailing '?'.
                    this.ConvertPatternCharacter(c, ref optionalGroups, ref groupNum, isOptional: i > 0);
                }
            }
            // Closes the last run of A, N or escaped characters when the mask ends without a
            // separator.
            if (!string.IsNullOrEmpty(optionalGroups))
            {
                this.EndRegexGroup(ref optionalGroups, ref groupNum);
            }
            this.CompleteRegex += "$";
            this.PartialRegex += "$";
        }
        /// <summary>
        /// Parses a single non-escaped character from a custom editmask
        /// </summary>
        /// <param name="patternChar">Character representing a pattern portion of a custom editmask</param>
        /// <param name="regexGroup">Regular expression group that may be cached up to be turned into a capture group</param>
        /// <param name="groupNum">Number of regex capture groups added</param>
        /// <param name="isOptional">Whether or not the character may be omitted in the input text</param>
        private void ConvertPatternCharacter(char patternChar, ref string regexGroup, ref int groupNum, bool isOptional)
        {
            string regexGroupStr;
            switch (patternChar)
            {
                // Only uppercase letters match, so the input has to be uppercased before it is
                // checked.
                case 'A':
                    {
                        regexGroupStr = "[A-Z]";
                        regexGroup += regexGroupStr;
                        this.PartialRegex += regexGroupStr + (isOptional ? "?" : "");
                        break;
                    }
                case 'N':
                    {
                        regexGroupStr = "[0-9]";
                        regexGroup += regexGroupStr;
                        // Add in optional question mark to handle case when auto-jump fires on an optional character.
                        this.PartialRegex += regexGroupStr + (isOptional ? "?" : "");
                        break;
                    }
                // Any other character is a separator. It ends the current capture group and
                // accepts at most one non-alphanumeric character.
                default:
                    {
                        // Capture any open group
                        if (regexGroup != null && regexGroup != "")
                        {
                            this.EndRegexGroup(ref regexGroup, ref groupNum);
                        }
                        regexGroupStr = "[^0-9A-Z]?";
                        this.CompleteRegex += regexGroupStr;
                        this.PartialRegex += regexGroupStr;   // Intentionally non-optional
                        // The separator itself is written into the replacement, so formatted
                        // output always uses the mask's own separator.
                        this.FormatReplace += patternChar.ToString();
                        break;
                    }
            }
        }

        /// <summary>
        /// Adds an escaped character to the regular expression cached up to be turned into a capture group
        /// </summary>
        /// <param name="patternChar"></param>
        /// <param name="regexGroup"></param>
        /// <param name="groupNum"></param>
        /// <param name="isOptional"></param>
        private void ConvertEscapedCharacter(char patternChar, ref string regexGroup, ref int groupNum, bool isOptional)
        {
            // The character is put inside a class so regex metacharacters match literally. ']',
            // '^' and '\' would not.
            string regexGroupStr = "[" + patternChar.ToString() + "]";
            regexGroup += regexGroupStr;
            this.PartialRegex += regexGroupStr + (isOptional ? "?" : "");
        }

        /// <summary>
        /// Ends the open regex group and adds the result to the list.
        /// </summary>
        private void EndRegexGroup(ref string regexGroup, ref int groupNum)
        {
            // Capture groups exist only in the complete pattern. The partial pattern has no
            // groups, so FormatReplace applies to CompleteRegex only.
            this.CompleteRegex += "(" + regexGroup + ")";
            // Groups are numbered in order, for example mask "NNN-NNNN" gives the replacement
            // "$1-$2".
            this.FormatReplace += "$" + (++groupNum).ToString();
            regexGroup = null;
        }

        /// <summary>
        /// Regular expression to match the format expected by DisplayFormat
        /// </summary>
        [DataMember(Name = "complete")]
        public string CompleteRegex { get; set; }

        /// <summary>
        /// The "soft" regular expression checks that the value is valid for the first portion,
        /// so that errors can be reported even when there aren't enough characters to
        /// validate the entire regex.
        /// </summary>
        [DataMember(Name = "partial")]
        public string PartialRegex { get; set; }

        /// <summary>
        /// The parameter used to generate the format of the value.
        /// Of the form "($1) $2-$3" for example to format a display mask into a phone number format.
        /// </summary>
        [DataMember(Name = "format")]
        public string FormatReplace { get; set; }
    }
}
