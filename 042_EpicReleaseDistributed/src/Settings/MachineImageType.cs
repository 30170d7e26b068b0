/*
 * Each value carries a display Description and a short Abbreviation; None has an empty
 * abbreviation, and NonPersistent is implicitly 1.
 */
using Epic.Release.ArgumentParsing;
using System.ComponentModel;

namespace Epic.Release.Distributed.Settings
{
    public enum MachineImageType
    {
        [Description("None")]
        [Abbreviation("")]
        None = 0,

        [Description("Non-persistent")]
        [Abbreviation("NP")]
        NonPersistent
    }
}
