/*
 * Converts DateTime values between UTC and Buenos Aires wall-clock time by comparing raw ticks
 * against hard-coded transition instants and applying the offset fixed for each interval, and
 * publishes those transitions as two threshold lists. UtcToLocal and GetNextDSTChange test the
 * same ascending UTC instants. LocalToUtc tests local-clock boundaries derived from those
 * instants, with paired branches enclosing each hour the clock repeats. The UTC and local
 * threshold lists give the same transitions in whole seconds, each entry carrying the offset or
 * offsets valid up to it. Each list and the info object is built on first request under its own
 * lock and cached per instance, and no conversion method reads those caches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone {
    /// <summary>
    /// Every conversion and threshold member is an explicit interface implementation, so callers
    /// reach them only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference; that
    /// is also why GetNextDSTChange casts this to call LocalToUtc. The only instance state is the
    /// three lazily filled caches and their lock objects, and the three conversion methods read
    /// none of these fields.
    /// </summary>
    internal sealed class Converter70 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        
        // ITimeConverter members
        
        public string TimeZoneId
        {
            // Returns a constant, so every instance reports the same identifier. Nothing in this
            // class reads it, and none of the tables below depends on it.
            get { return "70"; }
        }
        
        public string TimeZoneName
        {
            // A name in the IANA time zone database form Area/Subarea/City. It is only reported:
            // the rules the conversions apply are the hard-coded tick tables in this class, not a
            // lookup of this name.
            get { return "America/Argentina/Buenos_Aires"; }
        }
        
        #region ITimeConverter methods

        /// <summary>
        /// Takes the input as UTC ticks and returns the local wall-clock value with Kind
        /// Unspecified. The ticks are compared with ascending transition instants, each used as an
        /// exclusive upper bound, so a value equal to an instant already gets the offset that
        /// begins there. The subtracted constants are offsets in ticks, at 10,000,000 per second:
        /// 140280000000 is 14028 s, 154080000000 is 15408 s, 144000000000 is 4 h, 108000000000 is 3
        /// h and 72000000000 is 2 h. These are the same magnitudes as the negative TimeZoneOffset
        /// seconds in the threshold lists.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Kind is not inspected, so a Local or Unspecified input is read as if it were UTC. A
            // caller holding a local value has to go through LocalToUtc instead.
            long ticks = utc.Ticks;
            // The outer tests cut the timeline into groups of about ten intervals, and each group
            // is then scanned in order. The outer bound of a group is itself a transition instant,
            // and the group's final else covers the interval that ends at that bound. For ticks
            // 605000000000000000, this outer test and the two inner tests below it select the
            // 15408 s interval.
            if (ticks < 610046316000000000L) {
                // Before 597634988280000000 the 14028 s offset applies. That instant matches the
                // first UTC threshold entry, 1698810828, because each UTC list value equals the
                // tick instant divided by 10,000,000, minus 58064688000.
                if (ticks < 597634988280000000L) {
                    // Math.Max keeps the result at zero ticks (DateTime.MinValue) instead of a
                    // negative count, which the DateTime constructor would reject with
                    // ArgumentOutOfRangeException. Example: ticks 100000000000 give 100000000000 -
                    // 140280000000 = -40280000000, which is clamped to 0. Later branches need no
                    // clamp because their ticks exceed every offset.
                    return new DateTime(Math.Max(ticks - 140280000000L, 0L), DateTimeKind.Unspecified);
                }
                else if (ticks < 605681434080000000L) {
                    // Example: ticks 605000000000000000 land here and become 604999845920000000.
                    // At the start of this interval the local clock moves back 1380 s. Just before
                    // 597634988280000000 it reads 597634848000000000, and at that instant it reads
                    // 597634834200000000, so those 1380 s of local time occur twice.
                    return new DateTime(ticks - 154080000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609021648000000000L) {
                    // At 605681434080000000 the offset shrinks from 15408 s to 4 h, so the local
                    // clock jumps forward 1008 s, from 605681280000000000 to 605681290080000000.
                    // No UTC tick maps into that skipped stretch.
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609126156000000000L) {
                    // First 3 h interval. At 609021648000000000 local time jumps from
                    // 609021504000000000 to 609021540000000000, skipping one hour. From here the
                    // code alternates between the 4 h and 3 h constants, one branch per switch.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609296400000000000L) {
                    // At 609126156000000000 the offset returns to 4 h and local time steps back
                    // from 609126048000000000 to 609126012000000000, so that hour of local time is
                    // produced twice. LocalToUtc encloses exactly this range with its paired
                    // branches.
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609415596000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609627312000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609730956000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609942672000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else {
                    // Final else of the first group: it covers ticks from 609942672000000000 up
                    // to, but not including, the outer bound 610046316000000000, where the next
                    // group resumes with the 4 h offset.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 611623980000000000L) {
                // Second group, entered for ticks from 610046316000000000 up to
                // 611623980000000000. It keeps the same alternating 4 h and 3 h pattern as the
                // first.
                if (ticks < 610258032000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 610361676000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 610573392000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 610677900000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 610889616000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 610993260000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 611204976000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 611308620000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 611520336000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else {
                    // Covers 611520336000000000 up to the outer bound 611623980000000000, where
                    // the third group starts again with 4 h.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 619382700000000000L) {
                // Third group, from 611623980000000000 up to 619382700000000000. Its intervals
                // differ in length, so the alternation follows the listed instants rather than any
                // fixed period.
                if (ticks < 611835696000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 611940204000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612045648000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612347148000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612452592000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613018476000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613083312000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613833228000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 614018160000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else {
                    // From 614018160000000000 up to 619382700000000000 the 3 h offset holds
                    // without a break, the longest interval in this group. GetNextDSTChange
                    // returns 619382700000000000 for any UTC value inside it.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 620808300000000000L) {
                // Fourth group, from 619382700000000000 up to 620808300000000000, again
                // alternating 4 h and 3 h.
                if (ticks < 619447536000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 619514028000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 619711056000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 619829388000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 620026416000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 620144748000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 620341776000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 620487756000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 620645040000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 627920748000000000L) {
                // Fifth group, from 620808300000000000 up to 627920748000000000. After its last 4
                // h interval, which ends at 621280080000000000, the alternation moves to 3 h and 2
                // h.
                if (ticks < 620965584000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 621122796000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 621280080000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 622637388000000000L) {
                    // 3 h holds from 621280080000000000 up to 622637388000000000. From here on the
                    // 4 h constant does not appear again in this method.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 622722024000000000L) {
                    // First 2 h interval, matching the ARST2 entries of the threshold lists. At
                    // its start local time jumps forward from 622637280000000000 to
                    // 622637316000000000. At its end local time steps back from 622721952000000000
                    // to 622721916000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627325452000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627406632000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627600204000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627721128000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Unspecified);
                }
                else {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 633599820000000000L) {
                // Sixth group, from 627920748000000000 up to 633599820000000000. It opens with a 2
                // h interval that starts at its own outer bound and lasts until
                // 628035624000000000.
                if (ticks < 628035624000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628235244000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628350120000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628549740000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628670664000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630745164000000000L) {
                    // This branch and the next two all subtract 3 h. Their bounds
                    // 630745164000000000 and 630876492000000000 match threshold entries where only
                    // the label switches between ART3 and ARST3, so local time runs on without a
                    // jump across them.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630876492000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633345804000000000L) {
                    // Third consecutive 3 h interval, ending at 633345804000000000, where the 2 h
                    // offset begins again.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633412296000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Unspecified);
                }
                else {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 633726792000000000L) {
                // Last 2 h interval, from 633599820000000000 up to 633726792000000000. At its end
                // local time steps back one hour, from 633726720000000000 to 633726684000000000.
                return new DateTime(ticks - 72000000000L, DateTimeKind.Unspecified);
            }
            else {
                // Every tick from 633726792000000000 up to DateTime.MaxValue gets the 3 h offset.
                // The later instant 642815244000000000, which GetNextDSTChange can return, has 3 h
                // on both sides here, so it causes no change.
                return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Treats the input ticks as local wall-clock time in this zone, adds the offset of the
        /// matching interval and returns Kind Utc. Each boundary is a UTC transition instant minus
        /// the offset that takes effect there, making it the first local reading after the switch;
        /// for example, 605681290080000000 = 605681434080000000 - 144000000000. Where local time
        /// repeats an hour, two adjacent boundaries one hour apart enclose it and both branches add
        /// the same offset. Ticks within the added offset of DateTime.MaxValue make the DateTime
        /// constructor throw ArgumentOutOfRangeException.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local) {
            // Kind is ignored, so a value marked Utc is still shifted as if it were local.
            // GetNextDSTChange calls this only for inputs whose Kind is not Utc.
            long ticks = local.Ticks;
            if (ticks < 609730812000000000L) {
                // 597634834200000000 is 597634988280000000 - 154080000000, the first local reading
                // under the 15408 s offset. Local values from there up to 597634848000000000 also
                // occurred under 14028 s, but this test sends them to the 15408 s branch. Example:
                // 597634840000000000 becomes 597634994080000000, which is after the transition.
                if (ticks < 597634834200000000L) {
                    return new DateTime(ticks + 140280000000L, DateTimeKind.Utc);
                }
                else if (ticks < 605681290080000000L) {
                    // Local values from 605681280000000000 up to this bound were skipped when the
                    // clock jumped forward. They still get 15408 s added, which gives UTC ticks at
                    // or past 605681434080000000; UtcToLocal then reports a reading at or after
                    // this bound.
                    return new DateTime(ticks + 154080000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609021540000000000L) {
                    // The hour from 609021504000000000 to 609021540000000000 was skipped by the
                    // forward jump, but it still falls here and gets 4 h added. Example:
                    // 609021520000000000 becomes 609021664000000000, and UtcToLocal maps that back
                    // to 609021556000000000, one hour later than the input.
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609126012000000000L) {
                    // This bound and the next enclose the repeated hour from 609126012000000000 to
                    // 609126048000000000. Both branches add 3 h, so repeated readings resolve to
                    // the earlier instant, and 4 h applies only from 609126048000000000 on.
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609126048000000000L) {
                    // Example inside the repeated hour: 609126030000000000 + 108000000000 =
                    // 609126138000000000, just before the transition at 609126156000000000. Adding
                    // 4 h instead would give 609126174000000000, which UtcToLocal maps to the same
                    // local reading. This bound matches the two-offset entry 2847916800 of the
                    // local threshold list, and that entry's first offset is the one added here.
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609296292000000000L) {
                    // Plain 4 h interval up to the next forward jump. Its bound 609296292000000000
                    // is the UTC instant 609296400000000000 minus 3 h.
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609415452000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609415488000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609627204000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else {
                    // Final else of the first group: local values from 609627204000000000 up to
                    // the outer bound 609730812000000000 get 3 h added. That outer bound starts
                    // another repeated hour, so its pair of branches is split across the two
                    // groups.
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 610677792000000000L) {
                // Completes the repeated hour from 609730812000000000 to 609730848000000000, which
                // began at the end of the previous group. Both sides add 3 h.
                if (ticks < 609730848000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609942564000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 610046172000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 610046208000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 610257924000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 610361532000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 610361568000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 610573284000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 611835588000000000L) {
                if (ticks < 610889508000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 610993116000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 610993152000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611204868000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611308476000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611308512000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611520228000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611623836000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611623872000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else {
                    // Final else of this group: local values from 611623872000000000 up to the
                    // outer bound 611835588000000000 get 4 h added.
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 613833084000000000L) {
                if (ticks < 611940060000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611940096000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612045540000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612347004000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612347040000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612452484000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613018332000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613018368000000000L) {
                    // Closes the repeated hour that starts at 613018332000000000, which is
                    // 613018476000000000 - 144000000000. It adds 3 h like the branch before it.
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613083204000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 619829280000000000L) {
                if (ticks < 613833120000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 614018052000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 619382556000000000L) {
                    // Long 3 h stretch from 614018052000000000 up to 619382556000000000. It
                    // matches the unbroken interval that UtcToLocal covers from
                    // 614018160000000000.
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 619382592000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 619447428000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 619513884000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 619513920000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 619710948000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 620965476000000000L) {
                if (ticks < 620026308000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 620144604000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 620144640000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 620341668000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 620487612000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 620487648000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 620644932000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 620808156000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 620808192000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else {
                    // Final else of this group: local values from 620808192000000000 up to
                    // 620965476000000000 get 4 h added.
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 627600132000000000L) {
                if (ticks < 621122652000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621122688000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621279972000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622637316000000000L) {
                    // From 621279972000000000 the alternation is 3 h and 2 h. This bound,
                    // 622637316000000000, is 622637388000000000 - 72000000000, the first reading
                    // under 2 h. Local values in the skipped hour just below it still get 3 h
                    // added.
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622721916000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622721952000000000L) {
                    // The pair 622721916000000000 and 622721952000000000 encloses the hour
                    // repeated when 2 h ends. Both branches add 2 h and so pick the earlier
                    // instant, as the 3 h and 4 h pairs above do.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627325380000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627406524000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627406560000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
                else {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 628670556000000000L) {
                if (ticks < 627721020000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627721056000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627920676000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628035516000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628035552000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628235172000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628350012000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628350048000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628549668000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                else {
                    // Together with the single test after this group, local values from
                    // 628549668000000000 up to 628670592000000000 get 2 h added. The last stretch,
                    // from 628670556000000000, is the repeated hour at the end of that 2 h
                    // interval.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 628670592000000000L) {
                return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 630745056000000000L) {
                // This branch and the next two all add 3 h. Their bounds 630745056000000000 and
                // 630876384000000000 correspond to local threshold entries where only the label
                // changes, so no local reading is skipped or repeated there.
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 630876384000000000L) {
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 633345732000000000L) {
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 633412188000000000L) {
                return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 633412224000000000L) {
                // 2 h applies from 633345732000000000 up to 633412224000000000. The final hour of
                // that range, starting at 633412188000000000, is the repeated one.
                return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 633599748000000000L) {
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 633726684000000000L) {
                return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 633726720000000000L) {
                // Local values from 633599748000000000 up to 633726720000000000 get 2 h added. The
                // part from 633726684000000000 on is the repeated hour.
                return new DateTime(ticks + 72000000000L, DateTimeKind.Utc);
            }
            else {
                // All later local values get 3 h added. There is no further boundary, so a value
                // this close to DateTime.MaxValue overflows here and the constructor throws.
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Finds the next transition instant after the given moment and returns it with Kind Utc.
        /// The candidates are the UTC instants that UtcToLocal tests, minus 630745164000000000 and
        /// 630876492000000000 (where only the label changes), plus 642815244000000000 at the end.
        /// Every test is strict, so a value exactly on an instant gets the following one:
        /// 609126156000000000 returns 609296400000000000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
            // Both Local and Unspecified inputs are taken as this zone's wall-clock time, not the
            // machine's, and passed through LocalToUtc; the cast is needed because LocalToUtc is
            // an explicit interface member. A repeated-hour reading therefore resolves to its
            // earlier instant. Example: local 609126030000000000 becomes 609126138000000000 and
            // yields 609126156000000000.
            if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter) this).LocalToUtc(current);
            long ticks = current.Ticks;
            // Uses the same outer grouping as UtcToLocal, so a value reaches its group after one
            // or a few comparisons before the linear scan.
            if (ticks < 610046316000000000L) {
                if (ticks < 597634988280000000L) {
                    return new DateTime(597634988280000000L, DateTimeKind.Utc);
                }
                // Each if returns, so the missing else changes nothing: a later test runs only
                // when every earlier bound was at or below the ticks.
                if (ticks < 605681434080000000L) {
                    return new DateTime(605681434080000000L, DateTimeKind.Utc);
                }
                if (ticks < 609021648000000000L) {
                    return new DateTime(609021648000000000L, DateTimeKind.Utc);
                }
                if (ticks < 609126156000000000L) {
                    return new DateTime(609126156000000000L, DateTimeKind.Utc);
                }
                if (ticks < 609296400000000000L) {
                    return new DateTime(609296400000000000L, DateTimeKind.Utc);
                }
                if (ticks < 609415596000000000L) {
                    return new DateTime(609415596000000000L, DateTimeKind.Utc);
                }
                if (ticks < 609627312000000000L) {
                    return new DateTime(609627312000000000L, DateTimeKind.Utc);
                }
                if (ticks < 609730956000000000L) {
                    return new DateTime(609730956000000000L, DateTimeKind.Utc);
                }
                if (ticks < 609942672000000000L) {
                    return new DateTime(609942672000000000L, DateTimeKind.Utc);
                }
                else {
                    // Ticks from 609942672000000000 up to 610046316000000000 return the group's
                    // outer bound, which is the first instant of the next group.
                    return new DateTime(610046316000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 611623980000000000L) {
                if (ticks < 610258032000000000L) {
                    return new DateTime(610258032000000000L, DateTimeKind.Utc);
                }
                if (ticks < 610361676000000000L) {
                    return new DateTime(610361676000000000L, DateTimeKind.Utc);
                }
                if (ticks < 610573392000000000L) {
                    return new DateTime(610573392000000000L, DateTimeKind.Utc);
                }
                if (ticks < 610677900000000000L) {
                    return new DateTime(610677900000000000L, DateTimeKind.Utc);
                }
                if (ticks < 610889616000000000L) {
                    return new DateTime(610889616000000000L, DateTimeKind.Utc);
                }
                if (ticks < 610993260000000000L) {
                    return new DateTime(610993260000000000L, DateTimeKind.Utc);
                }
                if (ticks < 611204976000000000L) {
                    return new DateTime(611204976000000000L, DateTimeKind.Utc);
                }
                if (ticks < 611308620000000000L) {
                    return new DateTime(611308620000000000L, DateTimeKind.Utc);
                }
                if (ticks < 611520336000000000L) {
                    return new DateTime(611520336000000000L, DateTimeKind.Utc);
                }
                else {
                    return new DateTime(611623980000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 619382700000000000L) {
                if (ticks < 611835696000000000L) {
                    return new DateTime(611835696000000000L, DateTimeKind.Utc);
                }
                if (ticks < 611940204000000000L) {
                    return new DateTime(611940204000000000L, DateTimeKind.Utc);
                }
                if (ticks < 612045648000000000L) {
                    return new DateTime(612045648000000000L, DateTimeKind.Utc);
                }
                if (ticks < 612347148000000000L) {
                    return new DateTime(612347148000000000L, DateTimeKind.Utc);
                }
                if (ticks < 612452592000000000L) {
                    return new DateTime(612452592000000000L, DateTimeKind.Utc);
                }
                if (ticks < 613018476000000000L) {
                    return new DateTime(613018476000000000L, DateTimeKind.Utc);
                }
                if (ticks < 613083312000000000L) {
                    return new DateTime(613083312000000000L, DateTimeKind.Utc);
                }
                if (ticks < 613833228000000000L) {
                    return new DateTime(613833228000000000L, DateTimeKind.Utc);
                }
                if (ticks < 614018160000000000L) {
                    return new DateTime(614018160000000000L, DateTimeKind.Utc);
                }
                else {
                    // Ticks anywhere from 614018160000000000 up to 619382700000000000 return
                    // 619382700000000000, the end of the long 3 h interval.
                    return new DateTime(619382700000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 620808300000000000L) {
                if (ticks < 619447536000000000L) {
                    return new DateTime(619447536000000000L, DateTimeKind.Utc);
                }
                if (ticks < 619514028000000000L) {
                    return new DateTime(619514028000000000L, DateTimeKind.Utc);
                }
                if (ticks < 619711056000000000L) {
                    return new DateTime(619711056000000000L, DateTimeKind.Utc);
                }
                if (ticks < 619829388000000000L) {
                    return new DateTime(619829388000000000L, DateTimeKind.Utc);
                }
                if (ticks < 620026416000000000L) {
                    return new DateTime(620026416000000000L, DateTimeKind.Utc);
                }
                if (ticks < 620144748000000000L) {
                    return new DateTime(620144748000000000L, DateTimeKind.Utc);
                }
                if (ticks < 620341776000000000L) {
                    return new DateTime(620341776000000000L, DateTimeKind.Utc);
                }
                if (ticks < 620487756000000000L) {
                    return new DateTime(620487756000000000L, DateTimeKind.Utc);
                }
                if (ticks < 620645040000000000L) {
                    return new DateTime(620645040000000000L, DateTimeKind.Utc);
                }
                else {
                    return new DateTime(620808300000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 627920748000000000L) {
                if (ticks < 620965584000000000L) {
                    return new DateTime(620965584000000000L, DateTimeKind.Utc);
                }
                if (ticks < 621122796000000000L) {
                    return new DateTime(621122796000000000L, DateTimeKind.Utc);
                }
                if (ticks < 621280080000000000L) {
                    return new DateTime(621280080000000000L, DateTimeKind.Utc);
                }
                if (ticks < 622637388000000000L) {
                    return new DateTime(622637388000000000L, DateTimeKind.Utc);
                }
                if (ticks < 622722024000000000L) {
                    // 622722024000000000 is where the first 2 h interval ends and 3 h resumes.
                    return new DateTime(622722024000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627325452000000000L) {
                    return new DateTime(627325452000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627406632000000000L) {
                    return new DateTime(627406632000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627600204000000000L) {
                    return new DateTime(627600204000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627721128000000000L) {
                    return new DateTime(627721128000000000L, DateTimeKind.Utc);
                }
                else {
                    return new DateTime(627920748000000000L, DateTimeKind.Utc);
                }
            }
            else {
                if (ticks < 628035624000000000L) {
                    return new DateTime(628035624000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628235244000000000L) {
                    return new DateTime(628235244000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628350120000000000L) {
                    return new DateTime(628350120000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628549740000000000L) {
                    return new DateTime(628549740000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628670664000000000L) {
                    return new DateTime(628670664000000000L, DateTimeKind.Utc);
                }
                if (ticks < 633345804000000000L) {
                    // Ticks from 628670664000000000 go straight to 633345804000000000, passing
                    // over the two label-only instants.
                    return new DateTime(633345804000000000L, DateTimeKind.Utc);
                }
                if (ticks < 633412296000000000L) {
                    return new DateTime(633412296000000000L, DateTimeKind.Utc);
                }
                if (ticks < 633599820000000000L) {
                    return new DateTime(633599820000000000L, DateTimeKind.Utc);
                }
                if (ticks < 633726792000000000L) {
                    return new DateTime(633726792000000000L, DateTimeKind.Utc);
                }
                else {
                    // For any ticks from 633726792000000000 on, including values later than it,
                    // the result is 642815244000000000. Under the seconds relation of the lists,
                    // that instant equals the last UTC threshold entry, 6216836400. UtcToLocal
                    // applies 3 h on both sides of it.
                    return new DateTime(642815244000000000L, DateTimeKind.Utc);
                }
            }
        }

        #endregion
        
        #region UTC Threshold info

        /// <summary>
        /// Returns the cached UTC threshold list and builds it on the first call. The same
        /// collection instance is returned to every caller of this object.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked null test lets every call after initialization return without taking
            // the lock.
            if (_utcThresholds == null) {
                lock (_lockUtcObj) {
                    // The second test inside the lock stops a thread that waited on the lock from
                    // building a second list after another thread has already stored one.
                    if (_utcThresholds == null) {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // A different Converter70 instance builds and caches its own copy, because the field
            // is per instance while the builder is static.
            return _utcThresholds;
        }

        /// <summary>
        /// Guards only the UTC list, so building it never waits on the local list or the info
        /// object, which have their own lock objects.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call completes; it is assigned only inside the
        /// lock.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Builds the UTC transitions in ascending order. Each entry pairs a time in whole seconds
        /// with the offset that applies up to that time, so an entry describes the interval that
        /// ends there. The seconds relate to UtcToLocal's tick instants as ticks / 10,000,000 -
        /// 58064688000: the first entry, 1698810828, is 597634988280000000 ticks, where 14028 s
        /// stops. Offsets follow local = UTC + offset, which is why they are negative here and
        /// UtcToLocal subtracts their magnitude.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            // Reassigned for each entry, and every assignment is followed by one Add, so no entry
            // is added twice.
            var item = default(ITimeZoneThreshold);
            // A fresh offset list is created for every entry, so entries never share a list. Each
            // UTC entry holds exactly one offset.
            var list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14028, "LMT"));
            item = new TimeZoneThreshold(1698810828L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-15408, "CMT"));
            // CMT, at -15408 s, holds until 2503455408 s, which is 605681434080000000 ticks, where
            // UtcToLocal switches to 4 h.
            item = new TimeZoneThreshold(2503455408L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2837476800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            // ARST3, at -10800 s, is the 3 h interval that ends at 2847927600 s. That is the
            // instant 609126156000000000, after which UtcToLocal uses 4 h again.
            item = new TimeZoneThreshold(2847927600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2864952000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(2876871600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2898043200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(2908407600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2929579200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(2939943600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2961115200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(2971479600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2992651200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3003102000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3024273600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3034638000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3055809600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3066174000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3087345600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3097710000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3118881600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3129332400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3139876800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3170026800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3180571200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3237159600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3243643200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3318634800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3337128000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3873582000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3880065600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3886714800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3906417600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3918250800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3937953600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3949786800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3969489600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3984087600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3999816000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(4016142000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(4031870400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(4047591600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(4063320000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            // From here the pattern shifts: ART3 is now the -10800 s offset. It ends at 4199050800
            // s, which is 622637388000000000 ticks, where the first 2 h interval begins.
            item = new TimeZoneThreshold(4199050800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            // ARST2, at -7200 s, ends at 4207514400 s, which is 622722024000000000 ticks, where 3
            // h resumes.
            item = new TimeZoneThreshold(4207514400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4667857200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4675975200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4695332400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4707424800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4727386800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4738874400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4758836400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4770324000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4790286000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4802378400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            // This entry and the next two all carry -10800 s, and only the label changes at
            // 5009828400 and 5022961200. That is why UtcToLocal has three consecutive 3 h branches
            // and GetNextDSTChange skips those two instants.
            item = new TimeZoneThreshold(5009828400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(5022961200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(5269892400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(5276541600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(5295294000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(5307991200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            // Last entry: ART3 up to 6216836400 s, which is the 642815244000000000 ticks that
            // GetNextDSTChange returns for all values from 633726792000000000 on. The list gives
            // no offset after it.
            item = new TimeZoneThreshold(6216836400L, list2);
            list.Add(item);
            // ReadOnlyCollection wraps the list rather than copying it. The list variable goes out
            // of scope here, so the returned reference offers no way to add or replace entries.
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        #endregion

        #region Local Threshold info

        /// <summary>
        /// Same double-checked locking as GetUtcThresholds, using its own field and lock, and
        /// returning the local-time list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null) {
                lock (_lockLocalObj) {
                    if (_localThresholds == null) {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Guards only the local list, independent of the UTC list and the info object locks.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Null until the first GetLocalThresholds call completes; it is assigned only inside the
        /// lock.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Builds the transitions in local wall-clock seconds, with the same seconds relation as
        /// the UTC list but tied to LocalToUtc's boundaries. Each entry holds the offsets possible
        /// for local readings up to it: one for ordinary stretches, two for an hour the clock
        /// repeats. In a two-offset entry, the offset of the earlier instant comes first. Stretches
        /// skipped by a forward jump get no entry of their own and fall inside the preceding
        /// single-offset entry.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            var item = default(ITimeZoneThreshold);
            var list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14028, "LMT"));
            // 1698795420 = 1698810828 - 15408, the local reading where the 15408 s offset begins,
            // matching LocalToUtc's first bound 597634834200000000. The 1380 s that repeat at this
            // switch get no two-offset entry.
            item = new TimeZoneThreshold(1698795420L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-15408, "CMT"));
            item = new TimeZoneThreshold(2503441008L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            // 2837466000 = 2837476800 - 10800. The local hour from 2837462400 up to it was skipped
            // by the forward jump, yet this ART4 entry covers it, consistent with LocalToUtc
            // adding 4 h there.
            item = new TimeZoneThreshold(2837466000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            // ARST3 alone applies up to 2847913200, which is 2847927600 - 14400, the first local
            // reading after the clock goes back.
            item = new TimeZoneThreshold(2847913200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            // From 2847913200 to 2847916800 both offsets are possible, since that local hour
            // occurs once under -10800 s and again under -14400 s. -10800 s is listed first, and
            // it is the offset LocalToUtc adds in its matching pair of branches.
            item = new TimeZoneThreshold(2847916800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2864941200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(2876857200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2876860800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2898032400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(2908393200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2908396800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2929568400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(2939929200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2939932800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2961104400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(2971465200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2971468800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(2992640400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3003087600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3003091200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3024262800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3034623600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3034627200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3055798800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3066159600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3066163200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3087334800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3097695600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3097699200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3118870800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3129318000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3129321600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3139866000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3170012400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3170016000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3180560400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3237145200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3237148800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3243632400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3318620400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3318624000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3337117200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3873567600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3873571200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3880054800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3886700400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3886704000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3906406800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3918236400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3918240000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3937942800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3949772400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3949776000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3969478800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(3984073200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3984076800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(3999805200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(4016127600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(4016131200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(4031859600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(4047577200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(4047580800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-14400, "ART4"));
            item = new TimeZoneThreshold(4063309200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4199043600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4207503600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            // For the ARST2 intervals, the repeated hour has -7200 s and -10800 s, again listing
            // the earlier instant's offset first. 4207507200 is 4207514400 - 7200, and the entry
            // before it, 4207503600, is 4207514400 - 10800.
            item = new TimeZoneThreshold(4207507200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4667850000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4675964400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4675968000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4695325200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4707414000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4707417600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4727379600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4738863600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4738867200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4758829200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4770313200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4770316800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4790278800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(4802367600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(4802371200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            // Label-only changes between ART3 and ARST3 have one entry each and no two-offset
            // entry, because the offset stays -10800 s and no hour repeats.
            item = new TimeZoneThreshold(5009817600L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ARST3"));
            item = new TimeZoneThreshold(5022950400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(5269885200L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(5276530800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(5276534400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(5295286800L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            item = new TimeZoneThreshold(5307980400L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-7200, "ARST2"));
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            item = new TimeZoneThreshold(5307984000L, list2);
            list.Add(item);
            list2 = new List<ITimeZoneOffset>();
            list2.Add(new TimeZoneOffset(-10800, "ART3"));
            // Last local entry, 6216825600 = 6216836400 - 10800, ending the final ART3 stretch.
            item = new TimeZoneThreshold(6216825600L, list2);
            list.Add(item);
            // Wrapped the same way as the UTC list; nothing else holds the underlying List.
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        #endregion

        #region Threshold Info Object

        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo per converter instance and hands it this
        /// provider. It uses the same double-checked locking as the two lists, and repeated reads
        /// return that same object.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get {
                if (_infoObj == null) {
                    lock (_lockInfoObj) {
                        if (_infoObj == null) {
                            // The object is constructed while _lockInfoObj is held, so anything
                            // its constructor does with this provider runs inside that lock. The
                            // list getters use separate locks, so they do not wait on this one.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }
        
        /// <summary>
        /// Guards only the info object, so creating it never contends with building either
        /// threshold list.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until the first ThresholdInfo read completes; it is assigned only inside the lock.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        #endregion
    }

}
