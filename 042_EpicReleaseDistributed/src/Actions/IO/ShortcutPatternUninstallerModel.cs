/*
 * Plain settings for removing shortcuts by pattern: locations, a match pattern, regexes for
 * description and target path, a folder, and whether the search covers subdirectories.
 */
using System.IO;
using Epic.Release.Administration.Shortcuts;

namespace Epic.Release.Distributed.Actions.IO
{
    public class ShortcutPatternUninstallerModel
    {
        public ShortcutLocation Locations { get; set; }
        public string MatchPattern { get; set; }
        public string DescriptionRegex { get; set; }
        public string ShortcutFolder { get; set; }
        public string TargetPathRegex { get; set; }
        public SearchOption SearchOption { get; set; }
    }
}
