using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extension methods to the <c>System.Drawing.Image</c> class.
  /// </summary>
  public static class ImageExtensions
  {
    /// <summary>
    /// Converts an Image into a Base-64 encoded embeddable <c>data URI</c>.
    /// </summary>
    /// <param name="image">An image</param>
    /// <returns>A <c>data URI</c> representing the image.</returns>
    /// <exception cref="System.NotSupportedException">The image cannot be encoded in the PNG format.</exception>
    public static string ToBase64Source(this Image image)
    {
      using (var stream = new System.IO.MemoryStream())
      {
        // The image is always saved as PNG, whatever its source format, to match the MIME type
        // given below.
        image.Save(stream, ImageFormat.Png);
        return "data:image/png;base64," + Convert.ToBase64String(stream.ToArray());
      }
    }
  }
}
