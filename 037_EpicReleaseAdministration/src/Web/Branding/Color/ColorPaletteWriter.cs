using System.IO;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.Release.Administration.Web.Branding.Color
{
    /// <summary>
    /// Aggregate class to be used for writing and updating Kuiper color palette files.
    /// </summary>
    public class ColorPaletteWriter : AutomationObservableBase
    {
        /// <summary>
        /// Returns a new instance of a <see cref="ColorPaletteWriter"/>.
        /// </summary>
        public ColorPaletteWriter()
        {
        }

        /// <summary>
        /// Updates Kuiper's file-based colors using a specified <paramref name="palette"/>.<para/>
        /// The <paramref name="paletteParentDestinationDirectory"/> represents the color file's parent directory that it should use
        /// when attempting to locate the color file relative to the <paramref name="palette"/>'s <see cref="IColorPalette.RelativePath"/>.
        /// </summary>
        public void UpdateBrandedColors(IColorPalette palette, IDirectoryInfo paletteParentDestinationDirectory, IFileSystemInfoFactory fileSystemInfoFactory, bool whatIf)
        {
            if (palette == null)
            {
                OnVerbose("No branding colors to update.");
                return;
            }

            var path = FileSystemOperations.CombinePath(paletteParentDestinationDirectory?.FullName, palette.RelativePath);
            IFileInfo colorPaletteFile = fileSystemInfoFactory.GetFile(path);

            // Set the branding colors file
            if (!colorPaletteFile.Exists)
            {
                OnVerbose("Palette file at " + colorPaletteFile.FullName + " does not exist.");
                return;
            }

            OnVerbose($"Updating colors in the file at: {colorPaletteFile.FullName}.");

            // With whatIf only the messages above are produced and the file is not opened.
            if (!whatIf)
            {
                var sortedColorVariables = palette.GetSortedColorVariables();

                // With no variables the error is reported and the file is left as it is.
                if (sortedColorVariables.Count == 0)
                {
                    base.OnError(Knowledgebase.GetColorPaletteWriteError(colorPaletteFile.FullName));
                    return;
                }

                // This constructor truncates the existing file.
                using (StreamWriter sw = new StreamWriter(colorPaletteFile.FullName))
                {
                    foreach (var colorVar in sortedColorVariables)
                    {
                        var finalColors = string.Join(", ", colorVar.GetStringColorValues());
                        // Only definition lines are written, in the form ColorPaletteFactory
                        // reads, e.g. "$primary: #fff, #000 !default;". Tag comment lines and any
                        // other content of the file are not kept.
                        sw.WriteLine($"{colorVar.Name}: {finalColors} !default;");
                    }
                }
            }
        }
    }
}
