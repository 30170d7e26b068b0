// The images the video client (App.MergeThemes) takes from its
// culture folder (..\<culture>\VideoApp\), by resource key, each a path relative to that folder.
// The map holds none; a key added
// here is loaded into the application's resources at start-up.
using System.Collections.Generic;

namespace Epic.Clinical.ICU.Video
{
    internal static class VideoResource
    {
        public static Dictionary<string, string> ImageResource
        {
            get { return new Dictionary<string, string>(); }
        }
    }
}
