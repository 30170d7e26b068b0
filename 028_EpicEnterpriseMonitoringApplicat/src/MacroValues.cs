/*
 * Holds the values that ProcessMacros substitutes for @NAME@ placeholders in a text template. The
 * method scans the template once from one '@' to the next and matches names regardless of letter
 * case. Unknown names are copied through unchanged, and their closing '@' is reused as the opening
 * of the next candidate. A property that is null expands to nothing.
 */
using System;
using System.Text;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class MacroValues
    {
        public Int32 AlertID { get; set; }
        public Int32 ResourceID { get; set; }
        public String ResourceName { get; set; }
        public String LongResourceName { get; set; }
        public String LogTypeName { get; set; }
        public String LogTypeDescription { get; set; }
        public Int32 AttributeID { get; set; }
        public String AttributeName { get; set; }
        public String AttributeDescription { get; set; }
        public string AttributeValue { get; set; }
        public String Severity { get; set; }
        public String Threshold { get; set; }
        public String Context { get; set; }
        public String WhatToDo { get; set; }
        public String OtherAlertedUsers { get; set; }
        public String QualifierValues { get; set; }

        /// <summary>
        /// The template must not be null. foundMacro tells whether the last candidate was a known
        /// macro, and so whether text after previousIndex still needs to be written.
        /// </summary>
        public string ProcessMacros(string template)
        {
            bool foundMacro = true;
            StringBuilder sb = new StringBuilder();
            int previousIndex = -1;
            int index = template.IndexOf('@', 0);
            while (index >= 0)
            {
                int nextIndex = template.IndexOf('@', index + 1);
                // A lone '@' with no partner ends the scan and is copied as plain text, so "x@y"
                // comes back unchanged.
                if (nextIndex < 0)
                {
                    break;
                }
                // After an unknown candidate, its text up to the closing '@' has already been
                // written, so no literal gap is appended.
                if (foundMacro)
                {
                    sb.Append(template.Substring(previousIndex + 1, index - previousIndex - 1));
                }
                string originalMacro = template.Substring(index, nextIndex - index + 1);
                foundMacro = true;
                switch (originalMacro.ToUpper())
                {
                    case "@ALERTID@":
                        sb.Append(AlertID);
                        break;
                    case "@RESOURCEID@":
                        sb.Append(ResourceID);
                        break;
                    case "@RESOURCENAME@":
                        sb.Append(ResourceName);
                        break;
                    case "@LONGRESOURCENAME@":
                        sb.Append(LongResourceName);
                        break;
                    case "@ALERTSEVERITY@":
                        sb.Append(Severity);
                        break;
                    case "@ATTRIBUTEID@":
                        sb.Append(AttributeID);
                        break;
                    case "@ATTRIBUTENAME@":
                        sb.Append(AttributeName);
                        break;
                    case "@ATTRIBUTEDESC@":
                        sb.Append(AttributeDescription);
                        break;
                    case "@LOGTYPENAME@":
                        sb.Append(LogTypeName);
                        break;
                    case "@LOGTYPEDESC@":
                        sb.Append(LogTypeDescription);
                        break;
                    case "@ATTRIBUTEVALUE@":
                        sb.Append(AttributeValue);
                        break;
                    case "@THRESHOLD@":
                        sb.Append(Threshold);
                        break;
                    case "@CONTEXT@":
                        sb.Append(Context);
                        break;
                    case "@WHATTODO@":
                        sb.Append(WhatToDo);
                        break;
                    case "@OTHERALERTEDUSERS@":
                        sb.Append(OtherAlertedUsers);
                        break;
                    case "@QUALIFIERVALUES@":
                        sb.Append(QualifierValues);
                        break;
                    case "@DATAFILERMACHINENAME@":
                        // Expands to the name of the machine running this code, not a stored
                        // value.
                        sb.Append(System.Environment.MachineName);
                        break;
                    default:
                        foundMacro = false;
                        // Drops the trailing '@' so that character can start the next candidate.
                        // For example, "a@b@RESOURCEID@c" with ResourceID 5 writes "a", "@b", "5"
                        // and then "c", giving "a@b5c".
                        sb.Append(originalMacro.Substring(0, originalMacro.Length - 1));
                        break;
                }
                previousIndex = nextIndex;
                if (foundMacro)
                {
                    index = template.IndexOf('@', previousIndex + 1);
                }
                else
                {
                    index = previousIndex;
                }
            }
            // After an unknown last candidate, previousIndex points at its unwritten closing '@',
            // so the tail starts there; "a@b@c" therefore stays "a@b@c".
            if (foundMacro)
            {
                sb.Append(template.Substring(previousIndex + 1));
            }
            else
            {
                sb.Append(template.Substring(previousIndex));
            }
            return sb.ToString();
        }
    }
}
