/*
 * Parses a Sass colors file into a palette of groups, each holding color variables with one or
 * more values. GetPalette and GetPaletteWithNoGroups store the file and version on the instance,
 * derive the path relative to the parent directory, and share one pipeline. BuildColorSectionsList
 * splits the file into sections that each end with one variable line. BuildPalette then reads each
 * section's tag comments and variable line into a variable, merging sections that name the same
 * group. Because the file and version are kept in properties, each call overwrites what the
 * previous call set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Administration.Web.Branding.Color
{
    /// <inheritdoc cref="IColorPaletteFactory"/>
    public class ColorPaletteFactory : IColorPaletteFactory
    {
        /// <summary>
        /// Marks the end of the value list on a definition line. ColorPaletteWriter emits it after
        /// the values it writes.
        /// </summary>
        internal const string SassDefault = "!default";
        /// <summary>
        /// A loose test used only to decide where a section ends: a line that starts with $
        /// followed by a word character.
        /// </summary>
        internal const string RegExColorDefinition = "^[$][\\w]+";

        /// <summary>
        /// Tag comments are matched ignoring case anywhere after the first character of a line, and
        /// the trimmed text after the tag becomes the tag's value.
        /// </summary>
        internal const string SectionNameMatch = "@KuiperDisplayGroup";
        internal const string SectionDisplayExpandedMatch = "@KuiperDisplayCollapsed";
        internal const string ColorDescriptionMatch = "@KuiperDescription";
        internal const string ColorDisplayNameMatch = "@KuiperDisplayName";
        /// <summary>
        /// A stricter test used when reading values: a line with $name, a colon and a space, a
        /// value starting with # or $, and a semicolon as its very last character.
        /// </summary>
        internal const string ColorDefinitionLineRegEx = "^[$].+[:] [#$].+;$";

        /// <summary>
        /// Gets or sets the parent theme directory of the colors file.
        /// </summary>
        public IDirectoryInfo ParentDirectory { get; set; }
        /// <summary>
        /// Gets or sets the full color file path.
        /// </summary>
        public IFileInfo PaletteFile { get; set; }
        /// <summary>
        /// Gets or sets the file version of the color file.
        /// </summary>
        public Version PaletteFileVersion { get; set; }

        /// <summary>
        /// Creates a new instance of <see cref="ColorPaletteFactory"/> that assumes the given <paramref name="parentDirectory"/> has a parent theme directory.
        /// </summary>
        public ColorPaletteFactory(IDirectoryInfo parentDirectory)
        {
            ParentDirectory = parentDirectory
                ?? throw new ArgumentException("Invalid parent directory parameter");
        }

        /// <inheritdoc cref="IColorPaletteFactory.GetPalette" />
        public IColorPalette GetPalette(IFileInfo paletteFile, Version fileVersion)
        {
            PaletteFile = paletteFile
                ?? throw new ArgumentException(nameof(paletteFile));
            PaletteFileVersion = fileVersion
                ?? throw new ArgumentException(nameof(fileVersion));

            // Removes the parent directory's full name from the file's full name. For example,
            // parent C:\theme and file C:\theme\css\colors.scss give \css\colors.scss, keeping the
            // leading separator.
            var relativePath = PaletteFile.FullName.Replace(ParentDirectory.FullName, string.Empty);
            return GetPaletteInternal(relativePath, false);
        }

        /// <inheritdoc cref="IColorPaletteFactory.GetPaletteWithNoGroups" />
        public IColorPalette GetPaletteWithNoGroups(IFileInfo paletteFile, Version fileVersion)
        {
            PaletteFile = paletteFile
                ?? throw new ArgumentException(nameof(paletteFile));
            PaletteFileVersion = fileVersion
                ?? throw new ArgumentException(nameof(fileVersion));

            var relativePath = PaletteFile.FullName.Replace(ParentDirectory.FullName, string.Empty);
            // Works like GetPalette except that comment lines are dropped before parsing. No tags
            // are then seen, so every variable falls into a single group with an empty name.
            return GetPaletteInternal(relativePath, true);
        }

        private IColorPalette GetPaletteInternal(string relativePalettePath, bool ignoreComments)
        {
            // A missing file gives an empty palette carrying an error message instead of an
            // exception, and RelativePath is left unset in that case.
            if (!PaletteFile.Exists)
            {
                return new ColorPalette
                {
                    ErrorMessage = "File at " + PaletteFile.FullName + " not found.",
                    Version = PaletteFileVersion,
                    Groups = Array.Empty<ColorGroup>()
                };
            }

            var colorSectionsList = BuildColorSectionsList(ignoreComments);
            return BuildPalette(colorSectionsList, relativePalettePath);
        }

        private List<List<string>> BuildColorSectionsList(bool ignoreComments)
        {
            var colorSections = new List<List<string>>();
            using (StreamReader reader = new StreamReader(PaletteFile.Open(FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                string myString;
                // Each pass of this outer loop starts a new section with the line just read.
                while ((myString = reader.ReadLine()) != null)
                {
                    List<string> colorSection = new List<string>();
                    bool isColorDefinition = false;
                    string line = myString;

                    // Collects lines until one starts a variable. When ignoreComments is set, only
                    // that variable line is kept.
                    while (line != null && !isColorDefinition)
                    {
                        isColorDefinition = Regex.IsMatch(line, RegExColorDefinition);

                        if (!ignoreComments || isColorDefinition)
                        {
                            colorSection.Add(line);
                        }

                        // Leaving line unchanged on a match is what ends the inner loop, because
                        // isColorDefinition is now true.
                        line = !isColorDefinition
                            ? reader.ReadLine() // Move to the next line if this isn't a color definition line
                            : line; // Continue reading from the same line otherwise
                    }

                    // Lines after the last variable never reach a variable line, so that trailing
                    // partial section is discarded.
                    if (isColorDefinition)
                    {
                        colorSections.Add(colorSection);
                    }
                }
            }

            return colorSections;
        }

        private IColorPalette BuildPalette(List<List<string>> colorSections, string relativePalettePath)
        {
            var groups = new List<ColorGroup>();
            foreach (var colorSection in colorSections)
            {
                var variables = new List<ColorVariable>();
                var groupName = string.Empty;
                var groupDisplay = false;
                var colorDescription = string.Empty;
                var colorDisplayName = string.Empty;
                var colorName = string.Empty;
                IEnumerable<string> colorValues = new List<string>();

                // A tag later in a section overwrites an earlier one. Tags are checked before the
                // definition pattern, so each line is read as at most one thing.
                foreach (var line in colorSection)
                {
                    if (TryGetCommentString(line, SectionNameMatch, out var foundString))
                    {
                        groupName = foundString;
                        continue;
                    }

                    if (TryGetCommentString(line, SectionDisplayExpandedMatch, out foundString))
                    {
                        // A value that is not true or false leaves groupDisplay false.
                        bool.TryParse(foundString, out groupDisplay);
                        continue;
                    }

                    if (TryGetCommentString(line, ColorDescriptionMatch, out foundString))
                    {
                        colorDescription = foundString;
                        continue;
                    }

                    if (TryGetCommentString(line, ColorDisplayNameMatch, out foundString))
                    {
                        colorDisplayName = foundString;
                        continue;
                    }

                    // A section whose variable line fails this stricter pattern still yields a
                    // variable, but with an empty name and no values.
                    if (Regex.IsMatch(line, ColorDefinitionLineRegEx))
                    {
                        var colorNameEndIndex = GetEndOfColorName(line);
                        var colorValueStartIndex = GetStartOfPostColorDefinitionText(line);
                        // For example, "$primary: #fff, #000 !default;" has its colon at 8 and
                        // !default at 21, so 12 characters are taken from index 9: " #fff, #000 ",
                        // which splits into #fff and #000.
                        var colorValueCharCount = colorValueStartIndex - colorNameEndIndex - 1;

                        colorName = line.Substring(0, colorNameEndIndex).Trim();
                        var colorValuesText = line.Substring(colorNameEndIndex + 1, colorValueCharCount);
                        colorValues = GetColorValues(colorValuesText);
                        continue;
                    }
                }

                var colorDefCount = 0;
                var definitions = new List<ColorDefinition>();
                // Definitions are numbered from zero in file order, and
                // ColorVariable.GetStringColorValues uses these indexes to restore that order.
                foreach (var colorValueString in colorValues)
                {
                    definitions.Add(new ColorDefinition
                    {
                        Index = colorDefCount,
                        ColorValue = colorValueString
                    });
                    colorDefCount++;
                }

                var colorVariable = new ColorVariable
                {
                    DisplayName = colorDisplayName,
                    Name = colorName,
                    Description = colorDescription,
                    Definitions = definitions.ToArray()
                };

                variables.Add(colorVariable);

                // Groups are matched by display name ignoring case. Sections that share a group
                // tag are merged into the first group created, even when they are far apart in the
                // file.
                if (TryGetDefinedGroup(groups, groupName, out var colorGroup))
                {
                    colorGroup.Variables = colorGroup.Variables.Concat(variables).ToArray();
                }
                else
                {
                    // Collapsed and Description come from the section that creates the group, so
                    // the group's description is its first variable's description. Later sections
                    // in the same group do not change them.
                    var newGroup = new ColorGroup()
                    {
                        DisplayName = groupName,
                        Collapsed = groupDisplay,
                        Description = colorDescription,
                        Variables = variables.ToArray()
                    };
                    groups.Add(newGroup);
                }
            }

            var newPalette = new ColorPalette
            {
                RelativePath = relativePalettePath,
                Version = PaletteFileVersion,
                Groups = groups.ToArray(),
                ErrorMessage = string.Empty
            };

            return newPalette;
        }

        private bool TryGetDefinedGroup(IEnumerable<ColorGroup> groups, string name, out ColorGroup foundGroup)
        {
            foreach (var group in groups)
            {
                if (string.Equals(group.DisplayName, name, StringComparison.OrdinalIgnoreCase))
                {
                    foundGroup = group;
                    return true;
                }
            }

            foundGroup = null;
            return false;
        }

        private bool TryGetCommentString(string stringToSearch, string stringToMatch, out string foundString)
        {
            // The match must start after position 0, so a tag has to follow at least one
            // character, such as a comment marker.
            int index = stringToSearch.IndexOf(stringToMatch, StringComparison.OrdinalIgnoreCase);
            if (index > 0)
            {
                foundString = stringToSearch.Substring(index + stringToMatch.Length).Trim();
                return true;
            }

            foundString = string.Empty;
            return false;
        }
        /// <summary>
        /// Commas separate the values. Each piece is trimmed, and an empty piece stays in the list
        /// as an empty string.
        /// </summary>
        private IEnumerable<string> GetColorValues(string colorValues)
        {
            var splitColorValues = colorValues.Split(',');
            for (int i = 0; i < splitColorValues.Length; i++)
            {
                splitColorValues[i] = splitColorValues[i].Trim();
            }
            return splitColorValues;
        }
        /// <summary>
        /// Returns the index of the first colon, which the definition pattern guarantees, or 0 if
        /// there is none.
        /// </summary>
        private int GetEndOfColorName(string line)
        {
            var endOfName = line.IndexOf(':');
            if (endOfName >= 0)
            {
                return endOfName;
            }
            return 0;
        }
        /// <summary>
        /// The values end at !default when it is present, otherwise at the first semicolon, which
        /// the definition pattern guarantees.
        /// </summary>
        private int GetStartOfPostColorDefinitionText(string line)
        {
            var endOfDefinition = line.IndexOf(SassDefault);
            if (endOfDefinition >= 0)
            {
                return endOfDefinition;
            }
            return line.IndexOf(";");
        }
    }
}
