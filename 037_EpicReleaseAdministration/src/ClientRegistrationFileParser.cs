/*
 * Validates and reads registration text made of named sections, each enclosed by "-----BEGIN
 * name-----" and "-----END name-----" lines. Validation walks the lines while tracking the
 * currently open section and the names already seen. Extraction finds one named section by text
 * search, takes what lies between its tags and parses it as a Guid. The two operations are
 * independent, so extraction does not require the text to pass validation first.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Epic.Release.Administration
{
    public class ClientRegistrationFileParser : IClientRegistrationFileParser
    {
        public const string EpicGuidSection = "EPIC GUID";

        /// <summary>
        /// Blank lines are ignored, and every other line must lie inside a section. Sections may
        /// not nest or repeat, an END name must match the open section exactly, and the text must
        /// end with no section open. Text with no lines to check, such as an empty string, is
        /// valid. For example, BEGIN A, x, END A, BEGIN A fails at the second BEGIN A because A was
        /// already seen.
        /// </summary>
        public bool IsRegistrationFileContentFormatValid(string registrationFileContents)
        {
            bool hasOpeningTag = false;
            string openingSection = "";
            var sectionsEncountered = new Dictionary<string, int>();

            foreach (string line in registrationFileContents.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
            {
                string trimmedLine = line.Trim();

                if (string.IsNullOrWhiteSpace(trimmedLine))
                {
                    continue;
                }

                // The pattern is not anchored, so a tag embedded anywhere in a trimmed line still
                // counts as an opening tag.
                Match openMatch = Regex.Match(trimmedLine, @"-----BEGIN (.*)-----");

                if (openMatch.Success)
                {
                    if (hasOpeningTag)
                    {
                        // Cannot have two opening tags in a row.
                        return false;
                    }

                    openingSection = openMatch.Groups[1].Value;
                    // The dictionary serves only as a set of seen names; its values are never
                    // read.
                    if (sectionsEncountered.TryGetValue(openingSection, out _))
                    {
                        // Cannot have two instances of the same section; there must be only one unique section per file.
                        return false;
                    }

                    sectionsEncountered[openingSection] = 1;
                    hasOpeningTag = true;
                }
                else
                {
                    Match closeMatch = Regex.Match(trimmedLine, @"-----END (.*)-----");

                    if (closeMatch.Success)
                    {
                        // The name comparison is ordinal and case-sensitive, so END a does not
                        // close BEGIN A.
                        if (!hasOpeningTag || !closeMatch.Groups[1].Value.Equals(openingSection))
                        {
                            return false;
                        }

                        hasOpeningTag = false;
                    }
                    else if (!hasOpeningTag)
                    {
                        // Text is outside of a section and therefore invalid
                        return false;
                    }
                }
            }

            // Valid only if the last section was closed.
            return !hasOpeningTag;
        }

        /// <summary>
        /// Any failure, including missing tags or text that is not a Guid, is caught and reported
        /// as false with Guid.Empty.
        /// </summary>
        public bool TryGetGuidFromRegistrationFile(string registrationFileContents, string section, out Guid guid)
        {
            string openingTag = $"-----BEGIN {section}-----";
            string closingTag = $"-----END {section}-----";

            try
            {
                int openingIndex = registrationFileContents.IndexOf(openingTag, StringComparison.Ordinal);

                if (openingIndex < 0)
                {
                    throw new InvalidOperationException();
                }

                // Moves past the opening tag so the closing-tag search and the substring both
                // start at the section's content.
                openingIndex += openingTag.Length;
                // This value is really the content length: the closing tag's position minus the
                // content start. If the closing tag is absent, IndexOf gives -1 and the
                // subtraction makes it negative. For example, content starting at 17 with the
                // closing tag at 56 gives a length of 39.
                int closingIndex = registrationFileContents.IndexOf(closingTag, openingIndex, StringComparison.Ordinal) - openingIndex;

                if (closingIndex < 0)
                {
                    throw new InvalidOperationException();
                }

                var sectionValue = registrationFileContents.Substring(openingIndex, closingIndex).Trim();
                // The Guid constructor throws FormatException for malformed text, which the catch
                // below turns into false.
                guid = new Guid(sectionValue);
                return true;
            }
            catch
            {
                guid = Guid.Empty;
                return false;
            }
        }
    }
}
