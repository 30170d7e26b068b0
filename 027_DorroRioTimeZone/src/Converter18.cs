/*
 * Converts a UTC instant into wall-clock time for one zone by comparing its tick count against a
 * hard-coded ascending list of boundaries, then applying the offset that holds between the two
 * boundaries around it. The class also returns two constant strings that identify the zone. The
 * comparisons are nested in levels. A short top-level ladder picks a wide span, a second ladder
 * picks a group of about ten boundaries, and a final run of checks picks the exact interval, so no
 * input needs more than twenty comparisons. Conversion keeps no state and reads none of the three
 * fields declared at the end.
 */
using DorroRio;
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter18 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Returns a constant string with no computation and no backing field, so every read, from
        /// any thread, gives the same value.
        /// </summary>
        public string TimeZoneId 
        {
            // A literal returned directly from the getter, so nothing has to be set up before it
            // is read.
            get {  return "18"; }
        }

        /// <summary>
        /// Returns a constant name in the region/city form used by the IANA time zone database. The
        /// conversion below never looks this name up: every boundary and offset it uses is written
        /// out as a literal.
        /// </summary>
        public string TimeZoneName 
        {
            // Same shape as the identifier getter: a literal returned directly, unaffected by any
            // state in the class.
            get {  return "Europe/Lisbon"; }
        }

        /// <summary>
        /// Implemented explicitly, so it can be called only through an ITimeConverter reference,
        /// not directly on a Converter18 variable. The result is the input tick count plus one of
        /// four offsets: minus 2205 seconds, zero, plus one hour or plus two hours. Every branch
        /// returns DateTimeKind.Unspecified, because the value is a wall-clock reading in this
        /// zone, not a UTC instant.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only Ticks is read, so the input's Kind is ignored. A value marked Local or
            // Unspecified is treated as if it were already UTC, with no conversion first. One tick
            // is 100 nanoseconds, so 36000000000 ticks below is 3600 seconds (one hour) and
            // 72000000000 is two hours.
            long ticks = utc.Ticks;
            // Top-level split of the whole range. Each if below runs only when every earlier check
            // at its own and enclosing levels was false, so each threshold also acts as the lower
            // bound for the code after it. A new boundary must be kept in ascending order and
            // placed inside the group whose upper bound exceeds it. Otherwise some tick counts
            // would reach the wrong interval.
            if (ticks < 623481408000000000l)
            {
                // Earliest group. It holds the intervals behind UTC and then the first switches
                // between zero and plus one hour. Example: 600000000000000000 is at least
                // 594216886050000000 but below 603052150050000000, so 22050000000 is taken off,
                // giving 599999977950000000.
                if (ticks < 605509308000000000l)
                {
                    // Local time here is behind UTC by 2205 seconds (36 min 45 s). This is the only
                    // place an offset is subtracted. A result below zero ticks is clamped to
                    // DateTime.MinValue.
                    if (ticks < 594216886050000000l) return new DateTime(Math.Max(ticks - 22050000000l, 0L), DateTimeKind.Unspecified);
                    // Takes off the same 2205 seconds as the check above but without Math.Max.
                    // Every tick count that reaches here is at least 594216886050000000, far above
                    // 22050000000, so the result cannot go below zero.
                    if (ticks < 603052150050000000l) return new DateTime(ticks - 22050000000l, DateTimeKind.Unspecified);
                    // From here the offset alternates between zero and plus one hour. The
                    // comparisons are strict less-than, so an instant exactly on a threshold gets
                    // the offset of the interval that starts there, not the one that ends there.
                    if (ticks < 604460412000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    // Adds one hour. Example: 604500000000000000 fails every check up to
                    // 604460412000000000, passes this one, and comes back as 604500036000000000.
                    if (ticks < 604577952000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 604681596000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 604878588000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 604997820000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 605193948000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 605312316000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    // Reached for ticks from 605312316000000000 up to, but not including,
                    // 605509308000000000. That upper end is the group bound already tested, so the
                    // group's last interval needs no comparison of its own.
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                // Each later group has the same shape. Its bound is tested first, and only inside
                // it are its boundaries compared one after another. This keeps any single
                // conversion from walking the whole list.
                if (ticks < 608022684000000000l)
                {
                    // Picks up exactly at 605509308000000000, the previous group's bound, so no
                    // instant falls between two groups.
                    if (ticks < 605628540000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 605825532000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 605943900000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 606140892000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 606931452000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 607087836000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 607563036000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 607708188000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 607871484000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                // Groups at this level are tested in ascending order, so a tick count below
                // 608022684000000000 never reaches this test.
                if (ticks < 610236252000000000l)
                {
                    if (ticks < 608192028000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 608343228000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 608512572000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 608657724000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 609141564000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 609286716000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 609443964000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 609601212000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 610079004000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                // Tested only after 610236252000000000 has failed. As in every group, the bound
                // here also closes the interval handled by the group's fall-through return.
                if (ticks < 611851068000000000l)
                {
                    if (ticks < 610387452000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 610550748000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 610720092000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 610865244000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 611022492000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 611179740000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 611330940000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 611494236000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 611663580000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                // First group in which two hours are added. Here the offset rises and falls in
                // one-hour steps instead of only toggling.
                if (ticks < 612927576000000000l)
                {
                    if (ticks < 611935740000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 612129276000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 612286524000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 612444636000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 612582876000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    // Example: 612600000000000000 falls between 612582876000000000 and
                    // 612619128000000000, so it is returned as 612600036000000000.
                    if (ticks < 612619128000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    // Two hours added. Example: 612700000000000000 passes the group bound
                    // 612927576000000000, fails every inner check up to 612619128000000000, and is
                    // returned as 612700072000000000.
                    if (ticks < 612715896000000000l) return new DateTime(ticks + 72000000000l, DateTimeKind.Unspecified);
                    // Steps back down to one hour, and then to zero on the next check.
                    if (ticks < 612776412000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 612897372000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                if (ticks < 613725948000000000l)
                {
                    // This group's first interval already carries two hours, one step above the
                    // one-hour fall-through that closed the previous group.
                    if (ticks < 613042488000000000l) return new DateTime(ticks + 72000000000l, DateTimeKind.Unspecified);
                    if (ticks < 613096956000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 613211868000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 613248120000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    // The rise to two hours comes back in the same order: one hour, two hours, one
                    // hour, then zero.
                    if (ticks < 613356984000000000l) return new DateTime(ticks + 72000000000l, DateTimeKind.Unspecified);
                    if (ticks < 613411452000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 613526364000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 613562616000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 613671480000000000l) return new DateTime(ticks + 72000000000l, DateTimeKind.Unspecified);
                    // Plus one hour from 613671480000000000 up to the group bound
                    // 613725948000000000. The next group starts at zero.
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                // From here up to the next two-hour run, every group only toggles between zero and
                // plus one hour.
                if (ticks < 615600936000000000l)
                {
                    if (ticks < 613865052000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 614022300000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 614179656000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 614336904000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 614494152000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 614651400000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 614808648000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 614965896000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 615437640000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                // Example of the group level: 617000000000000000 fails the seven earlier group
                // tests, passes this one, then falls between 616858920000000000 and
                // 617016168000000000 and is returned unchanged.
                if (ticks < 617179464000000000l)
                {
                    if (ticks < 615758184000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 615915432000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 616072680000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 616229928000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 616387176000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 616544424000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 616701672000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 616858920000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 617016168000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                if (ticks < 618751944000000000l)
                {
                    if (ticks < 617336712000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 617493960000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 617651208000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 617808456000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 617965704000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 618122952000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 618280200000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 618437448000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 618594696000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                // Checks after the last group of the first span, for ticks from 618751944000000000
                // up to the top-level bound 623481408000000000.
                if (ticks < 618909192000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 619072488000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 619229736000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 619386984000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 619544232000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 619701480000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 619858728000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 620015976000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 620173224000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                // Covers 620173224000000000 up to the span bound 623481408000000000 with plus one
                // hour.
                return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
            }
            // Second top-level span. Like the first, it is split into groups and ends with a flat
            // run of checks.
            if (ticks < 639284868000000000l)
            {
                if (ticks < 625059972000000000l)
                {
                    if (ticks < 623638656000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 623795904000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 623959200000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 624116448000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 624273696000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 624430980000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 624588192000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 624745476000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 624902724000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                // Example: 626000000000000000 fails the test for 625059972000000000, passes this
                // one, and lies between 625846212000000000 and 626009508000000000, so it becomes
                // 626000036000000000.
                if (ticks < 626638500000000000l)
                {
                    if (ticks < 625217220000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 625374468000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 625531752000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 625688964000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 625846212000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 626009508000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 626166756000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 626324004000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 626481252000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                if (ticks < 628217028000000000l)
                {
                    if (ticks < 626795748000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 626952996000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 627110244000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 627267492000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 627424740000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 627581988000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 627739236000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 627902532000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 628059780000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                // The only group in the second span that adds two hours. After its first interval,
                // the offset stays at one or two hours and never returns to zero inside the group.
                if (ticks < 629819748000000000l)
                {
                    if (ticks < 628374276000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 628531524000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    // Same offset as the interval before it, so ticks on either side of
                    // 628531524000000000 are both shifted by one hour and the result is continuous
                    // there.
                    if (ticks < 628688772000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    // Example: 628700000000000000 is at least 628688772000000000 and below
                    // 628846020000000000, so it becomes 628700072000000000.
                    if (ticks < 628846020000000000l) return new DateTime(ticks + 72000000000l, DateTimeKind.Unspecified);
                    if (ticks < 629003268000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 629160516000000000l) return new DateTime(ticks + 72000000000l, DateTimeKind.Unspecified);
                    if (ticks < 629317764000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 629475012000000000l) return new DateTime(ticks + 72000000000l, DateTimeKind.Unspecified);
                    // Plus one hour from 629475012000000000 up to the group bound
                    // 629819748000000000. The next group opens at zero.
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                if (ticks < 631398276000000000l)
                {
                    // From here to the end the offset only alternates between zero and plus one
                    // hour.
                    if (ticks < 629952804000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 630134244000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 630267300000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 630448740000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 630581796000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 630769284000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 630896292000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 631083780000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 631210788000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                if (ticks < 632976804000000000l)
                {
                    if (ticks < 631531332000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 631712772000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 631845828000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 632027268000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 632160324000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 632347812000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 632474820000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 632662308000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 632789316000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                if (ticks < 634555332000000000l)
                {
                    if (ticks < 633103812000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 633291300000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 633424356000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 633605796000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 633738852000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 633920292000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 634053348000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 634240836000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 634367844000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                if (ticks < 636133860000000000l)
                {
                    if (ticks < 634682340000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 634869828000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 635002884000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 635184324000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 635317380000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 635498820000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 635631876000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 635813316000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 635946372000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                if (ticks < 637712388000000000l)
                {
                    if (ticks < 636260868000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 636448356000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 636575364000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 636762852000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 636895908000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 637077348000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 637210404000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 637391844000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                    if (ticks < 637524900000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                }
                // Flat run closing the second span, for ticks from 637712388000000000 up to
                // 639284868000000000.
                if (ticks < 637839396000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 638026884000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 638153892000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 638341380000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 638474436000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 638655876000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 638788932000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 638970372000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 639103428000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
            }
            // The last two spans have no group level. Each runs at most nine checks before its
            // fall-through return. Example: 640000000000000000 lies between 639919908000000000 and
            // 640046916000000000 and is returned unchanged.
            if (ticks < 640863396000000000l)
            {
                if (ticks < 639417924000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 639605412000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 639732420000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 639919908000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 640046916000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 640234404000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 640367460000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 640548900000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 640681956000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
            }
            // Reached only when 640863396000000000 has failed. It ends at 642441924000000000 with
            // one hour added in its fall-through.
            if (ticks < 642441924000000000l)
            {
                if (ticks < 640996452000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 641183940000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 641310948000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 641498436000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 641625444000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 641812932000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 641939940000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 642127428000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
                if (ticks < 642260484000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
                return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
            }
            // Past the last span there is one zero-offset interval, then one of plus one hour.
            if (ticks < 642574980000000000l) return new DateTime(ticks, DateTimeKind.Unspecified);
            if (ticks < 642756420000000000l) return new DateTime(ticks + 36000000000l, DateTimeKind.Unspecified);
            // Every tick count from 642756420000000000 upward, up to and including
            // DateTime.MaxValue, is returned unchanged with offset zero, however late the input.
            // All additions above act on ticks below this value and add at most 72000000000, so
            // none can push past DateTime.MaxValue.
            return new DateTime(ticks, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Declared without an initializer, so it holds null until something assigns it. UtcToLocal
        /// reads none of these three fields.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Same type as the field above and also starts as null. The conversion above does not
        /// depend on it.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Starts as null like the two lists above. UtcToLocal's result does not depend on it.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
    }
}
