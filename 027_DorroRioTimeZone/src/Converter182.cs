/*
 * Converts a UTC instant to local wall-clock time for the zone reported as "182". It finds which
 * range of a fixed, ascending list of tick thresholds the input lies in, then subtracts the offset
 * paired with that range. The lookup is written out as nested comparisons: two top-level
 * thresholds split the timeline into three spans, and each span is cut into blocks of roughly ten
 * ranges. Within a block the first passing less-than test wins, so the thresholds must stay sorted
 * or later ranges become unreachable. The conversion reads only its argument and constants; the
 * two property getters return literals, and the two fields are declared but not read by the
 * conversion.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter182 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Implementation of ITimeZoneInfoProvider

        /// <summary>
        /// Returns a literal, so every instance reports the same identifier. It is the string
        /// "182", not a number, so ordinal ordering by it is textual: "182" sorts before "19".
        /// </summary>
        public string TimeZoneId
        {
            get
            {
                return "182";
            }
        }

        /// <summary>
        /// Returns a constant IANA tz database identifier. UtcToLocal never reads it, so editing
        /// this string changes only what callers see or match on, not any offset the conversion
        /// applies.
        /// </summary>
        public string TimeZoneName
        {
            get
            {
                return "America/Goose_Bay";
            }
        }

        #endregion

        #region Implementation of ITimeConverter
        /// <summary>
        /// Returns local wall-clock time by subtracting a fixed tick offset chosen by which
        /// half-open range the input falls in. A range includes its lower bound and excludes its
        /// upper bound. The input's Kind is ignored and only its Ticks are read, so a Local or
        /// Unspecified value is treated as if it were UTC. The result is always
        /// DateTimeKind.Unspecified, so callers must not treat it as UTC or as machine-local time.
        /// One hour is 36,000,000,000 ticks. The subtracted values therefore mean: 145000000000 = 4
        /// h 01 min 40 s, 126520000000 = 3 h 30 min 52 s, 90520000000 = 2 h 30 min 52 s,
        /// 126000000000 = 3 h 30 min, 90000000000 = 2 h 30 min, 144000000000 = 4 h, 108000000000 =
        /// 3 h and 72000000000 = 2 h. A result below zero ticks is clamped to DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the tick count drives the lookup. Two DateTime values with equal Ticks but
            // different Kind therefore produce identical results.
            long utcTicks = utc.Ticks;
            // First top-level split. Values below this bound are searched through the earlier
            // blocks; values at or above it go to the later code. Each block only holds thresholds
            // inside its enclosing span, so an input is compared against a small share of the
            // bounds rather than every one in turn.
            if (utcTicks < 625719348000000000)
            {
                // This block covers the oldest ranges. It is the only one that uses offsets with a
                // seconds part: 4 h 01 min 40 s and the two 52-second values. Later blocks use
                // whole-minute offsets only.
                if (utcTicks < 611053758000000000)
                {
                    // The lowest range has no lower test. Every tick count from zero up to this
                    // bound uses the 145000000000 offset.
                    if (utcTicks < 594217009000000000)
                    {
                        // Only this branch can go negative, because every later range starts far
                        // above its own offset. Math.Max keeps the DateTime constructor from
                        // throwing ArgumentOutOfRangeException. Example: utcTicks 100000000000
                        // gives 100000000000 - 145000000000 = -45000000000, which is clamped to 0,
                        // i.e. DateTime.MinValue.
                        return new DateTime(Math.Max(utcTicks - 145000000000, 0L), DateTimeKind.Unspecified);
                    }
                    // Trace at the lower edge: utcTicks 594217009000000000 fails the previous test
                    // and passes this one, giving 594217009000000000 - 126520000000 =
                    // 594216882480000000. One tick earlier gives 594217008999999999 - 145000000000
                    // = 594216863999999999. Local time therefore jumps forward 18480000000 ticks
                    // (30 min 48 s) at this bound, and those local readings are never produced.
                    if (utcTicks < 604946142520000000)
                    {
                        return new DateTime(utcTicks - 126520000000, DateTimeKind.Unspecified);
                    }
                    // This range uses the same 126520000000 offset as the previous one. An input
                    // just below or at 604946142520000000 shifts by the same amount, so local time
                    // runs on without a jump across that split.
                    if (utcTicks < 605035206520000000)
                    {
                        return new DateTime(utcTicks - 126520000000, DateTimeKind.Unspecified);
                    }
                    // The offset here is one hour smaller (90520000000 instead of 126520000000),
                    // so local readings run one hour later than in the neighbouring ranges.
                    // Entering at 605035206520000000, local time skips an hour. Leaving at
                    // 605204514520000000, it falls back an hour, so two different UTC inputs can
                    // yield the same local value.
                    if (utcTicks < 605204514520000000)
                    {
                        return new DateTime(utcTicks - 90520000000, DateTimeKind.Unspecified);
                    }
                    // Back to 126520000000. Example: utcTicks 605204514520000000, the first value
                    // past the previous range, gives 605204514520000000 - 126520000000 =
                    // 605204388000000000.
                    if (utcTicks < 605261502520000000)
                    {
                        return new DateTime(utcTicks - 126520000000, DateTimeKind.Unspecified);
                    }
                    // Another range with the same 126520000000 offset, so the split at
                    // 605261502520000000 changes no result. The run ends at 610386750520000000,
                    // where the seconds part drops out of the offset.
                    if (utcTicks < 610386750520000000)
                    {
                        return new DateTime(utcTicks - 126520000000, DateTimeKind.Unspecified);
                    }
                    // From this bound onward, offsets are whole minutes. utcTicks
                    // 610386750520000000 gives 610386750520000000 - 126000000000 =
                    // 610386624520000000, while one tick earlier gives 610386750519999999 -
                    // 126520000000 = 610386623999999999. Local time steps forward by 520000000
                    // ticks (52 s) here.
                    if (utcTicks < 610626078000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    // Same 126000000000 offset as the range above, so the bound 610626078000000000
                    // splits the range without changing any result.
                    if (utcTicks < 610739262000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    // From here, 90000000000 (2 h 30 min) ranges alternate with 126000000000 (3 h
                    // 30 min) ranges through several blocks. Each 90000000000 range reads one hour
                    // later locally than the ranges on either side.
                    if (utcTicks < 610866234000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    // Fall-through for this block. Inputs from 610866234000000000 up to the
                    // enclosing bound 611053758000000000 reach this line only because every test
                    // above failed.
                    return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                }
                // Every input reaching this block is already at or above 611053758000000000. Each
                // test here therefore only marks the upper edge of its range, and the lower edge
                // is the previous test's bound.
                if (utcTicks < 612632286000000000)
                {
                    // Example: utcTicks 611100000000000000 is below 611180730000000000, so it
                    // returns 611100000000000000 - 90000000000 = 611099910000000000.
                    if (utcTicks < 611180730000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 611368254000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 611495226000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 611688798000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 611809722000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 612003294000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 612130266000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 612317790000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 612444762000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    // Fall-through covering 612444762000000000 up to the enclosing bound
                    // 612632286000000000. The alternating pattern continues into the next block,
                    // which starts with a 90000000000 range.
                    return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                }
                // Example: utcTicks 613800000000000000 fails the tests at 613662012000000000,
                // 613701954000000000 and 613782270000000000, then passes 613895526000000000. It
                // returns 613800000000000000 - 126000000000 = 613799874000000000.
                if (utcTicks < 614839014000000000)
                {
                    if (utcTicks < 613662012000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    // This range shares the 90000000000 offset with the range above. The bound
                    // 613662012000000000 therefore has no effect on results.
                    if (utcTicks < 613701954000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 613782270000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    // This range shares the 126000000000 offset with the range above, so no local
                    // jump occurs at 613782270000000000.
                    if (utcTicks < 613895526000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 614022498000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 614210022000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 614336994000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 614524518000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 614651490000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    // Fall-through up to the enclosing bound 614839014000000000, once more with
                    // the 126000000000 offset.
                    return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                }
                // Example: utcTicks 615500000000000000 passes no test until 615594978000000000. It
                // returns 615500000000000000 - 90000000000 = 615499910000000000.
                if (utcTicks < 616405446000000000)
                {
                    if (utcTicks < 614965986000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 615159558000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 615286530000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 615461958000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 615594978000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 615776454000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 615909474000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 616090950000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 616223970000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                }
                // All thresholds in this block lie between 616405446000000000 and
                // 617983974000000000. A new threshold must go into the block whose span holds it,
                // in ascending position. Placed too late, an earlier test would capture the values
                // meant for the new range.
                if (utcTicks < 617983974000000000)
                {
                    if (utcTicks < 616538466000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 616719942000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 616852962000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 617040486000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 617173506000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 617354982000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 617488002000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 617669478000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 617802498000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                }
                // Example: utcTicks 618500000000000000 fails the tests at 618116994000000000,
                // 618298470000000000 and 618461730000000000, then passes 618619014000000000. It
                // returns 618500000000000000 - 126000000000 = 618499874000000000.
                if (utcTicks < 619562502000000000)
                {
                    if (utcTicks < 618116994000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 618298470000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 618461730000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 618619014000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 618776226000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 618933510000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 619090722000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 619248006000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 619405218000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                }
                // Inside this block the offsets change from the 2 h 30 min / 3 h 30 min pair to
                // the 3 h / 4 h pair.
                if (utcTicks < 620983764000000000)
                {
                    if (utcTicks < 619719714000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 619876998000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 620040258000000000)
                    {
                        return new DateTime(utcTicks - 90000000000, DateTimeKind.Unspecified);
                    }
                    // This is the last range that subtracts 126000000000. From its upper bound
                    // onward, no range in the method uses the 3 h 30 min or 2 h 30 min offsets.
                    if (utcTicks < 620156934000000000)
                    {
                        return new DateTime(utcTicks - 126000000000, DateTimeKind.Unspecified);
                    }
                    // The offset grows from 126000000000 to 144000000000 at 620156934000000000.
                    // That input gives 620156934000000000 - 144000000000 = 620156790000000000,
                    // while one tick earlier gives 620156933999999999 - 126000000000 =
                    // 620156807999999999. Half an hour of local readings repeats.
                    if (utcTicks < 620191512000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    // From here, 144000000000 (4 h) ranges alternate with 108000000000 (3 h)
                    // ranges. Local time skips an hour entering each 3 h range and repeats an hour
                    // leaving it. Example: utcTicks 620191512000000000 gives 620191512000000000 -
                    // 108000000000 = 620191404000000000.
                    if (utcTicks < 620354772000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 620512056000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 620669268000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 620826552000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    // Fall-through up to 620983764000000000. It ends on the 3 h offset, so the
                    // next block opens with a 4 h range.
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                // Example just past a bound: utcTicks 621300000000000000 is not below
                // 621298260000000000 but is below 621455544000000000. It returns
                // 621300000000000000 - 144000000000 = 621299856000000000.
                if (utcTicks < 622562292000000000)
                {
                    if (utcTicks < 621141048000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 621298260000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 621455544000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 621612756000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 621770040000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 621933300000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 622090584000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 622247796000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 622405080000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                // Example: utcTicks 623500000000000000 passes no test until 623511828000000000. It
                // returns 623500000000000000 - 108000000000 = 623499892000000000.
                if (utcTicks < 624140820000000000)
                {
                    if (utcTicks < 622719576000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 622876788000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 623034072000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 623191284000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 623348568000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 623511828000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 623663064000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 623826324000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 623983608000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                // The earlier span's last ten ranges have no enclosing block test. They are
                // reached only after every block bound above has failed, i.e. for inputs from
                // 624140820000000000 up to 625719348000000000.
                if (utcTicks < 624298104000000000)
                {
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 624455316000000000)
                {
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 624612600000000000)
                {
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 624769812000000000)
                {
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 624927096000000000)
                {
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 625084308000000000)
                {
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 625241592000000000)
                {
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 625404852000000000)
                {
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 625556088000000000)
                {
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                // This is the final range of the earlier span. Its upper bound is the top-level
                // threshold 625719348000000000, and values equal to that bound are handled by the
                // later code.
                return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
            }
            // Second top-level split. Inputs between the two top-level thresholds are searched
            // through blocks. Inputs at or above 641299032000000000 skip every block and go to the
            // final flat list at the end of the method.
            if (utcTicks < 641299032000000000)
            {
                // This block starts with a 4 h range at 625719348000000000, continuing the 3 h / 4
                // h alternation from the last range of the earlier span.
                if (utcTicks < 627297768600000000)
                {
                    if (utcTicks < 625876632000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 626033844000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 626191128000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 626348340000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 626505624000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 626662836000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 626801904600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 626977260600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    // A 4 h range that ends where the method's only 2 h range begins.
                    if (utcTicks < 627116400600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    // The only range that subtracts 72000000000. Entering it at 627116400600000000
                    // gives 627116400600000000 - 72000000000 = 627116328600000000, while one tick
                    // earlier gives 627116400599999999 - 144000000000 = 627116256599999999. Local
                    // time jumps forward two hours. At 627297768600000000 the next range subtracts
                    // 144000000000 again, so two hours of local readings repeat.
                    return new DateTime(utcTicks - 72000000000, DateTimeKind.Unspecified);
                }
                // Example: utcTicks 627500000000000000 is not below 627430896600000000 but is
                // below 627612300600000000. It returns 627500000000000000 - 108000000000 =
                // 627499892000000000.
                if (utcTicks < 628876332600000000)
                {
                    if (utcTicks < 627430896600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 627612300600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 627745392600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 627926796600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 628065936600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 628241292600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 628380432600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 628555788600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 628694928600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                // Example: utcTicks 629000000000000000 passes the first test at
                // 629009424600000000. It returns 629000000000000000 - 144000000000 =
                // 628999856000000000.
                if (utcTicks < 630448812600000000)
                {
                    if (utcTicks < 629009424600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 629190828600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 629323920600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 629505324600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 629644464600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 629819820600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 629958960600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 630134316600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 630273456600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                // This block again pairs nine thresholds with a fall-through. Each test's bound is
                // the previous range's upper edge, so adding a range means splitting one test into
                // two without changing the others.
                if (utcTicks < 632027340600000000)
                {
                    if (utcTicks < 630587952600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 630769356600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 630902448600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 631083852600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 631216944600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 631398348600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 631537488600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 631712844600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 631851984600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 633611916600000000)
                {
                    if (utcTicks < 632166480600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 632347884600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 632480976600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 632662380600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 632795472600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 632976876600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 633091824600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 633297420600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 633406320600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                // This block breaks the one-to-one alternation. Two adjacent 3 h ranges meet at
                // 634557132000000000, so the blocks after this one start with 3 h instead of 4 h.
                if (utcTicks < 634984920000000000)
                {
                    if (utcTicks < 633720816600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 633926412600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 634041360600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 634246956600000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 634355856600000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    // The 3 h range ending at 634557132000000000 and the one after it both
                    // subtract 108000000000. Results do not change across that bound.
                    if (utcTicks < 634557132000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 634561524000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 634670424000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 634876020000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    // This block ends on a 4 h range, so the next block opens with a 3 h range at
                    // 634984920000000000. The alternation runs across block edges regardless of
                    // where the blocks are cut.
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                // Example: utcTicks 635000000000000000 passes the first test at
                // 635190516000000000. It returns 635000000000000000 - 108000000000 =
                // 634999892000000000.
                if (utcTicks < 636563448000000000)
                {
                    if (utcTicks < 635190516000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 635299416000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 635505012000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 635613912000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 635819508000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 635934456000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 636140052000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 636248952000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 636454548000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                // Example: utcTicks 637000000000000000 fails the tests at 636769044000000000 and
                // 636877944000000000, then passes 637083540000000000. It returns
                // 637000000000000000 - 108000000000 = 636999892000000000.
                if (utcTicks < 638141976000000000)
                {
                    if (utcTicks < 636769044000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 636877944000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 637083540000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 637192440000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 637398036000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 637512984000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 637718580000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 637827480000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 638033076000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                // Example: utcTicks 639100000000000000 fails every test up to 639085464000000000,
                // then passes 639291060000000000. It returns 639100000000000000 - 108000000000 =
                // 639099892000000000.
                if (utcTicks < 639720504000000000)
                {
                    if (utcTicks < 638347572000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 638456472000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 638662068000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 638770968000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 638976564000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 639085464000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 639291060000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 639406008000000000)
                    {
                        return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                    }
                    if (utcTicks < 639611604000000000)
                    {
                        return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                    }
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                // Flat tail of the middle span, reached only for inputs from 639720504000000000 up
                // to 641299032000000000. Its tests run in ascending order like a block's.
                if (utcTicks < 639926100000000000)
                {
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 640035000000000000)
                {
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 640240596000000000)
                {
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 640349496000000000)
                {
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 640555092000000000)
                {
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 640663992000000000)
                {
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 640869588000000000)
                {
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 640984536000000000)
                {
                    return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
                }
                if (utcTicks < 641190132000000000)
                {
                    return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
                }
                // Last range of the middle span, ending at the top-level bound 641299032000000000
                // with the 4 h offset.
                return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
            }
            // Final flat list. Inputs here have already failed both top-level tests and then face
            // up to nine more comparisons, tested in ascending order.
            if (utcTicks < 641504628000000000)
            {
                return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
            }
            if (utcTicks < 641613528000000000)
            {
                return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
            }
            if (utcTicks < 641819124000000000)
            {
                return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
            }
            if (utcTicks < 641928024000000000)
            {
                return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
            }
            if (utcTicks < 642133620000000000)
            {
                return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
            }
            if (utcTicks < 642242520000000000)
            {
                return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
            }
            if (utcTicks < 642448116000000000)
            {
                return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
            }
            if (utcTicks < 642557016000000000)
            {
                return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
            }
            if (utcTicks < 642762612000000000)
            {
                return new DateTime(utcTicks - 108000000000, DateTimeKind.Unspecified);
            }
            // No upper bound: every input from 642762612000000000 through DateTime.MaxValue
            // subtracts 144000000000. The last offset therefore applies to all later instants, and
            // the result stays within DateTime's valid range.
            return new DateTime(utcTicks - 144000000000, DateTimeKind.Unspecified);
        }
        #endregion

        #region Implementation of ITimeZoneThresholdInfoProvider
        /// <summary>
        /// Reference field, null until assigned. UtcToLocal does not read it, so editing the
        /// thresholds or offsets in UtcToLocal leaves this list as it is.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Reference field, null until assigned. UtcToLocal does not read it either.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        #endregion
    }
}
