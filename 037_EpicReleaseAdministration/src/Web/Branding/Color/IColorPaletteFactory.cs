using Epic.Release.IO;

namespace Epic.Release.Administration.Web.Branding.Color
{
    public interface IColorPaletteFactory
    {
        /// <summary>
        /// The root of a branding files directory in <see cref="WebApplication.BrandingDirectory"/>.
        /// </summary>
        IDirectoryInfo ParentDirectory { get; }

        IColorPalette GetPalette(IFileInfo paletteFile, System.Version fileVersion);
        /// <summary>
        /// Works like GetPalette, except the returned palette holds no groups.
        /// </summary>
        IColorPalette GetPaletteWithNoGroups(IFileInfo paletteFile, System.Version fileVersion);
    }
}
