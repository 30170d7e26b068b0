/*
 * Converts DateTime values between UTC and one zone's local time, using hard-coded tick
 * boundaries, and also exposes the same transitions as two threshold lists. UtcToLocal and
 * GetNextDSTChange walk the same ascending UTC boundaries: first a coarse outer range, then up to
 * nine inner tests. LocalToUtc walks its own set of local boundaries, which also separate the
 * skipped hour and the repeated hour around each daylight period. The UTC and local threshold
 * lists hold the same boundaries in seconds, paired with named offsets. Each list is built at most
 * once per instance behind a double-checked lock, and ThresholdInfo wraps the instance itself.
 * Only GetNextDSTChange calls another member: LocalToUtc, for inputs whose Kind is not Utc.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

#endregion Using Directives

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Implements both the converter and the threshold-provider interfaces. The attributes only
    /// switch off StyleCop documentation and this-prefix rules for the class. The three cached
    /// values live in instance fields, not static ones, so every Converter177 instance that is
    /// asked for thresholds or ThresholdInfo builds its own copy once. The conversion methods read
    /// no fields and take no lock.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "(asmith, 2016-08-09, TASK:RANDD35392) We believe this class should be self-explanatory.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchFileName", Justification = "(asmith, 2016-08-09, TASK:RANDD35392) We believe this class should be self-explanatory.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "(asmith, 2016-08-09, TASK:RANDD35392) We believe this class should be self-explanatory.")]
    [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1101:PrefixLocalCallsWithThis", Justification = "(asmith, 2016-04-19, TASK:RANDD35547) Reviewed. Suppression is OK here.")]
    internal sealed class Converter177
        : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Holds the UTC threshold list. It is null until the first GetUtcThresholds call, is then
        /// assigned once inside the lock on _lockUtcObj, and nothing clears or replaces it
        /// afterwards.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<global::DorroRio.ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// A separate lock object for the UTC cache, so filling it never waits on the local-list
        /// lock or the ThresholdInfo lock, and those never wait on it.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// This instance returns a threshold collection backed by a static
        /// method so the backing threshold collection will only ever be
        /// initialized once and it will lazy load on the first call.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<global::DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Fast path. Once the list exists, callers return it straight away and never touch the
            // lock.
            if (_utcThresholds == null)
            {
                // Two threads can both see null in the check above. The lock lets only one of them
                // at a time go on to build the list.
                lock (_lockUtcObj)
                {
                    // This second null check runs inside the lock. A thread that was waiting finds
                    // the list already assigned and does not build it again. If
                    // InitializeUtcThresholds throws, the field stays null and the next call tries
                    // again.
                    if (_utcThresholds == null)
                    {
                        // The value stored is a ReadOnlyCollection over a list that only
                        // InitializeUtcThresholds ever held. Callers therefore cannot add, remove
                        // or replace entries through the cached reference.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // After the first successful call, every caller on every thread gets this same list
            // instance.
            return _utcThresholds;
        }

        /// <summary>
        /// Initializes the thresholds.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<global::DorroRio.ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Builds the UTC table in ascending boundary order. Each entry pairs a boundary in
            // seconds with a one-element offset list. That offset is the one UtcToLocal applies to
            // instants between the previous boundary and this one. The seconds convert to the tick
            // constants in the converters as ticks = (seconds + 58064688000) × 10,000,000. For
            // example, (2360923456 + 58064688000) × 10^7 = 604256114560000000, the first test in
            // UtcToLocal.
            var thresholds = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneThreshold>();
            // The offsets variable is pointed at a fresh List before every entry, so no two
            // thresholds share an offset list. The offset and threshold locals are only reused
            // slots for the entry being built.
            global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset> offsets;
            global::DorroRio.ITimeZoneOffset offset;
            global::DorroRio.ITimeZoneThreshold threshold;

            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            // 42944 seconds is the first offset in the table. LmtOffset in UtcToLocal and
            // LocalToUtc is the same value in ticks: 42944 × 10^7 = 429440000000.
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)42944, "LMT");

            offsets.Add(offset);
            // First boundary. UTC instants before it get the LMT offset; later ones move to the
            // 43200-second offset that follows.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)2360923456, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            // 43200 seconds (12 hours) equals StandardOffset, 432000000000 ticks. From here to the
            // end, the entries alternate between this offset and 46800 seconds.
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Standard time ends here. (4980751200 + 58064688000) × 10^7 = 630454392000000000, the
            // second boundary UtcToLocal tests.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)4980751200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            // 46800 seconds (13 hours) equals DaylightOffset, 468000000000 ticks.
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // This daylight period lasts 4991032800 − 4980751200 = 10281600 seconds, exactly 119
            // days. It matches the UtcToLocal test at 630557208000000000.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)4991032800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // The standard span that ends here is 5012805600 − 4991032800 = 21772800 seconds long.
            // In ticks the boundary is 630774936000000000.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5012805600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // The daylight span that ends here is 9676800 seconds (112 days), shorter than the
            // first one. The table encodes each period's own length rather than a repeating rule.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5022482400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // A long standard span separates this boundary from the previous one: 5330325600 −
            // 5022482400 = 307843200 seconds. It converts to the tick constant 633950136000000000.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5330325600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5340607200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Together with the next entry, this brackets the daylight span that UtcToLocal tests
            // between 634234392000000000 and 634349304000000000.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5358751200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5370242400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Tick value 634548888000000000, where UtcToLocal's first outer range ends. Entries
            // from the one at 2360923456 up to this one are the ten boundaries inside that range.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5390200800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // This entry opens the second group of ten. UtcToLocal reaches it with its first inner
            // test under the 636139512000000000 range, and that test returns DaylightOffset.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5398063200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5421650400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // Daylight span of 5429512800 − 5421650400 = 7862400 seconds, the same 91 days as the
            // span just before it.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5429512800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5453704800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // This daylight span is 5460958800 − 5453704800 = 7254000 seconds long. That is not a
            // whole number of days, so the boundaries cannot be recomputed from day counts alone.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5460958800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5485759200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5492412000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5517208800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5524466400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Last boundary of the second group. Its tick value 636139512000000000 is the bound of
            // UtcToLocal's second outer range.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5549263200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5555916000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5580712800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5587365600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5612162400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5618815200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5643612000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5650264800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5675061600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5682319200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Ends the third group of ten. Its ticks, 637718040000000000, are the bound of
            // UtcToLocal's third outer range.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5707116000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5713768800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5738565600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5745218400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5770015200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5776668000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5801464800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5808117600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5832914400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5839567200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Ends the fourth group; 639290520000000000 ticks in the converters.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5864364000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5871621600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5896418400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5903071200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5927868000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5934520800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5959317600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5965970400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5990767200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5997420000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Ends the fifth group; 640869048000000000 ticks, the fifth outer bound in UtcToLocal.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6022216800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6028869600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6054271200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6060924000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6085720800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6092373600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6117170400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6123823200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6148620000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6155272800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Ends the sixth and last group of ten; 642447576000000000 ticks.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6180069600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // One of the two boundaries after the grouped ranges. UtcToLocal tests these two
            // singly, at 642514104000000000 and at the next entry's 642762072000000000.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6186722400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6211519200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // Last UTC entry, 642814668000000000 ticks. GetNextDSTChange returns this value for
            // every input at or past the previous boundary. UtcToLocal has no test at this point
            // and keeps DaylightOffset for all instants from 642762072000000000 on.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6216778800, offsets);
            thresholds.Add(threshold);
            // The wrapper is the only reference that leaves this method, so the table cannot
            // change once it is built.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Holds the local threshold list. It follows the same null-then-assigned-once rule as
        /// _utcThresholds, under its own lock.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<global::DorroRio.ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Guards only the local list, so building it never blocks callers of GetUtcThresholds or
        /// ThresholdInfo.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// This instance returns a threshold collection backed by a static
        /// method so the backing threshold collection will only ever be
        /// initialized once and it will lazy load on the first call.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<global::DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Without the lock, once built.
            if (_localThresholds == null)
            {
                // Serialises the threads that all saw null above.
                lock (_lockLocalObj)
                {
                    // Rechecked inside the lock, so InitializeLocalThresholds completes at most
                    // once per instance. An exception leaves the field null for a later retry.
                    if (_localThresholds == null)
                    {
                        // Stores the read-only wrapper, so callers never get a list they could
                        // change.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            // The same instance on every call once it has been assigned.
            return _localThresholds;
        }

        /// <summary>
        /// Initializes the thresholds.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<global::DorroRio.ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Builds the local-time table. Its boundaries are local seconds: each is the matching
            // UTC boundary plus 43200 or 46800. Some entries carry two offsets instead of one. For
            // the first entry, 2360966656 = 2360923456 + 43200, and (2360966656 + 58064688000) ×
            // 10^7 = 604256546560000000, the first test in LocalToUtc.
            var thresholds = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneThreshold>();
            global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset> offsets;
            global::DorroRio.ITimeZoneOffset offset;
            global::DorroRio.ITimeZoneThreshold threshold;

            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            // Same 42944-second offset as the UTC table. This entry's boundary, however, is
            // shifted by 43200 seconds, the offset that follows, rather than by 42944.
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)42944, "LMT");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)2360966656, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // First standard period, ending at 4980798000 = 4980751200 + 46800. The bound uses the
            // following daylight offset, so the local hour that daylight time skips is still
            // counted here. LocalToUtc's test at 630454860000000000 is this value in ticks.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)4980798000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // Single-offset daylight entry, ending at 4991076000 = 4991032800 + 43200. Past this
            // point, local readings occur twice: once in daylight before the UTC boundary and once
            // in standard time after it.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)4991076000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            // The next 3600 seconds, up to 4991079600 = 4991032800 + 46800, form one entry with
            // both offsets. These are the local readings that map to two UTC instants. LocalToUtc
            // treats them all with DaylightOffset.
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // Second offset of the same entry. In the list, daylight comes first and standard
            // second.
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // The boundary sits one hour past the previous entry. (4991079600 + 58064688000) ×
            // 10^7 = 630557676000000000, the second of the two daylight tests in LocalToUtc.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)4991079600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Standard period ending at 5012805600 + 46800. As at the first standard entry, the
            // skipped hour falls inside it.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5012852400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // Daylight ends at the UTC boundary plus 43200 seconds, just before the readings that
            // repeat.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5022525600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Two-offset entry for the repeated hour, 5022529200 − 5022525600 = 3600 seconds after
            // the single-offset entry.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5022529200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Standard span across the long gap in the UTC table. The bound is 5330325600 + 46800
            // seconds.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5330372400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5340650400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Repeated hour after the daylight span; 634349772000000000 in ticks, tested in
            // LocalToUtc's second range.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5340654000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5358798000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5370285600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5370289200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5390247600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5398106400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // Same three-entry pattern as before: a daylight end at +43200, a two-offset hour up
            // to +46800, then standard time.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5398110000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5421697200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5429556000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5429559600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5453751600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5461002000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            // The two-offset hour after the daylight end at 5460958800. Both of its bounds are
            // derived from that UTC value, as 5461002000 and 5461005600.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5461005600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5485806000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5492455200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5492458800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5517255600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5524509600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5524513200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5549310000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5555959200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5555962800, offsets);
            // Each daylight period in this table produces three local boundaries: start of
            // daylight (+46800), end of unambiguous daylight (+43200) and end of the repeated hour
            // (+46800).
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5580759600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5587408800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5587412400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5612209200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5618858400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5618862000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5643658800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5650308000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5650311600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5675108400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5682362400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5682366000, offsets);
            // Repeated-hour entry whose tick value, 636835500000000000, LocalToUtc checks just
            // before returning to StandardOffset.
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5707162800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5713812000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5713815600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5738612400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5745261600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5745265200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5770062000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5776711200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5776714800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5801511600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5808160800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5808164400, offsets);
            // Two-offset entry at 5808164400. Its daylight offset is listed ahead of the standard
            // one, as in every such entry.
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5832961200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5839610400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5839614000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5864410800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5871664800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5871668400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5896465200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5903114400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5903118000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5927914800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5934564000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5934567600, offsets);
            // Same pattern; 5934567600 − 5934520800 = 46800.
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5959364400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5966013600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5966017200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5990814000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5997463200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)5997466800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6022263600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6028912800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6028916400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6054318000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6060967200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6060970800, offsets);
            // In ticks, 640621548000000000, one of the paired daylight tests in LocalToUtc's
            // eighth range.
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6085767600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6092416800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6092420400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6117217200, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6123866400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6123870000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6148666800, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6155316000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6155319600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6180116400, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6186765600, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6186769200, offsets);
            // Last two-offset entry; 6186769200 = 6186722400 + 46800.
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)43200, "FJT-12");

            offsets.Add(offset);
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6211566000, offsets);
            thresholds.Add(threshold);
            offsets = new global::System.Collections.Generic.List<global::DorroRio.ITimeZoneOffset>();
            offset = new global::DorroRio.TimeZone.TimeZoneOffset((long)46800, "FJST-13");

            offsets.Add(offset);
            // Last local entry: 6216825600 = 6216778800 + 46800, with a single daylight offset.
            // Unlike the earlier daylight periods, no +43200 entry or two-offset entry comes
            // before it. LocalToUtc has no test at this point and subtracts DaylightOffset from
            // every local reading from 642762540000000000 on.
            threshold = new global::DorroRio.TimeZone.TimeZoneThreshold((long)6216825600, offsets);
            thresholds.Add(threshold);
            // Handed to GetLocalThresholds, which keeps only this wrapper.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Holds the single TimeZoneThresholdInfo for this instance. It is null until the first
        /// ThresholdInfo read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Used only for the one-time creation of _infoObj.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Stores a new TimeZoneThresholdInfo instance with a back reference to
        /// this ThresholdProvider.  This is used to memoize the ThresholdInfo
        /// for this provider so we don't have to continually make new instances.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            // Same double-checked pattern as the threshold getters, applied to the info object.
            get
            {
                if (_infoObj == null)
                {
                    // Two first readers can both see null; the lock lets only one of them create
                    // the object.
                    lock (_lockInfoObj)
                    {
                        // A reader that waited on the lock finds _infoObj already set here and
                        // returns the existing object.
                        if (_infoObj == null)
                        {
                            // Passes this instance, so the info object is tied to this converter
                            // and its threshold caches rather than to a copy.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                // Every read after the first returns the same object.
                return _infoObj;
            }
        }

        /// <summary>
        ///  Gets the unique identifier of this time zone.
        /// </summary>
        public string TimeZoneId
        {
            [MethodImpl(global::DorroRio.MethodImplOptionsLocal.AggressiveInlining)]
            get
            {
                // A constant string. Nothing else in this class reads it; the conversions do not
                // depend on it.
                return "177";
            }
        }

        /// <summary>
        ///  Gets the time zone full name of this time zone.
        /// </summary>
        public string TimeZoneName
        {
            [MethodImpl(global::DorroRio.MethodImplOptionsLocal.AggressiveInlining)]
            get
            {
                // A constant name. The tick tables and threshold lists are hard-coded and never
                // look it up.
                return "Pacific/Fiji";
            }
        }

        /// <summary>
        ///  Converts the UTC time to the local time.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Offsets in 100-nanosecond ticks, 10^7 per second: 42944, 43200 and 46800 seconds.
            // These are the same seconds values as the threshold entries.
            const long LmtOffset = 429440000000L;
            const long StandardOffset = 432000000000L;
            const long DaylightOffset = 468000000000L;

            // Only Ticks is read. The input's Kind is ignored, so a Local or Unspecified value is
            // treated as if it were UTC.
            var utct = utc.Ticks;

            // Two-level search over 62 ascending boundaries: six outer ranges of ten, then two
            // single tests. Within a range, the first inner test that passes chooses the offset.
            // An input needs at most fifteen comparisons, for example six outer and nine inner in
            // the sixth range.
            if (utct < 634548888000000000L)
            {
                // Everything before 604256114560000000, including DateTime.MinValue, gets
                // LmtOffset. Adding a positive offset to a tick count of zero or more cannot go
                // negative, so this branch needs no clamp.
                if (utct < 604256114560000000L) return new DateTime(utct + LmtOffset, DateTimeKind.Unspecified);
                // Example: utct = 630000000000000000 fails the first test and passes this one. It
                // returns 630432000000000000 ticks, twelve hours later, with Kind Unspecified like
                // every result here.
                if (utct < 630454392000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                // Daylight between 630454392000000000 and 630557208000000000. An input exactly on
                // the lower boundary already lands here, because the test above uses strict
                // less-than.
                if (utct < 630557208000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 630774936000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 630871704000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 633950136000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 634052952000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 634234392000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 634349304000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                // Covers 634349304000000000 ≤ utct < 634548888000000000, the standard span that
                // closes this range.
                return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
            }

            // Second range. The span just before it was standard, so its first inner test returns
            // DaylightOffset.
            if (utct < 636139512000000000L)
            {
                // Example: utct = 634600000000000000 is not below 634548888000000000 but is below
                // 634627512000000000. Adding DaylightOffset gives 634600468000000000.
                if (utct < 634627512000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 634863384000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 634942008000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 635183928000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 635256468000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 635504472000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 635571000000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 635818968000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 635891544000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                // Standard span from 635891544000000000 up to this range's bound,
                // 636139512000000000.
                return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
            }

            // Third range. Its boundaries are the UTC table entries from 5612162400 to 5707116000
            // seconds, converted to ticks.
            if (utct < 637718040000000000L)
            {
                if (utct < 636206040000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 636454008000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 636520536000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 636768504000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 636835032000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 637083000000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 637149528000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 637397496000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 637470072000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                // Standard until 637718040000000000, which also opens the fourth range.
                return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
            }

            // Fourth range. The inner tests alternate daylight and standard in the same order as
            // the table.
            if (utct < 639290520000000000L)
            {
                if (utct < 637784568000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 638032536000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 638099064000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 638347032000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 638413560000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 638661528000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 638728056000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 638976024000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 639042552000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                // Standard span from 639042552000000000 to 639290520000000000.
                return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
            }

            // Fifth range, ending at 640869048000000000.
            if (utct < 640869048000000000L)
            {
                if (utct < 639363096000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 639611064000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 639677592000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 639925560000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 639992088000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 640240056000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 640306584000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 640554552000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 640621080000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                // The same closing pattern as the earlier ranges: a final standard span up to the
                // outer bound.
                return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
            }

            // Sixth and last grouped range, ending at 642447576000000000.
            if (utct < 642447576000000000L)
            {
                if (utct < 640935576000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 641189592000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 641256120000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 641504088000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 641570616000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 641818584000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 641885112000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                if (utct < 642133080000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
                if (utct < 642199608000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
                // Standard from 642199608000000000 to 642447576000000000.
                return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
            }

            // Past the grouped ranges, two single tests finish the table: daylight up to
            // 642514104000000000.
            if (utct < 642514104000000000L) return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
            // Standard up to 642762072000000000, the last boundary this method tests.
            if (utct < 642762072000000000L) return new DateTime(utct + StandardOffset, DateTimeKind.Unspecified);
            // Every later instant gets DaylightOffset, with no further boundary. Within 46800
            // seconds of DateTime.MaxValue, the sum exceeds the largest valid tick count and the
            // DateTime constructor throws ArgumentOutOfRangeException.
            return new DateTime(utct + DaylightOffset, DateTimeKind.Unspecified);
        }

        /// <summary>
        ///  Converts the local time to the UTC time.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // The same tick offsets as UtcToLocal, but subtracted here. The bounds tested are
            // local readings, not the UTC boundaries.
            const long LmtOffset = 429440000000L;
            const long StandardOffset = 432000000000L;
            const long DaylightOffset = 468000000000L;

            // Only Ticks is read, so the input's Kind does not matter. Every result carries Kind
            // Utc.
            var loct = local.Ticks;

            // These outer ranges do not line up with UtcToLocal's. The local bounds include an
            // extra test for the repeated hour after each daylight period, so each block holds a
            // different mix of tests.
            if (loct < 634053420000000000L)
            {
                // A result below zero ticks is clamped to DateTime.MinValue.
                if (loct < 604256546560000000L) return new DateTime(Math.Max(loct - LmtOffset, 0L), DateTimeKind.Utc);
                // Readings below 630454860000000000, the UTC boundary 630454392000000000 plus
                // DaylightOffset, use StandardOffset, and this includes the skipped hour. Example:
                // 630454842000000000 − 432000000000 = 630454410000000000, which is 1800 seconds
                // after the UTC boundary.
                if (loct < 630454860000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                // Daylight readings up to the UTC boundary 630557208000000000 plus StandardOffset,
                // where local readings begin to repeat.
                if (loct < 630557640000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // The repeated hour, 36000000000 ticks wide, also subtracts DaylightOffset, so an
                // ambiguous reading resolves to the earlier of its two instants. Example:
                // 630557660000000000 − 468000000000 = 630557192000000000, which is before the
                // boundary 630557208000000000.
                if (loct < 630557676000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // Standard after the repeated hour, up to the next UTC boundary 630774936000000000
                // plus DaylightOffset.
                if (loct < 630775404000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                // Daylight readings up to 630871704000000000 plus StandardOffset.
                if (loct < 630872136000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // Repeated hour after that daylight span. It returns the same result as the test
                // above; the split mirrors the separate two-offset entry in
                // InitializeLocalThresholds.
                if (loct < 630872172000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // Standard span up to 633950136000000000 plus DaylightOffset, again absorbing the
                // skipped hour.
                if (loct < 633950604000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                // Covers daylight and its repeated hour together, up to 634053420000000000 =
                // 634052952000000000 + DaylightOffset, since both subtract the same offset.
                return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
            }

            // Second local range, with bounds from 634234860000000000 to 635184396000000000.
            if (loct < 635184396000000000L)
            {
                // Standard up to 634234392000000000 plus DaylightOffset.
                if (loct < 634234860000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 634349736000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // Repeated hour after the daylight span that ended at UTC 634349304000000000.
                if (loct < 634349772000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 634549356000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 634627944000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // Same repeated-hour rule: 634627980000000000 − 634627944000000000 = 36000000000
                // ticks, one hour.
                if (loct < 634627980000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 634863852000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 634942440000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 634942476000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // Standard from 634942476000000000 up to this range's bound, 635184396000000000.
                return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
            }

            // This range opens inside a daylight span. Its first two tests return DaylightOffset:
            // one for ordinary daylight readings, one for the repeated hour.
            if (loct < 636206472000000000L)
            {
                if (loct < 635256900000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 635256936000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // Standard up to 635504472000000000 plus DaylightOffset.
                if (loct < 635504940000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 635571432000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 635571468000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 635819436000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 635891976000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 635892012000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 636139980000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                // Daylight from 636139980000000000 to 636206472000000000 = 636206040000000000 +
                // StandardOffset. The repeated hour that follows is handled at the start of the
                // next range.
                return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
            }

            if (loct < 637149996000000000L)
            {
                // The repeated hour left over from the previous range, up to 636206040000000000 +
                // DaylightOffset.
                if (loct < 636206508000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 636454476000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 636520968000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 636521004000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 636768972000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 636835464000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 636835500000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 637083468000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                // Covers daylight and its repeated hour together, up to 637149996000000000 =
                // 637149528000000000 + DaylightOffset.
                return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
            }

            // Fifth local range, starting with a standard span.
            if (loct < 638347500000000000L)
            {
                if (loct < 637397964000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 637470504000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 637470540000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 637718508000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                // Daylight, then the repeated hour on the next line. Both subtract DaylightOffset
                // and resolve to the earlier instant.
                if (loct < 637785000000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 637785036000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 638033004000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 638099496000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 638099532000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // Standard from 638099532000000000 to 638347500000000000 = 638347032000000000 +
                // DaylightOffset.
                return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
            }

            // Sixth local range. It opens with the daylight span and the repeated hour that follow
            // the previous standard span.
            if (loct < 639363528000000000L)
            {
                if (loct < 638413992000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 638414028000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 638661996000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 638728488000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 638728524000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 638976492000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 639042984000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 639043020000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 639290988000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                // Daylight from 639290988000000000 to 639363528000000000. The repeated hour is
                // tested first in the next range.
                return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
            }

            if (loct < 640307052000000000L)
            {
                // Repeated hour carried over from the previous range; 639363564000000000 =
                // 639363096000000000 + DaylightOffset.
                if (loct < 639363564000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 639611532000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 639678024000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 639678060000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 639926028000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 639992520000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 639992556000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 640240524000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                // Covers daylight and the repeated hour up to 640307052000000000, this range's
                // bound.
                return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
            }

            // Eighth local range, beginning with standard time.
            if (loct < 641504556000000000L)
            {
                if (loct < 640555020000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 640621512000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 640621548000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 640869516000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 640936008000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 640936044000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // Standard up to 641189592000000000 plus DaylightOffset.
                if (loct < 641190060000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 641256552000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 641256588000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                // Standard from 641256588000000000 up to this range's bound, 641504556000000000.
                return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
            }

            // Last grouped local range, ending at 642514536000000000.
            if (loct < 642514536000000000L)
            {
                if (loct < 641571048000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 641571084000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 641819052000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 641885544000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 641885580000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 642133548000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                if (loct < 642200040000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 642200076000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
                if (loct < 642448044000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
                // Daylight readings up to 642514104000000000 plus StandardOffset; the repeated
                // hour is tested just below.
                return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
            }

            // The repeated hour, up to 642514572000000000 = 642514104000000000 + DaylightOffset.
            if (loct < 642514572000000000L) return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
            // Standard up to 642762540000000000 = 642762072000000000 + DaylightOffset.
            if (loct < 642762540000000000L) return new DateTime(loct - StandardOffset, DateTimeKind.Utc);
            // No upper bound follows. Every local reading from 642762540000000000 up to
            // DateTime.MaxValue lands here, and subtracting from it cannot go below zero.
            return new DateTime(loct - DaylightOffset, DateTimeKind.Utc);
        }

        /// <summary>
        ///  The DateTime parameter should be in Utc but may also be in local time, in which case it is converted to Utc first.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Unspecified, is first mapped by LocalToUtc. An
            // ambiguous reading is thus placed at its earlier instant, and a skipped one is
            // shifted with StandardOffset.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);
            // From here on the value is treated as UTC ticks.
            var utct = current.Ticks;

            // Same ranges and boundaries as UtcToLocal, but each test returns its own boundary
            // instead of an offset, giving the first boundary strictly after the input. An input
            // exactly on a boundary gets the next one: 630454392000000000 fails its own test and
            // returns 630557208000000000.
            if (utct < 634548888000000000L)
            {
                // Before the LMT boundary, the change returned is the end of LMT: a switch from
                // 42944 to 43200 seconds rather than a daylight change.
                if (utct < 604256114560000000L) return new DateTime(604256114560000000L, DateTimeKind.Utc);
                if (utct < 630454392000000000L) return new DateTime(630454392000000000L, DateTimeKind.Utc);
                if (utct < 630557208000000000L) return new DateTime(630557208000000000L, DateTimeKind.Utc);
                if (utct < 630774936000000000L) return new DateTime(630774936000000000L, DateTimeKind.Utc);
                if (utct < 630871704000000000L) return new DateTime(630871704000000000L, DateTimeKind.Utc);
                if (utct < 633950136000000000L) return new DateTime(633950136000000000L, DateTimeKind.Utc);
                if (utct < 634052952000000000L) return new DateTime(634052952000000000L, DateTimeKind.Utc);
                if (utct < 634234392000000000L) return new DateTime(634234392000000000L, DateTimeKind.Utc);
                if (utct < 634349304000000000L) return new DateTime(634349304000000000L, DateTimeKind.Utc);
                // For inputs in the range's last span, the next change is the outer bound itself.
                return new DateTime(634548888000000000L, DateTimeKind.Utc);
            }

            if (utct < 636139512000000000L)
            {
                // Example: utct = 634600000000000000 returns 634627512000000000, the end of the
                // daylight span that UtcToLocal places it in.
                if (utct < 634627512000000000L) return new DateTime(634627512000000000L, DateTimeKind.Utc);
                if (utct < 634863384000000000L) return new DateTime(634863384000000000L, DateTimeKind.Utc);
                if (utct < 634942008000000000L) return new DateTime(634942008000000000L, DateTimeKind.Utc);
                if (utct < 635183928000000000L) return new DateTime(635183928000000000L, DateTimeKind.Utc);
                if (utct < 635256468000000000L) return new DateTime(635256468000000000L, DateTimeKind.Utc);
                if (utct < 635504472000000000L) return new DateTime(635504472000000000L, DateTimeKind.Utc);
                if (utct < 635571000000000000L) return new DateTime(635571000000000000L, DateTimeKind.Utc);
                if (utct < 635818968000000000L) return new DateTime(635818968000000000L, DateTimeKind.Utc);
                if (utct < 635891544000000000L) return new DateTime(635891544000000000L, DateTimeKind.Utc);
                // Returns the second range's bound for inputs at or past 635891544000000000.
                return new DateTime(636139512000000000L, DateTimeKind.Utc);
            }

            if (utct < 637718040000000000L)
            {
                if (utct < 636206040000000000L) return new DateTime(636206040000000000L, DateTimeKind.Utc);
                if (utct < 636454008000000000L) return new DateTime(636454008000000000L, DateTimeKind.Utc);
                if (utct < 636520536000000000L) return new DateTime(636520536000000000L, DateTimeKind.Utc);
                if (utct < 636768504000000000L) return new DateTime(636768504000000000L, DateTimeKind.Utc);
                if (utct < 636835032000000000L) return new DateTime(636835032000000000L, DateTimeKind.Utc);
                if (utct < 637083000000000000L) return new DateTime(637083000000000000L, DateTimeKind.Utc);
                if (utct < 637149528000000000L) return new DateTime(637149528000000000L, DateTimeKind.Utc);
                if (utct < 637397496000000000L) return new DateTime(637397496000000000L, DateTimeKind.Utc);
                if (utct < 637470072000000000L) return new DateTime(637470072000000000L, DateTimeKind.Utc);
                // The third range's bound serves as the next change for its last span.
                return new DateTime(637718040000000000L, DateTimeKind.Utc);
            }

            if (utct < 639290520000000000L)
            {
                if (utct < 637784568000000000L) return new DateTime(637784568000000000L, DateTimeKind.Utc);
                if (utct < 638032536000000000L) return new DateTime(638032536000000000L, DateTimeKind.Utc);
                if (utct < 638099064000000000L) return new DateTime(638099064000000000L, DateTimeKind.Utc);
                if (utct < 638347032000000000L) return new DateTime(638347032000000000L, DateTimeKind.Utc);
                if (utct < 638413560000000000L) return new DateTime(638413560000000000L, DateTimeKind.Utc);
                if (utct < 638661528000000000L) return new DateTime(638661528000000000L, DateTimeKind.Utc);
                if (utct < 638728056000000000L) return new DateTime(638728056000000000L, DateTimeKind.Utc);
                if (utct < 638976024000000000L) return new DateTime(638976024000000000L, DateTimeKind.Utc);
                if (utct < 639042552000000000L) return new DateTime(639042552000000000L, DateTimeKind.Utc);
                // Same rule in the fourth range.
                return new DateTime(639290520000000000L, DateTimeKind.Utc);
            }

            if (utct < 640869048000000000L)
            {
                if (utct < 639363096000000000L) return new DateTime(639363096000000000L, DateTimeKind.Utc);
                if (utct < 639611064000000000L) return new DateTime(639611064000000000L, DateTimeKind.Utc);
                if (utct < 639677592000000000L) return new DateTime(639677592000000000L, DateTimeKind.Utc);
                if (utct < 639925560000000000L) return new DateTime(639925560000000000L, DateTimeKind.Utc);
                if (utct < 639992088000000000L) return new DateTime(639992088000000000L, DateTimeKind.Utc);
                if (utct < 640240056000000000L) return new DateTime(640240056000000000L, DateTimeKind.Utc);
                if (utct < 640306584000000000L) return new DateTime(640306584000000000L, DateTimeKind.Utc);
                if (utct < 640554552000000000L) return new DateTime(640554552000000000L, DateTimeKind.Utc);
                if (utct < 640621080000000000L) return new DateTime(640621080000000000L, DateTimeKind.Utc);
                // Same rule in the fifth range.
                return new DateTime(640869048000000000L, DateTimeKind.Utc);
            }

            if (utct < 642447576000000000L)
            {
                if (utct < 640935576000000000L) return new DateTime(640935576000000000L, DateTimeKind.Utc);
                if (utct < 641189592000000000L) return new DateTime(641189592000000000L, DateTimeKind.Utc);
                if (utct < 641256120000000000L) return new DateTime(641256120000000000L, DateTimeKind.Utc);
                if (utct < 641504088000000000L) return new DateTime(641504088000000000L, DateTimeKind.Utc);
                if (utct < 641570616000000000L) return new DateTime(641570616000000000L, DateTimeKind.Utc);
                if (utct < 641818584000000000L) return new DateTime(641818584000000000L, DateTimeKind.Utc);
                if (utct < 641885112000000000L) return new DateTime(641885112000000000L, DateTimeKind.Utc);
                if (utct < 642133080000000000L) return new DateTime(642133080000000000L, DateTimeKind.Utc);
                if (utct < 642199608000000000L) return new DateTime(642199608000000000L, DateTimeKind.Utc);
                // Same rule in the sixth range.
                return new DateTime(642447576000000000L, DateTimeKind.Utc);
            }

            // After the grouped ranges, the two single boundaries are returned in order.
            if (utct < 642514104000000000L) return new DateTime(642514104000000000L, DateTimeKind.Utc);
            if (utct < 642762072000000000L) return new DateTime(642762072000000000L, DateTimeKind.Utc);
            // There is no further test after 642762072000000000. Every later input, however far
            // past, receives this same value, which is the last UTC table entry, 6216778800
            // seconds, converted to ticks.
            return new DateTime(642814668000000000L, DateTimeKind.Utc);
        }
    }
}
