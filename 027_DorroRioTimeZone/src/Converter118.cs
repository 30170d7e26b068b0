/*
 * Converts instants between UTC and one zone's wall-clock time using hard-coded tick limits,
 * reports the next instant at which the applied offset changes, and lazily builds two read-only
 * tables of the same changes, expressed in seconds with offset labels. UtcToLocal and
 * GetNextDSTChange search one ascending set of UTC tick limits through nested if-else chains.
 * LocalToUtc searches the same changes shifted into local ticks, with an extra limit wherever the
 * clock repeats an hour, and GetNextDSTChange sends any input whose Kind is not Utc through
 * LocalToUtc first. The UTC table, the local table and the info object are each cached per
 * instance behind double-checked locks on separate lock objects, and the tables come from static
 * builders that share no data with the conversion methods. Every offset change is therefore
 * written out in the three chains and in both tables, so a change to one must be repeated in all
 * five.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Converter for time zone 118.
    /// </summary>
    internal sealed class Converter118 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Implementation of ITimeConverter

        /// <summary>
        /// Returns the local time for the specified universal time.
        /// </summary>
        /// <param name="utc">Universal time to convert</param>
        /// <returns>Local time</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // The Kind of the argument is never examined, so a Local or Unspecified value is read
            // as UTC ticks here. The result is Kind Unspecified because it is this zone's wall
            // time, not the machine's local time. Every branch adds a positive offset, so an input
            // within eight hours of DateTime.MaxValue, which falls in the final +08 branch,
            // produces ticks past the DateTime range, and the DateTime constructor throws
            // ArgumentOutOfRangeException.
            long time = utc.Ticks;

            // The limits are split by seven ascending outer tests, each opening an inner chain of
            // nine tests, so a lookup costs at most sixteen comparisons instead of one per limit.
            // Every test relies on all earlier tests having failed, so each branch's lower bound
            // is the previous limit; the limits must stay ascending, and a new one must go into
            // the group whose range holds it. The first six outer limits are changes from +08
            // below to +09 above, so those inner chains end in +08 and the next begins with +09;
            // the seventh is a change back to +08.
            if (time < 614518110000000000L)
            {
                // Before the first limit the offset is 274020000000 ticks, which is 27402 seconds
                // or 7 h 36 min 42 s, the same value as the LMT entry in both threshold tables.
                // For example 600000000000000000 becomes 600274020000000000. Later branches add
                // 288000000000 ticks (8 hours) or 324000000000 ticks (9 hours), and each branch's
                // lower bound is the limit of the test just before it.
                if (time < 600789037980000000L)
                {
                    // LMT
                    return new DateTime(time + 274020000000L, DateTimeKind.Unspecified);
                }
                else if (time < 612282078000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 612439290000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 612513504000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 613688508000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 613876158000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 614070522000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 614185470000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 614410938000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (time < 616072446000000000L)
            {
                // Covers [614518110000000000, 616072446000000000), with inner ranges alternating
                // between +09 and +08. For example 614700000000000000 fails the test against
                // 614675322000000000, passes the one against 614808414000000000, and becomes
                // 614702880000000000. Every inner limit equals an entry of the UTC threshold table
                // converted to ticks, this group starting with entry 10.
                if (time < 614675322000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 614808414000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 614989818000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 615122910000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 615304314000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 615437406000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 615618810000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 615757950000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 615932442000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (time < 617638878000000000L)
            {
                // Covers [616072446000000000, 617638878000000000) with the same alternation. For
                // example 616500000000000000 lies between 616374846000000000 and
                // 616568346000000000, takes the +09 branch and becomes 616503240000000000; the
                // upper of those two limits is also the instant GetNextDSTChange reports for that
                // input.
                if (time < 616253850000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 616374846000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 616568346000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 616689342000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 616888890000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 617003838000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 617203386000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 617324382000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 617517882000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (time < 619217406000000000L)
            {
                // Covers [617638878000000000, 619217406000000000). A value one tick below the
                // outer limit, 619217405999999999, reaches the inner else and gains 8 hours, while
                // the outer limit itself passes to the next group's first branch and gains 9
                // hours, so the local result jumps forward by about one hour there. For example
                // 618600000000000000 takes the +09 branch ending at 618781914000000000 and becomes
                // 618603240000000000.
                if (time < 617832378000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 617953374000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 618146874000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 618267870000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 618467418000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 618582366000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 618781914000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 618896862000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 619096410000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (time < 620820126000000000L)
            {
                // Covers [619217406000000000, 620820126000000000). For example 620000000000000000
                // is at or above 619870590000000000 and below 620027802000000000, so it takes the
                // +09 branch and becomes 620003240000000000; LocalToUtc maps 620003240000000000
                // back to 620000000000000000 by subtracting the same 9 hours.
                if (time < 619410906000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 619531902000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 619725402000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 619870590000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 620027802000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 620185086000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 620342298000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 620499582000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 620662842000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (time < 622398654000000000L)
            {
                // Covers [620820126000000000, 622398654000000000). For example 621500000000000000
                // lies between 621449118000000000 and 621606330000000000 and becomes
                // 621503240000000000. The group's final +08 range starts at 622241370000000000,
                // the instant of UTC threshold entry 58 converted to ticks.
                if (time < 620977338000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 621134622000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 621291834000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 621449118000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 621606330000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 621763614000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 621920826000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 622078110000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 622241370000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (time < 624448890000000000L)
            {
                // Covers [622398654000000000, 624448890000000000). Two consecutive ranges here,
                // below 622713114000000000 and below 622870362000000000, both add 9 hours, so the
                // split at 622713114000000000 never changes the result; it matches the two
                // 32400-second entries 62 and 63 in the UTC table. The +08 range from
                // 623499354000000000 to 624309822000000000 is much longer than the others:
                // 624000000000000000 becomes 624002880000000000. Unlike the earlier groups this
                // one ends in a +09 range.
                if (time < 622555866000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 622616382000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 622713114000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 622870362000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 623027646000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 623184858000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 623342142000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 623499354000000000L)
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (time < 624309822000000000L)
                {
                    // +08
                    return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // +09
                    return new DateTime(time + 324000000000L, DateTimeKind.Unspecified);
                }
            }
            else
            {
                // +08
                return new DateTime(time + 288000000000L, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Returns the universal time for the specified local time.
        /// </summary>
        /// <param name="local">Local time to convert</param>
        /// <returns>Universal time</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // As in UtcToLocal, Kind is ignored and the ticks are read as this zone's wall time.
            // Each branch subtracts the offset its range uses and returns a Utc-kind value, and
            // the outer tests split the chain at local values that differ from UtcToLocal's outer
            // limits.
            long time = local.Ticks;

            // Each local boundary is the UTC boundary plus the offset that starts there. For
            // example, the first one is 600789037980000000 + 288000000000 = 600789325980000000. A
            // result below zero ticks is clamped to DateTime.MinValue.
            if (time < 614070846000000000L)
            {
                // Where the offset drops from +09 to +08, local times between the UTC change plus
                // 8 hours and plus 9 hours occur twice. The chain often splits that hour with two
                // limits, such as 612439578000000000 and 612439614000000000 for the change at
                // 612439290000000000, but both sides subtract 9 hours, so the repeated hour maps
                // to the earlier UTC instant: local 612439596000000000 gives 612439272000000000,
                // 30 minutes before the change. Only this first branch clamps, because every later
                // branch starts far above the offset it subtracts.
                if (time < 600789325980000000L)
                {
                    // LMT
                    return new DateTime(Math.Max(time - 274020000000L, 0L), DateTimeKind.Utc);
                }
                else if (time < 612282402000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 612439578000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 612439614000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 612513828000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 613688796000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 613688832000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 613876482000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 615123234000000000L)
            {
                // Where the offset rises from +08 to +09 the local clock skips an hour, and times
                // in that hour fall in the +08 branch just below the limit. For the change at
                // 614185470000000000 the skipped hour is [614185758000000000, 614185794000000000);
                // local 614185776000000000 yields 614185488000000000, which UtcToLocal turns into
                // 614185812000000000, 30 minutes past the end of the gap rather than the input.
                if (time < 614185794000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 614411226000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 614411262000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 614518434000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 614675610000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 614675646000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 614808738000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 614990106000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 614990142000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 616254138000000000L)
            {
                // Covers local [615123234000000000, 616254138000000000), starting at the first
                // local instant of a +09 range. Local 615304620000000000 lies in the repeated hour
                // after the UTC change at 615304314000000000 and yields 615304296000000000, 30
                // minutes before that change, because the branches ending at 615304602000000000
                // and 615304638000000000 both subtract 9 hours.
                if (time < 615304602000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 615304638000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 615437730000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 615619098000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 615619134000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 615758274000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 615932730000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 615932766000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 616072770000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 617203710000000000L)
            {
                // Covers local [616254138000000000, 617203710000000000). The group begins exactly
                // at a repeated hour, which its first branch covers by subtracting 9 hours up to
                // 616254174000000000. Outside repeated and skipped hours the mapping round-trips:
                // local 616300000000000000 takes the +08 branch below 616375170000000000, gives
                // 616299712000000000, and UtcToLocal adds the 8 hours back.
                if (time < 616254174000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 616375170000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 616568634000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 616568670000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 616689666000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 616889178000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 616889214000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 617004162000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 618268194000000000L)
            {
                // Covers local [617203710000000000, 618268194000000000). For the +08 to +09 change
                // at 617324382000000000 the limit 617324706000000000 is that change plus 9 hours;
                // local 617324688000000000, inside the skipped hour, subtracts 8 hours to give
                // 617324400000000000, and UtcToLocal returns 617324724000000000 for it.
                if (time < 617324706000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 617518170000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 617518206000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 617639202000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 617832666000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 617832702000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 617953698000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 618147162000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 618147198000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 619411194000000000L)
            {
                // Covers local [618268194000000000, 619411194000000000). Its lower limit is the
                // first local instant of a +09 range and maps exactly onto the UTC change:
                // 618268194000000000 minus 324000000000 is 618267870000000000, which UtcToLocal
                // turns back into 618268194000000000. The repeated hours in this group follow the
                // UTC changes at 618467418000000000, 618781914000000000 and 619096410000000000.
                if (time < 618467706000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 618467742000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 618582690000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 618782202000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 618782238000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 618897186000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 619096698000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 619096734000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 619217730000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 620342622000000000L)
            {
                // Covers local [619411194000000000, 620342622000000000) and, like the group before
                // the previous one, opens at a repeated hour, here the one after the UTC change at
                // 619410906000000000. Local 619600000000000000 lies between 619532226000000000 and
                // 619725690000000000, subtracts 9 hours to 619599676000000000, and UtcToLocal maps
                // that back to the input.
                if (time < 619411230000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 619532226000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 619725690000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 619725726000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 619870914000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 620028090000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 620028126000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 620185410000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 621449442000000000L)
            {
                // Covers local [620342622000000000, 621449442000000000). Its lower limit closes
                // the repeated hour after the UTC change at 620342298000000000, which the previous
                // group's final +09 branch took whole without a separate split. Local
                // 620400000000000000 takes the +08 branch below 620499906000000000 and yields
                // 620399712000000000.
                if (time < 620499906000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 620663130000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 620663166000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 620820450000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 620977626000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 620977662000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 621134946000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 621292122000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 621292158000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 622556154000000000L)
            {
                // Covers local [621449442000000000, 622556154000000000). In the repeated hour
                // after the UTC change at 621606330000000000, local 621606636000000000 could be
                // either 621606312000000000 or 621606348000000000 UTC; the branch below
                // 621606654000000000 subtracts 9 hours and returns the first of the two.
                if (time < 621606618000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 621606654000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 621763938000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 621921114000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 621921150000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 622078434000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 622241658000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 622241694000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 622398978000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 623499642000000000L)
            {
                // Covers local [622556154000000000, 623499642000000000). The limit
                // 622713438000000000 separates two +09 ranges with neither a gap nor a repeat
                // between them, so crossing it changes nothing. After this group the chain ends
                // with single tests: +09 below 623499678000000000, +08 below 624310146000000000,
                // +09 below 624449214000000000, and +08 for every later local time.
                if (time < 622556190000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 622616706000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 622713438000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 622870650000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 622870686000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 623027970000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else if (time < 623185146000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 623185182000000000L)
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
                else if (time < 623342466000000000L)
                {
                    // +08
                    return new DateTime(time - 288000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +09
                    return new DateTime(time - 324000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 623499678000000000L)
            {
                // +09
                return new DateTime(time - 324000000000L, DateTimeKind.Utc);
            }
            else if (time < 624310146000000000L)
            {
                // +08
                return new DateTime(time - 288000000000L, DateTimeKind.Utc);
            }
            else if (time < 624449178000000000L)
            {
                // +09
                return new DateTime(time - 324000000000L, DateTimeKind.Utc);
            }
            else if (time < 624449214000000000L)
            {
                // +09
                return new DateTime(time - 324000000000L, DateTimeKind.Utc);
            }
            else
            {
                // +08
                return new DateTime(time - 288000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns the next DST transition.
        /// </summary>
        /// <param name="current">Current time</param>
        /// <returns>Next DST transition</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, Local as well as Unspecified, is taken to be this zone's
            // wall time rather than the machine's local time, and is converted first so that the
            // search below always runs on UTC ticks.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is required because LocalToUtc is an explicit interface implementation.
                // A time in a repeated hour resolves to the earlier instant, so local
                // 612439596000000000 becomes 612439272000000000 and the result is the change at
                // 612439290000000000. A time in a skipped hour lands after the change it falls in:
                // local 614185776000000000 becomes 614185488000000000, and the result is
                // 614410938000000000.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // From here on the chain compares against the same UTC limits as UtcToLocal and
            // returns, with Kind Utc, the upper limit of the range it finds.
            long time = current.Ticks;

            // The tests are strict, so an input exactly on a change already belongs to the
            // following range and the next change is returned: 612282078000000000 yields
            // 612439290000000000, not itself. The outer grouping matches the first six groups of
            // UtcToLocal, so every limit moved in one chain has a counterpart at the same place in
            // the other.
            if (time < 614518110000000000L)
            {
                // The result is every instant at which the applied offset changes, not only
                // daylight-saving ones: an input before the first limit gets 600789037980000000,
                // where the LMT offset gives way to +08, and later results include the changes
                // into and out of the +09 span labelled JST-9 in the threshold tables,
                // 612513504000000000 and 613688508000000000.
                if (time < 600789037980000000L)
                {
                    // LMT
                    return new DateTime(600789037980000000L, DateTimeKind.Utc);
                }
                else if (time < 612282078000000000L)
                {
                    // +08
                    return new DateTime(612282078000000000L, DateTimeKind.Utc);
                }
                else if (time < 612439290000000000L)
                {
                    // +09
                    return new DateTime(612439290000000000L, DateTimeKind.Utc);
                }
                else if (time < 612513504000000000L)
                {
                    // +08
                    return new DateTime(612513504000000000L, DateTimeKind.Utc);
                }
                else if (time < 613688508000000000L)
                {
                    // +09
                    return new DateTime(613688508000000000L, DateTimeKind.Utc);
                }
                else if (time < 613876158000000000L)
                {
                    // +08
                    return new DateTime(613876158000000000L, DateTimeKind.Utc);
                }
                else if (time < 614070522000000000L)
                {
                    // +09
                    return new DateTime(614070522000000000L, DateTimeKind.Utc);
                }
                else if (time < 614185470000000000L)
                {
                    // +08
                    return new DateTime(614185470000000000L, DateTimeKind.Utc);
                }
                else if (time < 614410938000000000L)
                {
                    // +09
                    return new DateTime(614410938000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +08
                    return new DateTime(614518110000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 616072446000000000L)
            {
                // Same grouping as UtcToLocal: for 614700000000000000 the current range ends at
                // 614808414000000000, which is returned. The labels in this method name the offset
                // of the range being left, not of the one starting at the returned instant.
                if (time < 614675322000000000L)
                {
                    // +09
                    return new DateTime(614675322000000000L, DateTimeKind.Utc);
                }
                else if (time < 614808414000000000L)
                {
                    // +08
                    return new DateTime(614808414000000000L, DateTimeKind.Utc);
                }
                else if (time < 614989818000000000L)
                {
                    // +09
                    return new DateTime(614989818000000000L, DateTimeKind.Utc);
                }
                else if (time < 615122910000000000L)
                {
                    // +08
                    return new DateTime(615122910000000000L, DateTimeKind.Utc);
                }
                else if (time < 615304314000000000L)
                {
                    // +09
                    return new DateTime(615304314000000000L, DateTimeKind.Utc);
                }
                else if (time < 615437406000000000L)
                {
                    // +08
                    return new DateTime(615437406000000000L, DateTimeKind.Utc);
                }
                else if (time < 615618810000000000L)
                {
                    // +09
                    return new DateTime(615618810000000000L, DateTimeKind.Utc);
                }
                else if (time < 615757950000000000L)
                {
                    // +08
                    return new DateTime(615757950000000000L, DateTimeKind.Utc);
                }
                else if (time < 615932442000000000L)
                {
                    // +09
                    return new DateTime(615932442000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +08
                    return new DateTime(616072446000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 617638878000000000L)
            {
                // An input in the group's last range, such as 617600000000000000, reaches the
                // inner else and gets the group's own outer limit 617638878000000000, so each
                // outer limit doubles as a return value.
                if (time < 616253850000000000L)
                {
                    // +09
                    return new DateTime(616253850000000000L, DateTimeKind.Utc);
                }
                else if (time < 616374846000000000L)
                {
                    // +08
                    return new DateTime(616374846000000000L, DateTimeKind.Utc);
                }
                else if (time < 616568346000000000L)
                {
                    // +09
                    return new DateTime(616568346000000000L, DateTimeKind.Utc);
                }
                else if (time < 616689342000000000L)
                {
                    // +08
                    return new DateTime(616689342000000000L, DateTimeKind.Utc);
                }
                else if (time < 616888890000000000L)
                {
                    // +09
                    return new DateTime(616888890000000000L, DateTimeKind.Utc);
                }
                else if (time < 617003838000000000L)
                {
                    // +08
                    return new DateTime(617003838000000000L, DateTimeKind.Utc);
                }
                else if (time < 617203386000000000L)
                {
                    // +09
                    return new DateTime(617203386000000000L, DateTimeKind.Utc);
                }
                else if (time < 617324382000000000L)
                {
                    // +08
                    return new DateTime(617324382000000000L, DateTimeKind.Utc);
                }
                else if (time < 617517882000000000L)
                {
                    // +09
                    return new DateTime(617517882000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +08
                    return new DateTime(617638878000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 619217406000000000L)
            {
                // An input equal to an inner limit, such as 617832378000000000, fails that test
                // and returns the following limit, 617953374000000000, the end of the +08 range
                // that starts at the input.
                if (time < 617832378000000000L)
                {
                    // +09
                    return new DateTime(617832378000000000L, DateTimeKind.Utc);
                }
                else if (time < 617953374000000000L)
                {
                    // +08
                    return new DateTime(617953374000000000L, DateTimeKind.Utc);
                }
                else if (time < 618146874000000000L)
                {
                    // +09
                    return new DateTime(618146874000000000L, DateTimeKind.Utc);
                }
                else if (time < 618267870000000000L)
                {
                    // +08
                    return new DateTime(618267870000000000L, DateTimeKind.Utc);
                }
                else if (time < 618467418000000000L)
                {
                    // +09
                    return new DateTime(618467418000000000L, DateTimeKind.Utc);
                }
                else if (time < 618582366000000000L)
                {
                    // +08
                    return new DateTime(618582366000000000L, DateTimeKind.Utc);
                }
                else if (time < 618781914000000000L)
                {
                    // +09
                    return new DateTime(618781914000000000L, DateTimeKind.Utc);
                }
                else if (time < 618896862000000000L)
                {
                    // +08
                    return new DateTime(618896862000000000L, DateTimeKind.Utc);
                }
                else if (time < 619096410000000000L)
                {
                    // +09
                    return new DateTime(619096410000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +08
                    return new DateTime(619217406000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 620820126000000000L)
            {
                // For 620000000000000000 the current +09 range ends at 620027802000000000, which
                // is returned; UtcToLocal gives 620003240000000000 for the same input.
                if (time < 619410906000000000L)
                {
                    // +09
                    return new DateTime(619410906000000000L, DateTimeKind.Utc);
                }
                else if (time < 619531902000000000L)
                {
                    // +08
                    return new DateTime(619531902000000000L, DateTimeKind.Utc);
                }
                else if (time < 619725402000000000L)
                {
                    // +09
                    return new DateTime(619725402000000000L, DateTimeKind.Utc);
                }
                else if (time < 619870590000000000L)
                {
                    // +08
                    return new DateTime(619870590000000000L, DateTimeKind.Utc);
                }
                else if (time < 620027802000000000L)
                {
                    // +09
                    return new DateTime(620027802000000000L, DateTimeKind.Utc);
                }
                else if (time < 620185086000000000L)
                {
                    // +08
                    return new DateTime(620185086000000000L, DateTimeKind.Utc);
                }
                else if (time < 620342298000000000L)
                {
                    // +09
                    return new DateTime(620342298000000000L, DateTimeKind.Utc);
                }
                else if (time < 620499582000000000L)
                {
                    // +08
                    return new DateTime(620499582000000000L, DateTimeKind.Utc);
                }
                else if (time < 620662842000000000L)
                {
                    // +09
                    return new DateTime(620662842000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +08
                    return new DateTime(620820126000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 622398654000000000L)
            {
                // For 621500000000000000 this group returns 621606330000000000. After it the chain
                // continues with single tests that jump from 622616382000000000 straight to
                // 622870362000000000, leaving out 622713114000000000 because both sides of that
                // UTC limit use +09. For any input at or beyond 624448890000000000 the final
                // branch returns 642814848000000000, which equals UTC threshold entry 70's instant
                // converted to ticks and has no matching limit in UtcToLocal.
                if (time < 620977338000000000L)
                {
                    // +09
                    return new DateTime(620977338000000000L, DateTimeKind.Utc);
                }
                else if (time < 621134622000000000L)
                {
                    // +08
                    return new DateTime(621134622000000000L, DateTimeKind.Utc);
                }
                else if (time < 621291834000000000L)
                {
                    // +09
                    return new DateTime(621291834000000000L, DateTimeKind.Utc);
                }
                else if (time < 621449118000000000L)
                {
                    // +08
                    return new DateTime(621449118000000000L, DateTimeKind.Utc);
                }
                else if (time < 621606330000000000L)
                {
                    // +09
                    return new DateTime(621606330000000000L, DateTimeKind.Utc);
                }
                else if (time < 621763614000000000L)
                {
                    // +08
                    return new DateTime(621763614000000000L, DateTimeKind.Utc);
                }
                else if (time < 621920826000000000L)
                {
                    // +09
                    return new DateTime(621920826000000000L, DateTimeKind.Utc);
                }
                else if (time < 622078110000000000L)
                {
                    // +08
                    return new DateTime(622078110000000000L, DateTimeKind.Utc);
                }
                else if (time < 622241370000000000L)
                {
                    // +09
                    return new DateTime(622241370000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // +08
                    return new DateTime(622398654000000000L, DateTimeKind.Utc);
                }
            }
            else if (time < 622555866000000000L)
            {
                // +09
                return new DateTime(622555866000000000L, DateTimeKind.Utc);
            }
            else if (time < 622616382000000000L)
            {
                // +08
                return new DateTime(622616382000000000L, DateTimeKind.Utc);
            }
            else if (time < 622870362000000000L)
            {
                // +09
                return new DateTime(622870362000000000L, DateTimeKind.Utc);
            }
            else if (time < 623027646000000000L)
            {
                // +08
                return new DateTime(623027646000000000L, DateTimeKind.Utc);
            }
            else if (time < 623184858000000000L)
            {
                // +09
                return new DateTime(623184858000000000L, DateTimeKind.Utc);
            }
            else if (time < 623342142000000000L)
            {
                // +08
                return new DateTime(623342142000000000L, DateTimeKind.Utc);
            }
            else if (time < 623499354000000000L)
            {
                // +09
                return new DateTime(623499354000000000L, DateTimeKind.Utc);
            }
            else if (time < 624309822000000000L)
            {
                // +08
                return new DateTime(624309822000000000L, DateTimeKind.Utc);
            }
            else if (time < 624448890000000000L)
            {
                // +09
                return new DateTime(624448890000000000L, DateTimeKind.Utc);
            }
            else
            {
                // +08
                return new DateTime(642814848000000000L, DateTimeKind.Utc);
            }
        }

        #endregion Implementation of ITimeConverter

        #region Implementation of ITimeZoneThresholdInfoProvider

        /// <summary>
        /// Returns a collection of UTC time zone thresholds.
        /// </summary>
        /// <returns>UTC time zone thresholds</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The first null check runs without the lock, so once the table exists every call
            // returns the cached list without locking.
            if (_utcThresholds == null)
            {
                // Only this lock object guards the UTC table, so building it never waits on the
                // local table or the info object, which use their own locks.
                lock (_lockUtcObj)
                {
                    // A second thread that blocked on the lock while the first built the table
                    // sees the stored list here and does not build another.
                    if (_utcThresholds == null)
                    {
                        // The static builder creates a new read-only collection each time it runs,
                        // so this single assignment is what makes every later call on this
                        // instance share one list; another instance of the converter builds its
                        // own.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // After initialization every call on this instance returns this same collection
            // object.
            return _utcThresholds;
        }

        /// <summary>
        /// Initializes a collection of UTC time zone thresholds.
        /// </summary>
        /// <returns>UTC time zone thresholds</returns>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries are appended in chronological order, the same ascending order as the limits
            // in UtcToLocal, giving 71 entries numbered 0 through 70.
            var thresholds = new List<ITimeZoneThreshold>();
            // Thresholds receive their offsets as a list; this first list serves entry 0 only, and
            // every later entry gets a list of its own.
            var offsets = new List<ITimeZoneOffset>();

            #region threshold 0

            // Offsets are in seconds: 27402 here matches the 274020000000-tick LMT offset added in
            // UtcToLocal, and the 28800 and 32400 below match its 8-hour and 9-hour offsets.
            offsets.Add(new TimeZoneOffset(27402, "LMT"));
            // Instants in this table are seconds that differ from the UTC tick limits by a fixed
            // amount: 2014215798 plus 58064688000 is 60078903798 seconds, or 600789037980000000
            // ticks, the first limit in UtcToLocal. The offset stored with each entry is the one
            // UtcToLocal applies to times just below that instant, so an entry marks where its
            // offset ends.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2014215798L, offsets);
            // Each entry is added right after it is built, so its index in the list equals its
            // region number.
            thresholds.Add(threshold);

            #endregion threshold 0

            #region threshold 1

            // A new list is created rather than reusing the previous one, so entry 0's threshold
            // holds a list that no later Add touches; reusing one list would hand every threshold
            // the same object.
            offsets = new List<ITimeZoneOffset>();
            // Entry 1 closes the first +08 span, which starts where entry 0's LMT span ends.
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // 3163519800 plus 58064688000 is 61228207800 seconds, or 612282078000000000 ticks,
            // where UtcToLocal switches from 8 to 9 hours.
            threshold = new TimeZoneThreshold(3163519800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 1

            #region threshold 2

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // 3179241000 converts to 612439290000000000 ticks, the end of the first +09 span; the
            // local table turns this one instant into two entries because the hour after it
            // repeats on the local clock.
            threshold = new TimeZoneThreshold(3179241000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 2

            #region threshold 3

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // 3186662400 converts to 612513504000000000 ticks; the +08 span it closes is followed
            // by the +09 span that entry 4 closes.
            threshold = new TimeZoneThreshold(3186662400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 3

            #region threshold 4

            offsets = new List<ITimeZoneOffset>();
            // The label differs from the HKST-9 entries, but the offset, 32400 seconds, is the
            // same 9 hours UtcToLocal adds in this range; the two are told apart only by label.
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            // 3304162800 converts to 613688508000000000 ticks, where the span labelled JST-9 ends
            // and UtcToLocal returns to 8 hours.
            threshold = new TimeZoneThreshold(3304162800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 4

            #region threshold 5

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // 3322927800 converts to 613876158000000000 ticks. From entry 5 on, the entries
            // alternate between HKT-8 and HKST-9, mirroring the alternating branches of the
            // if-chains, except where entries 62 and 63 both carry HKST-9.
            threshold = new TimeZoneThreshold(3322927800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 5

            #region threshold 6

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3342364200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 6

            #region threshold 7

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3353859000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 7

            #region threshold 8

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3376405800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 8

            #region threshold 9

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // Entry 9 converts to 614518110000000000 ticks, the first outer limit in UtcToLocal
            // and GetNextDSTChange; entries 19, 29, 39, 49 and 59 likewise supply the later outer
            // limits.
            threshold = new TimeZoneThreshold(3387123000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 9

            #region threshold 10

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // Entry 10 converts to 614675322000000000 ticks, the first inner limit of the second
            // group in UtcToLocal; entries 20, 30, 40, 50 and 60 open the later groups the same
            // way.
            threshold = new TimeZoneThreshold(3402844200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 10

            #region threshold 11

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3416153400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 11

            #region threshold 12

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3434293800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 12

            #region threshold 13

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3447603000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 13

            #region threshold 14

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3465743400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 14

            #region threshold 15

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3479052600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 15

            #region threshold 16

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3497193000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 16

            #region threshold 17

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3511107000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 17

            #region threshold 18

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3528556200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 18

            #region threshold 19

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3542556600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 19

            #region threshold 20

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3560697000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 20

            #region threshold 21

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3572796600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 21

            #region threshold 22

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3592146600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 22

            #region threshold 23

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3604246200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 23

            #region threshold 24

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3624201000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 24

            #region threshold 25

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3635695800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 25

            #region threshold 26

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3655650600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 26

            #region threshold 27

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3667750200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 27

            #region threshold 28

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3687100200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 28

            #region threshold 29

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3699199800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 29

            #region threshold 30

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3718549800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 30

            #region threshold 31

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3730649400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 31

            #region threshold 32

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3749999400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 32

            #region threshold 33

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3762099000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 33

            #region threshold 34

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3782053800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 34

            #region threshold 35

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3793548600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 35

            #region threshold 36

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3813503400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 36

            #region threshold 37

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3824998200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 37

            #region threshold 38

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3844953000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 38

            #region threshold 39

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3857052600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 39

            #region threshold 40

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3876402600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 40

            #region threshold 41

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3888502200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 41

            #region threshold 42

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3907852200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 42

            #region threshold 43

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3922371000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 43

            #region threshold 44

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3938092200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 44

            #region threshold 45

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3953820600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 45

            #region threshold 46

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3969541800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 46

            #region threshold 47

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3985270200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 47

            #region threshold 48

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4001596200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 48

            #region threshold 49

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4017324600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 49

            #region threshold 50

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4033045800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 50

            #region threshold 51

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4048774200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 51

            #region threshold 52

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4064495400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 52

            #region threshold 53

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4080223800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 53

            #region threshold 54

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4095945000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 54

            #region threshold 55

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4111673400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 55

            #region threshold 56

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4127394600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 56

            #region threshold 57

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4143123000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 57

            #region threshold 58

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4159449000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 58

            #region threshold 59

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4175177400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 59

            #region threshold 60

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4190898600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 60

            #region threshold 61

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // Entry 61, at 4196950200 seconds or 622616382000000000 ticks, closes the +08 span
            // that starts at entry 60's instant; it is the last change from +08 to +09 before the
            // two 32400-second entries that follow.
            threshold = new TimeZoneThreshold(4196950200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 61

            #region threshold 62

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // Entry 62 converts to 622713114000000000 ticks. Because entry 63 also carries 32400
            // seconds, the offset does not change at this instant; UtcToLocal keeps a branch limit
            // here while GetNextDSTChange never reports it.
            threshold = new TimeZoneThreshold(4206623400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 62

            #region threshold 63

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // The offset and label repeat entry 62's, so the spans closed by entries 62 and 63
            // form one unbroken 9-hour period, [622616382000000000, 622870362000000000) in ticks.
            threshold = new TimeZoneThreshold(4222348200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 63

            #region threshold 64

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // Entry 64, at 623027646000000000 ticks, closes the first +08 span after that period.
            threshold = new TimeZoneThreshold(4238076600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 64

            #region threshold 65

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4253797800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 65

            #region threshold 66

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4269526200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 66

            #region threshold 67

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4285247400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 67

            #region threshold 68

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // Entry 68 at 4366294200 seconds closes a +08 span that starts at entry 67's
            // 4285247400, 81046800 seconds earlier; in ticks this is the long range
            // [623499354000000000, 624309822000000000) in UtcToLocal.
            threshold = new TimeZoneThreshold(4366294200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 68

            #region threshold 69

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // Entry 69 converts to 624448890000000000 ticks, the last outer limit in UtcToLocal,
            // after which all three if-chains apply 8 hours.
            threshold = new TimeZoneThreshold(4380201000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 69

            #region threshold 70

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // Entry 70 lies far beyond every if-chain limit: 6216796800 plus 58064688000 gives
            // 642814848000000000 ticks, the constant GetNextDSTChange returns from its last
            // branch. It carries 28800 seconds, the offset UtcToLocal uses on both sides of it, so
            // it marks no change in the applied offset.
            threshold = new TimeZoneThreshold(6216796800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 70
            // Wrapping the list in a ReadOnlyCollection exposes only reads; the List itself is not
            // kept in any field, so nothing adds to it once this method returns.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Returns a collection of local time zone thresholds.
        /// </summary>
        /// <returns>Local time zone thresholds</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same double-checked pattern as GetUtcThresholds, with its own field and lock, so the
            // local table is built only when it is first requested, independently of the UTC
            // table.
            if (_localThresholds == null)
            {
                // Locking _lockLocalObj rather than the UTC lock means a thread building one table
                // does not block a thread building the other.
                lock (_lockLocalObj)
                {
                    // Re-checked inside the lock so a thread that waited does not replace a list
                    // another thread has already stored and possibly returned.
                    if (_localThresholds == null)
                    {
                        // The builder below is static and does not read the UTC table, so the two
                        // tables agree only through their literal values.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // Returns the same collection for every call on this instance once built.
            return _localThresholds;
        }

        /// <summary>
        /// Initializes  a collection of local time zone thresholds.
        /// </summary>
        /// <returns>Local time zone thresholds</returns>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Builds 105 entries, numbered 0 through 104, in local seconds. A rise in offset,
            // including LMT to +08, and a change between equal offsets each yield one entry, while
            // a fall from +09 to +08 yields two, because the hour after it occurs twice on the
            // local clock.
            var thresholds = new List<ITimeZoneThreshold>();
            // As in the UTC builder, this first list serves entry 0 only, and each later entry
            // gets a fresh list.
            var offsets = new List<ITimeZoneOffset>();

            #region threshold 0

            // The LMT offset of 27402 seconds applies to local times before this entry's instant.
            offsets.Add(new TimeZoneOffset(27402, "LMT"));
            // 2014244598 is the UTC entry's 2014215798 plus 28800, the offset that starts there,
            // and converts to 600789325980000000 ticks, LocalToUtc's first limit. Local instants
            // in this table are the UTC instant plus the following offset, with a second entry one
            // hour later wherever the clock repeats.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2014244598L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 0

            #region threshold 1

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // 3163552200 is 3163519800 plus 32400, the 9-hour offset that starts at the UTC
            // instant. Local times in the hour below it, [3163548600, 3163552200), never appear on
            // the clock yet fall inside this HKT-8 entry, just as LocalToUtc subtracts 8 hours for
            // them.
            threshold = new TimeZoneThreshold(3163552200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 1

            #region threshold 2

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // 3179269800 is the UTC instant 3179241000 plus 28800, the start of the repeated hour;
            // local times below it have only the +09 reading.
            threshold = new TimeZoneThreshold(3179269800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 2

            #region threshold 3

            offsets = new List<ITimeZoneOffset>();
            // This entry covers the repeated hour [3179269800, 3179273400), in which both offsets
            // are valid, so its list holds two.
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // +09 is added before +08, and +09 is the offset LocalToUtc applies to this hour in
            // ticks, [612439578000000000, 612439614000000000), so the offset giving the earlier
            // UTC instant comes first.
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // 3179273400 is the UTC instant plus 32400, one hour after entry 2, and converts to
            // 612439614000000000 ticks.
            threshold = new TimeZoneThreshold(3179273400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 3

            #region threshold 4

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // 3186694800 is 3186662400 plus 32400: a change from +08 to +09 gets a single entry
            // whose instant is shifted by the later, larger offset.
            threshold = new TimeZoneThreshold(3186694800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 4

            #region threshold 5

            offsets = new List<ITimeZoneOffset>();
            // The JST-9 span uses the same 32400 seconds as the HKST-9 spans and is closed the
            // same way, by one single-offset entry and one two-offset entry.
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            // 3304191600 is 3304162800 plus 28800, the start of the repeated hour that follows the
            // end of the JST-9 span.
            threshold = new TimeZoneThreshold(3304191600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 5

            #region threshold 6

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            // The two offsets here carry the labels JST-9 and HKT-8, unlike the HKST-9 and HKT-8
            // pairs elsewhere in this table.
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // 3304195200 converts to 613688832000000000 ticks, the limit below which LocalToUtc
            // still subtracts 9 hours.
            threshold = new TimeZoneThreshold(3304195200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 6

            #region threshold 7

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // 3322960200 is 3322927800 plus 32400 and converts to 613876482000000000 ticks,
            // matching LocalToUtc's +08 limit.
            threshold = new TimeZoneThreshold(3322960200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 7

            #region threshold 8

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // From entry 7 on, each +08 span ends with one entry and each +09 span with a single
            // entry plus a pair, so the entries run in threes, HKT-8, HKST-9, then HKST-9 with
            // HKT-8, until entries 92 and 93 break the pattern.
            threshold = new TimeZoneThreshold(3342393000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 8

            #region threshold 9

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // Entry 9's instant, 3342396600, is 3342364200 plus 32400 and converts to
            // 614070846000000000 ticks, LocalToUtc's first outer limit, which is why that method's
            // first group ends on the upper limit of a repeated hour.
            threshold = new TimeZoneThreshold(3342396600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 9

            #region threshold 10

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3353891400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 10

            #region threshold 11

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3376434600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 11

            #region threshold 12

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3376438200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 12

            #region threshold 13

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3387155400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 13

            #region threshold 14

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3402873000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 14

            #region threshold 15

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3402876600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 15

            #region threshold 16

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3416185800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 16

            #region threshold 17

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3434322600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 17

            #region threshold 18

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3434326200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 18

            #region threshold 19

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3447635400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 19

            #region threshold 20

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3465772200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 20

            #region threshold 21

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3465775800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 21

            #region threshold 22

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3479085000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 22

            #region threshold 23

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3497221800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 23

            #region threshold 24

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3497225400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 24

            #region threshold 25

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3511139400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 25

            #region threshold 26

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3528585000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 26

            #region threshold 27

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3528588600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 27

            #region threshold 28

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3542589000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 28

            #region threshold 29

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3560725800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 29

            #region threshold 30

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3560729400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 30

            #region threshold 31

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3572829000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 31

            #region threshold 32

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3592175400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 32

            #region threshold 33

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3592179000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 33

            #region threshold 34

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3604278600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 34

            #region threshold 35

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3624229800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 35

            #region threshold 36

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3624233400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 36

            #region threshold 37

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3635728200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 37

            #region threshold 38

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3655679400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 38

            #region threshold 39

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3655683000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 39

            #region threshold 40

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3667782600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 40

            #region threshold 41

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3687129000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 41

            #region threshold 42

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3687132600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 42

            #region threshold 43

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3699232200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 43

            #region threshold 44

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3718578600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 44

            #region threshold 45

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3718582200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 45

            #region threshold 46

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3730681800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 46

            #region threshold 47

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3750028200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 47

            #region threshold 48

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3750031800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 48

            #region threshold 49

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3762131400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 49

            #region threshold 50

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3782082600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 50

            #region threshold 51

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3782086200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 51

            #region threshold 52

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3793581000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 52

            #region threshold 53

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3813532200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 53

            #region threshold 54

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3813535800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 54

            #region threshold 55

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3825030600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 55

            #region threshold 56

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3844981800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 56

            #region threshold 57

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3844985400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 57

            #region threshold 58

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3857085000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 58

            #region threshold 59

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3876431400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 59

            #region threshold 60

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3876435000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 60

            #region threshold 61

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3888534600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 61

            #region threshold 62

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3907881000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 62

            #region threshold 63

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3907884600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 63

            #region threshold 64

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3922403400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 64

            #region threshold 65

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3938121000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 65

            #region threshold 66

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3938124600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 66

            #region threshold 67

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3953853000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 67

            #region threshold 68

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(3969570600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 68

            #region threshold 69

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3969574200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 69

            #region threshold 70

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(3985302600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 70

            #region threshold 71

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4001625000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 71

            #region threshold 72

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4001628600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 72

            #region threshold 73

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4017357000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 73

            #region threshold 74

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4033074600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 74

            #region threshold 75

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4033078200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 75

            #region threshold 76

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4048806600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 76

            #region threshold 77

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4064524200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 77

            #region threshold 78

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4064527800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 78

            #region threshold 79

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4080256200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 79

            #region threshold 80

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4095973800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 80

            #region threshold 81

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4095977400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 81

            #region threshold 82

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4111705800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 82

            #region threshold 83

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4127423400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 83

            #region threshold 84

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4127427000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 84

            #region threshold 85

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4143155400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 85

            #region threshold 86

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4159477800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 86

            #region threshold 87

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4159481400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 87

            #region threshold 88

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4175209800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 88

            #region threshold 89

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4190927400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 89

            #region threshold 90

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4190931000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 90

            #region threshold 91

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4196982600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 91

            #region threshold 92

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // Entry 92, at 4206655800 seconds, is 4206623400 plus 32400 and converts to
            // 622713438000000000 ticks. Both sides use 32400, so this instant has a single entry
            // with no repeated or skipped hour.
            threshold = new TimeZoneThreshold(4206655800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 92

            #region threshold 93

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // Entry 93 is 4222348200 plus 28800, the start of the repeated hour that entry 94
            // closes.
            threshold = new TimeZoneThreshold(4222377000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 93

            #region threshold 94

            offsets = new List<ITimeZoneOffset>();
            // As in every pair, the +09 offset is listed before the +08 one.
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // 4222380600 converts to 622870686000000000 ticks, the upper of LocalToUtc's two
            // limits around this repeated hour.
            threshold = new TimeZoneThreshold(4222380600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 94

            #region threshold 95

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4238109000L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 95

            #region threshold 96

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4253826600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 96

            #region threshold 97

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4253830200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 97

            #region threshold 98

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4269558600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 98

            #region threshold 99

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            threshold = new TimeZoneThreshold(4285276200L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 99

            #region threshold 100

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4285279800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 100

            #region threshold 101

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // Entry 101 is 4366294200 plus 32400 and converts to 624310146000000000 ticks, the end
            // of LocalToUtc's long +08 range.
            threshold = new TimeZoneThreshold(4366326600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 101

            #region threshold 102

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            // Entries 102 and 103, at 4380229800 and 4380233400 seconds, bound the last repeated
            // hour, 624449178000000000 to 624449214000000000 in ticks; after it LocalToUtc
            // subtracts 8 hours for every later local time.
            threshold = new TimeZoneThreshold(4380229800L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 102

            #region threshold 103

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "HKST-9"));
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            threshold = new TimeZoneThreshold(4380233400L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 103

            #region threshold 104

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "HKT-8"));
            // Entry 104 is UTC entry 70's 6216796800 plus 28800; like that entry it brings no
            // change of offset, and no LocalToUtc limit corresponds to it.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);

            #endregion threshold 104
            // Returned read-only, as in the UTC builder; each entry holds the offset list created
            // for it above.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Returns a time zone threshold info.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            // The info object is built on first read, with the same double-checked pattern and a
            // third, separate lock.
            get
            {
                // Unlocked fast path once the object exists.
                if (_infoObj == null)
                {
                    // A separate lock keeps creation of the info object independent of the two
                    // threshold-table locks.
                    lock (_lockInfoObj)
                    {
                        // Re-checked so that concurrent first readers all receive the one object
                        // stored here.
                        if (_infoObj == null)
                        {
                            // The converter passes itself, so each converter instance gets its own
                            // info object built around that instance.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // Every later read returns the same object.
                return _infoObj;
            }
        }

        #endregion Implementation of ITimeZoneThresholdInfoProvider

        /// <summary>
        /// Lock object used to initialize the UTC thresholds.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// Lock object used to initialize the local thresholds.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// Lock object used to initialize the threshold information.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// UTC thresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Local thresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Information.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Zone identifier.
        /// </summary>
        public string TimeZoneId
        {
            // A constant, so every instance reports the same identifier regardless of state.
            get { return "118"; }
        }

        /// <summary>
        /// Zone name.
        /// </summary>
        public string TimeZoneName
        {
            // A constant zone name in the Area/City form of tz database identifiers, separate from
            // the labels stored with each offset in the threshold tables.
            get { return "Asia/Hong_Kong"; }
        }
    }
}
