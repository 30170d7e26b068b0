/*
 * Finds the next UTC instant at which this converter's time-zone offset changes, and lazily builds
 * and caches the zone's list of UTC thresholds. GetNextDSTChange first normalizes any non-UTC
 * input to UTC through the converter's own LocalToUtc. It then compares raw ticks against a
 * hard-coded ascending table of instants, written as an if/else tree of outer bands with nested
 * groups of ten outcomes. It returns the earliest listed instant strictly later than the input;
 * past the last band it returns one fixed final instant. GetUtcThresholds shares the
 * _utcThresholds and _lockUtcObj fields and fills the cache once, under double-checked locking.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter156 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        /// <summary>
        /// Get the next date/time in UTC that we cross a DST threshold
        /// </summary>
        /// <param name="current">Date/time; converted to UTC first if it is not UTC</param>
        /// <returns>The next date/time in UTC which is a DST threshold</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Converters account for the various local time zones
            if (current.Kind != DateTimeKind.Utc)
            {
                // Both Local and Unspecified kinds take this path, so an Unspecified value is read
                // as wall-clock time in this converter's zone, not as UTC. The call goes through
                // the ITimeConverter interface on this same instance. Whatever instant LocalToUtc
                // picks for a local value is the one every comparison below uses.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // Ticks are 100-nanosecond units counted from 0001-01-01, so each comparison below is
            // a plain long comparison. From here on the input's Kind no longer matters, because
            // every threshold is an absolute UTC instant.
            long curTicks = current.Ticks;

            // Top-level split: inputs before the 2002-10-26 threshold go through a large first
            // branch with its own sub-bands, and later inputs go through five-year bands. The
            // strict less-than matters: an input exactly equal to a threshold is not before it.
            // For example, exactly 2002-10-26 23:00:00 UTC skips this branch and, at the next
            // check, returns 2003-03-29 23:00:00 UTC, so a boundary never returns itself.
            if (curTicks < 631712700000000000) // 2002-10-26 23:00:00 UTC
            {
                // First sub-band, ending at 1922-10-07 21:00 UTC. Each nested block lists its
                // thresholds in ascending order, and the first true condition returns. The final
                // else must return the same value the enclosing guard tests against. If either
                // order or that match were broken, some inputs would get a later or an earlier
                // instant than the true next change.
                if (curTicks < 606450132000000000) // 1922-10-07 21:00:00 UTC
                {
                    // This is the lowest threshold in the table. Any input before it, down to
                    // DateTime.MinValue, returns it, so the method gives a result for the whole
                    // DateTime range at the low end.
                    if (curTicks < 592954490480000000) // 1879-12-31 22:04:08 UTC
                    {
                        // Worked case: an input of 1800-01-01 00:00 UTC has fewer ticks than this
                        // constant, so the result is 1879-12-31 22:04:08 UTC. The seconds in this
                        // and the next value show that the table holds exact instants, not values
                        // rounded to the hour, so edits must keep the full tick count.
                        return new DateTime(592954490480000000, DateTimeKind.Utc); // 1879-12-31 22:04:08 UTC
                    }
                    else if (curTicks < 602657209840000000) // 1910-09-30 22:03:04 UTC
                    {
                        // Reached for inputs from 1879-12-31 22:04:08 UTC up to just before this
                        // value. The result is again an instant with minutes and seconds, not a
                        // whole hour.
                        return new DateTime(602657209840000000, DateTimeKind.Utc); // 1910-09-30 22:03:04 UTC
                    }
                    else if (curTicks < 604418904000000000) // 1916-04-30 22:00:00 UTC
                    {
                        // From here on the thresholds come mostly as pairs within a year: an
                        // earlier one at 22:00 UTC and a later one at 21:00 UTC. The code does not
                        // rely on that pattern, because every value is compared on its own.
                        return new DateTime(604418904000000000, DateTimeKind.Utc); // 1916-04-30 22:00:00 UTC
                    }
                    else if (curTicks < 604551060000000000) // 1916-09-30 21:00:00 UTC
                    {
                        // An input on 1916-05-01 00:00 UTC fails the check above (it is past
                        // 1916-04-30 22:00) and passes this one, so the result is 1916-09-30 21:00
                        // UTC.
                        return new DateTime(604551060000000000, DateTimeKind.Utc); // 1916-09-30 21:00:00 UTC
                    }
                    else if (curTicks < 605651832000000000) // 1920-03-27 22:00:00 UTC
                    {
                        // After 1916-09-30 the next listed change is in 1920. Any input in 1917,
                        // 1918 or 1919 therefore returns 1920-03-27 22:00 UTC.
                        return new DateTime(605651832000000000, DateTimeKind.Utc); // 1920-03-27 22:00:00 UTC
                    }
                    else if (curTicks < 605834100000000000) // 1920-10-24 21:00:00 UTC
                    {
                        return new DateTime(605834100000000000, DateTimeKind.Utc); // 1920-10-24 21:00:00 UTC
                    }
                    else if (curTicks < 605972376000000000) // 1921-04-02 22:00:00 UTC
                    {
                        // Reached for inputs from 1920-10-24 21:00 UTC up to just before
                        // 1921-04-02 22:00 UTC.
                        return new DateTime(605972376000000000, DateTimeKind.Utc); // 1921-04-02 22:00:00 UTC
                    }
                    else if (curTicks < 606130452000000000) // 1921-10-02 21:00:00 UTC
                    {
                        return new DateTime(606130452000000000, DateTimeKind.Utc); // 1921-10-02 21:00:00 UTC
                    }
                    else if (curTicks < 606280824000000000) // 1922-03-25 22:00:00 UTC
                    {
                        // This is the last explicit test in the block, and only the else remains
                        // below it. Inputs from 1921-10-02 21:00 UTC up to just before 1922-03-25
                        // 22:00 UTC land here.
                        return new DateTime(606280824000000000, DateTimeKind.Utc); // 1922-03-25 22:00:00 UTC
                    }
                    else
                    {
                        // The outer guard already ensured the input is before 1922-10-07 21:00
                        // UTC, and every test above failed. So the input lies from 1922-03-25
                        // 22:00 UTC up to just before the guard, and the guard value itself is the
                        // next change.
                        return new DateTime(606450132000000000, DateTimeKind.Utc); // 1922-10-07 21:00:00 UTC
                    }
                }
                else if (curTicks < 612782388000000000) // 1942-10-31 21:00:00 UTC
                {
                    // Second sub-band, covering inputs from 1922-10-07 21:00 UTC up to just before
                    // 1942-10-31 21:00 UTC. It holds the 1924–1925 pairs and then the 1940–1942
                    // values.
                    if (curTicks < 606953880000000000) // 1924-05-12 22:00:00 UTC
                    {
                        // Because 1923 has no entry, any input from 1922-10-07 21:00 UTC through
                        // early 1924 returns 1924-05-12 22:00 UTC.
                        return new DateTime(606953880000000000, DateTimeKind.Utc); // 1924-05-12 22:00:00 UTC
                    }
                    else if (curTicks < 607075668000000000) // 1924-09-30 21:00:00 UTC
                    {
                        return new DateTime(607075668000000000, DateTimeKind.Utc); // 1924-09-30 21:00:00 UTC
                    }
                    else if (curTicks < 607258872000000000) // 1925-04-30 22:00:00 UTC
                    {
                        return new DateTime(607258872000000000, DateTimeKind.Utc); // 1925-04-30 22:00:00 UTC
                    }
                    else if (curTicks < 607391028000000000) // 1925-09-30 21:00:00 UTC
                    {
                        // Reached for inputs from 1925-04-30 22:00 UTC up to just before
                        // 1925-09-30 21:00 UTC.
                        return new DateTime(607391028000000000, DateTimeKind.Utc); // 1925-09-30 21:00:00 UTC
                    }
                    else if (curTicks < 612044568000000000) // 1940-06-29 22:00:00 UTC
                    {
                        // The table jumps from 1925-09-30 to 1940-06-29. Worked case: an input of
                        // 1930-01-01 UTC passes this test, because it is past 1925-09-30 21:00 but
                        // before 1940-06-29 22:00. The result is therefore 1940-06-29 22:00 UTC,
                        // and the years between have no listed change.
                        return new DateTime(612044568000000000, DateTimeKind.Utc); // 1940-06-29 22:00:00 UTC
                    }
                    else if (curTicks < 612128340000000000) // 1940-10-04 21:00:00 UTC
                    {
                        return new DateTime(612128340000000000, DateTimeKind.Utc); // 1940-10-04 21:00:00 UTC
                    }
                    else if (curTicks < 612177624000000000) // 1940-11-30 22:00:00 UTC
                    {
                        // This value is under two months after the previous one. The table does
                        // not assume one change per half-year, so two close entries are handled
                        // like any others.
                        return new DateTime(612177624000000000, DateTimeKind.Utc); // 1940-11-30 22:00:00 UTC
                    }
                    else if (curTicks < 612431604000000000) // 1941-09-20 21:00:00 UTC
                    {
                        // Reached for inputs from 1940-11-30 22:00 UTC up to just before
                        // 1941-09-20 21:00 UTC. This is roughly ten months with no listed change.
                        return new DateTime(612431604000000000, DateTimeKind.Utc); // 1941-09-20 21:00:00 UTC
                    }
                    else if (curTicks < 612597528000000000) // 1942-03-31 22:00:00 UTC
                    {
                        return new DateTime(612597528000000000, DateTimeKind.Utc); // 1942-03-31 22:00:00 UTC
                    }
                    else
                    {
                        // Final else of the second sub-band, returning its guard value for inputs
                        // from 1942-03-31 22:00 UTC up to just before 1942-10-31 21:00 UTC.
                        return new DateTime(612782388000000000, DateTimeKind.Utc); // 1942-10-31 21:00:00 UTC
                    }
                }
                else if (curTicks < 614965716000000000) // 1949-10-01 21:00:00 UTC
                {
                    // Third sub-band, from 1942-10-31 21:00 UTC to 1949-10-01 21:00 UTC. There is
                    // no 1943 or 1944 entry, so inputs in those years resolve to the 1945-04-01
                    // value below.
                    if (curTicks < 613545336000000000) // 1945-04-01 22:00:00 UTC
                    {
                        // Worked case: an input of 1943-06-15 UTC is past the 1942-10-31 guard and
                        // before 1945-04-01 22:00, so it returns 1945-04-01 22:00 UTC.
                        return new DateTime(613545336000000000, DateTimeKind.Utc); // 1945-04-01 22:00:00 UTC
                    }
                    else if (curTicks < 613708596000000000) // 1945-10-07 21:00:00 UTC
                    {
                        return new DateTime(613708596000000000, DateTimeKind.Utc); // 1945-10-07 21:00:00 UTC
                    }
                    else if (curTicks < 613912536000000000) // 1946-05-31 22:00:00 UTC
                    {
                        return new DateTime(613912536000000000, DateTimeKind.Utc); // 1946-05-31 22:00:00 UTC
                    }
                    else if (curTicks < 614017908000000000) // 1946-09-30 21:00:00 UTC
                    {
                        // Reached for inputs from 1946-05-31 22:00 UTC up to just before
                        // 1946-09-30 21:00 UTC.
                        return new DateTime(614017908000000000, DateTimeKind.Utc); // 1946-09-30 21:00:00 UTC
                    }
                    else if (curTicks < 614191608000000000) // 1947-04-19 22:00:00 UTC
                    {
                        return new DateTime(614191608000000000, DateTimeKind.Utc); // 1947-04-19 22:00:00 UTC
                    }
                    else if (curTicks < 614336724000000000) // 1947-10-04 21:00:00 UTC
                    {
                        return new DateTime(614336724000000000, DateTimeKind.Utc); // 1947-10-04 21:00:00 UTC
                    }
                    else if (curTicks < 614506104000000000) // 1948-04-17 22:00:00 UTC
                    {
                        return new DateTime(614506104000000000, DateTimeKind.Utc); // 1948-04-17 22:00:00 UTC
                    }
                    else if (curTicks < 614651220000000000) // 1948-10-02 21:00:00 UTC
                    {
                        return new DateTime(614651220000000000, DateTimeKind.Utc); // 1948-10-02 21:00:00 UTC
                    }
                    else if (curTicks < 614814552000000000) // 1949-04-09 22:00:00 UTC
                    {
                        return new DateTime(614814552000000000, DateTimeKind.Utc); // 1949-04-09 22:00:00 UTC
                    }
                    else
                    {
                        // Guard value of the third sub-band, returned for inputs from 1949-04-09
                        // 22:00 UTC up to just before 1949-10-01 21:00 UTC.
                        return new DateTime(614965716000000000, DateTimeKind.Utc); // 1949-10-01 21:00:00 UTC
                    }
                }
                else if (curTicks < 621594324000000000) // 1970-10-03 21:00:00 UTC
                {
                    // Fourth sub-band, from 1949-10-01 21:00 UTC to 1970-10-03 21:00 UTC. It
                    // contains two long gaps: from late 1951 to mid-1962, and from late 1964 to
                    // mid-1970.
                    if (curTicks < 615137688000000000) // 1950-04-18 22:00:00 UTC
                    {
                        return new DateTime(615137688000000000, DateTimeKind.Utc); // 1950-04-18 22:00:00 UTC
                    }
                    else if (curTicks < 615286260000000000) // 1950-10-07 21:00:00 UTC
                    {
                        return new DateTime(615286260000000000, DateTimeKind.Utc); // 1950-10-07 21:00:00 UTC
                    }
                    else if (curTicks < 615455640000000000) // 1951-04-21 22:00:00 UTC
                    {
                        return new DateTime(615455640000000000, DateTimeKind.Utc); // 1951-04-21 22:00:00 UTC
                    }
                    else if (curTicks < 615601620000000000) // 1951-10-07 21:00:00 UTC
                    {
                        return new DateTime(615601620000000000, DateTimeKind.Utc); // 1951-10-07 21:00:00 UTC
                    }
                    else if (curTicks < 618999768000000000) // 1962-07-14 22:00:00 UTC
                    {
                        // Worked case: an input of 1955-01-01 UTC is past 1951-10-07 21:00 and
                        // before 1962-07-14 22:00, so the result is 1962-07-14 22:00 UTC.
                        return new DateTime(618999768000000000, DateTimeKind.Utc); // 1962-07-14 22:00:00 UTC
                    }
                    else if (curTicks < 619073172000000000) // 1962-10-07 21:00:00 UTC
                    {
                        return new DateTime(619073172000000000, DateTimeKind.Utc); // 1962-10-07 21:00:00 UTC
                    }
                    else if (curTicks < 619578648000000000) // 1964-05-14 22:00:00 UTC
                    {
                        return new DateTime(619578648000000000, DateTimeKind.Utc); // 1964-05-14 22:00:00 UTC
                    }
                    else if (curTicks < 619698708000000000) // 1964-09-30 21:00:00 UTC
                    {
                        return new DateTime(619698708000000000, DateTimeKind.Utc); // 1964-09-30 21:00:00 UTC
                    }
                    else if (curTicks < 621461304000000000) // 1970-05-02 22:00:00 UTC
                    {
                        // Inputs from 1964-09-30 21:00 UTC up to just before 1970-05-02 22:00 UTC
                        // all return this value.
                        return new DateTime(621461304000000000, DateTimeKind.Utc); // 1970-05-02 22:00:00 UTC
                    }
                    else
                    {
                        return new DateTime(621594324000000000, DateTimeKind.Utc); // 1970-10-03 21:00:00 UTC
                    }
                }
                else if (curTicks < 623190996000000000) // 1975-10-25 21:00:00 UTC
                {
                    // Fifth sub-band, from 1970-10-03 21:00 UTC to 1975-10-25 21:00 UTC. The UTC
                    // time of day varies here (22:00, 21:00, 23:00, 00:00, 02:00), so no fixed
                    // hour can be assumed when adding or checking entries.
                    if (curTicks < 621775800000000000) // 1971-05-01 22:00:00 UTC
                    {
                        return new DateTime(621775800000000000, DateTimeKind.Utc); // 1971-05-01 22:00:00 UTC
                    }
                    else if (curTicks < 621908820000000000) // 1971-10-02 21:00:00 UTC
                    {
                        return new DateTime(621908820000000000, DateTimeKind.Utc); // 1971-10-02 21:00:00 UTC
                    }
                    else if (curTicks < 622096344000000000) // 1972-05-06 22:00:00 UTC
                    {
                        return new DateTime(622096344000000000, DateTimeKind.Utc); // 1972-05-06 22:00:00 UTC
                    }
                    else if (curTicks < 622229364000000000) // 1972-10-07 21:00:00 UTC
                    {
                        return new DateTime(622229364000000000, DateTimeKind.Utc); // 1972-10-07 21:00:00 UTC
                    }
                    else if (curTicks < 622435068000000000) // 1973-06-02 23:00:00 UTC
                    {
                        // This entry and the next three break the earlier 22:00/21:00 pattern.
                        // Reached for inputs from 1972-10-07 21:00 UTC up to just before
                        // 1973-06-02 23:00 UTC.
                        return new DateTime(622435068000000000, DateTimeKind.Utc); // 1973-06-02 23:00:00 UTC
                    }
                    else if (curTicks < 622568160000000000) // 1973-11-04 00:00:00 UTC
                    {
                        return new DateTime(622568160000000000, DateTimeKind.Utc); // 1973-11-04 00:00:00 UTC
                    }
                    else if (curTicks < 622695168000000000) // 1974-03-31 00:00:00 UTC
                    {
                        // A midnight value: an input of 1974-03-30 23:59 UTC returns 1974-03-31
                        // 00:00 UTC, only a minute later.
                        return new DateTime(622695168000000000, DateTimeKind.Utc); // 1974-03-31 00:00:00 UTC
                    }
                    else if (curTicks < 622882728000000000) // 1974-11-03 02:00:00 UTC
                    {
                        // Reached for inputs from 1974-03-31 00:00 UTC up to just before
                        // 1974-11-03 02:00 UTC. This is the only 02:00 UTC value in the table.
                        return new DateTime(622882728000000000, DateTimeKind.Utc); // 1974-11-03 02:00:00 UTC
                    }
                    else if (curTicks < 623009592000000000) // 1975-03-29 22:00:00 UTC
                    {
                        return new DateTime(623009592000000000, DateTimeKind.Utc); // 1975-03-29 22:00:00 UTC
                    }
                    else
                    {
                        return new DateTime(623190996000000000, DateTimeKind.Utc); // 1975-10-25 21:00:00 UTC
                    }
                }
                else if (curTicks < 624902688000000000) // 1981-03-29 00:00:00 UTC
                {
                    // Sixth sub-band, from 1975-10-25 21:00 UTC to 1981-03-29 00:00 UTC.
                    if (curTicks < 623380248000000000) // 1976-05-31 22:00:00 UTC
                    {
                        return new DateTime(623380248000000000, DateTimeKind.Utc); // 1976-05-31 22:00:00 UTC
                    }
                    else if (curTicks < 623511540000000000) // 1976-10-30 21:00:00 UTC
                    {
                        return new DateTime(623511540000000000, DateTimeKind.Utc); // 1976-10-30 21:00:00 UTC
                    }
                    else if (curTicks < 623644632000000000) // 1977-04-02 22:00:00 UTC
                    {
                        return new DateTime(623644632000000000, DateTimeKind.Utc); // 1977-04-02 22:00:00 UTC
                    }
                    else if (curTicks < 623813940000000000) // 1977-10-15 21:00:00 UTC
                    {
                        return new DateTime(623813940000000000, DateTimeKind.Utc); // 1977-10-15 21:00:00 UTC
                    }
                    else if (curTicks < 623959128000000000) // 1978-04-01 22:00:00 UTC
                    {
                        return new DateTime(623959128000000000, DateTimeKind.Utc); // 1978-04-01 22:00:00 UTC
                    }
                    else if (curTicks < 624128436000000000) // 1978-10-14 21:00:00 UTC
                    {
                        return new DateTime(624128436000000000, DateTimeKind.Utc); // 1978-10-14 21:00:00 UTC
                    }
                    else if (curTicks < 624443760000000000) // 1979-10-14 20:00:00 UTC
                    {
                        // No spring 1979 entry sits between 1978-10-14 and 1979-10-14. Any input
                        // from 1978-10-14 21:00 UTC up to just before 1979-10-14 20:00 UTC returns
                        // this value, nearly a year ahead.
                        return new DateTime(624443760000000000, DateTimeKind.Utc); // 1979-10-14 20:00:00 UTC
                    }
                    else if (curTicks < 624594240000000000) // 1980-04-06 00:00:00 UTC
                    {
                        // From here UTC times settle into pairs of 00:00 and 20:00, and later into
                        // pairs of 00:00.
                        return new DateTime(624594240000000000, DateTimeKind.Utc); // 1980-04-06 00:00:00 UTC
                    }
                    else if (curTicks < 624758256000000000) // 1980-10-12 20:00:00 UTC
                    {
                        return new DateTime(624758256000000000, DateTimeKind.Utc); // 1980-10-12 20:00:00 UTC
                    }
                    else
                    {
                        // Guard value of the sixth sub-band, returned for inputs from 1980-10-12
                        // 20:00 UTC up to just before 1981-03-29 00:00 UTC.
                        return new DateTime(624902688000000000, DateTimeKind.Utc); // 1981-03-29 00:00:00 UTC
                    }
                }
                else if (curTicks < 626952960000000000) // 1987-09-27 00:00:00 UTC
                {
                    // Seventh sub-band, from 1981-03-29 00:00 UTC to 1987-09-27 00:00 UTC. It
                    // includes the gap between 1983-10-01 and 1985-09-27.
                    if (curTicks < 625072752000000000) // 1981-10-11 20:00:00 UTC
                    {
                        return new DateTime(625072752000000000, DateTimeKind.Utc); // 1981-10-11 20:00:00 UTC
                    }
                    else if (curTicks < 625217184000000000) // 1982-03-28 00:00:00 UTC
                    {
                        return new DateTime(625217184000000000, DateTimeKind.Utc); // 1982-03-28 00:00:00 UTC
                    }
                    else if (curTicks < 625387248000000000) // 1982-10-10 20:00:00 UTC
                    {
                        return new DateTime(625387248000000000, DateTimeKind.Utc); // 1982-10-10 20:00:00 UTC
                    }
                    else if (curTicks < 625640436000000000) // 1983-07-30 21:00:00 UTC
                    {
                        // Reached for inputs from 1982-10-10 20:00 UTC up to just before
                        // 1983-07-30 21:00 UTC.
                        return new DateTime(625640436000000000, DateTimeKind.Utc); // 1983-07-30 21:00:00 UTC
                    }
                    else if (curTicks < 625694832000000000) // 1983-10-01 20:00:00 UTC
                    {
                        return new DateTime(625694832000000000, DateTimeKind.Utc); // 1983-10-01 20:00:00 UTC
                    }
                    else if (curTicks < 626322996000000000) // 1985-09-27 21:00:00 UTC
                    {
                        // Worked case: an input of 1984-06-01 UTC is past 1983-10-01 20:00 and
                        // before 1985-09-27 21:00, so the result is 1985-09-27 21:00 UTC.
                        return new DateTime(626322996000000000, DateTimeKind.Utc); // 1985-09-27 21:00:00 UTC
                    }
                    else if (curTicks < 626481216000000000) // 1986-03-30 00:00:00 UTC
                    {
                        return new DateTime(626481216000000000, DateTimeKind.Utc); // 1986-03-30 00:00:00 UTC
                    }
                    else if (curTicks < 626638464000000000) // 1986-09-28 00:00:00 UTC
                    {
                        return new DateTime(626638464000000000, DateTimeKind.Utc); // 1986-09-28 00:00:00 UTC
                    }
                    else if (curTicks < 626795712000000000) // 1987-03-29 00:00:00 UTC
                    {
                        return new DateTime(626795712000000000, DateTimeKind.Utc); // 1987-03-29 00:00:00 UTC
                    }
                    else
                    {
                        // Guard value of the seventh sub-band, returned for inputs from 1987-03-29
                        // 00:00 UTC up to just before 1987-09-27 00:00 UTC.
                        return new DateTime(626952960000000000, DateTimeKind.Utc); // 1987-09-27 00:00:00 UTC
                    }
                }
                else if (curTicks < 628531452000000000) // 1992-09-26 23:00:00 UTC
                {
                    // Eighth sub-band, from 1987-09-27 00:00 UTC to 1992-09-26 23:00 UTC. All of
                    // its values fall at 00:00 or 23:00 UTC.
                    if (curTicks < 627110208000000000) // 1988-03-27 00:00:00 UTC
                    {
                        return new DateTime(627110208000000000, DateTimeKind.Utc); // 1988-03-27 00:00:00 UTC
                    }
                    else if (curTicks < 627267456000000000) // 1988-09-25 00:00:00 UTC
                    {
                        return new DateTime(627267456000000000, DateTimeKind.Utc); // 1988-09-25 00:00:00 UTC
                    }
                    else if (curTicks < 627424704000000000) // 1989-03-26 00:00:00 UTC
                    {
                        return new DateTime(627424704000000000, DateTimeKind.Utc); // 1989-03-26 00:00:00 UTC
                    }
                    else if (curTicks < 627581952000000000) // 1989-09-24 00:00:00 UTC
                    {
                        return new DateTime(627581952000000000, DateTimeKind.Utc); // 1989-09-24 00:00:00 UTC
                    }
                    else if (curTicks < 627739200000000000) // 1990-03-25 00:00:00 UTC
                    {
                        return new DateTime(627739200000000000, DateTimeKind.Utc); // 1990-03-25 00:00:00 UTC
                    }
                    else if (curTicks < 627902496000000000) // 1990-09-30 00:00:00 UTC
                    {
                        return new DateTime(627902496000000000, DateTimeKind.Utc); // 1990-09-30 00:00:00 UTC
                    }
                    else if (curTicks < 628059708000000000) // 1991-03-30 23:00:00 UTC
                    {
                        // The UTC hour moves from 00:00 to 23:00 with this entry. Reached for
                        // inputs from 1990-09-30 00:00 UTC up to just before 1991-03-30 23:00 UTC.
                        return new DateTime(628059708000000000, DateTimeKind.Utc); // 1991-03-30 23:00:00 UTC
                    }
                    else if (curTicks < 628216956000000000) // 1991-09-28 23:00:00 UTC
                    {
                        return new DateTime(628216956000000000, DateTimeKind.Utc); // 1991-09-28 23:00:00 UTC
                    }
                    else if (curTicks < 628374204000000000) // 1992-03-28 23:00:00 UTC
                    {
                        return new DateTime(628374204000000000, DateTimeKind.Utc); // 1992-03-28 23:00:00 UTC
                    }
                    else
                    {
                        // Guard value of the eighth sub-band, returned for inputs from 1992-03-28
                        // 23:00 UTC up to just before 1992-09-26 23:00 UTC.
                        return new DateTime(628531452000000000, DateTimeKind.Utc); // 1992-09-26 23:00:00 UTC
                    }
                }
                else if (curTicks < 630134172000000000) // 1997-10-25 23:00:00 UTC
                {
                    // Ninth sub-band, from 1992-09-26 23:00 UTC to 1997-10-25 23:00 UTC. It has
                    // two entries per year, all at 23:00 UTC.
                    if (curTicks < 628688700000000000) // 1993-03-27 23:00:00 UTC
                    {
                        return new DateTime(628688700000000000, DateTimeKind.Utc); // 1993-03-27 23:00:00 UTC
                    }
                    else if (curTicks < 628845948000000000) // 1993-09-25 23:00:00 UTC
                    {
                        return new DateTime(628845948000000000, DateTimeKind.Utc); // 1993-09-25 23:00:00 UTC
                    }
                    else if (curTicks < 629003196000000000) // 1994-03-26 23:00:00 UTC
                    {
                        return new DateTime(629003196000000000, DateTimeKind.Utc); // 1994-03-26 23:00:00 UTC
                    }
                    else if (curTicks < 629160444000000000) // 1994-09-24 23:00:00 UTC
                    {
                        return new DateTime(629160444000000000, DateTimeKind.Utc); // 1994-09-24 23:00:00 UTC
                    }
                    else if (curTicks < 629317692000000000) // 1995-03-25 23:00:00 UTC
                    {
                        return new DateTime(629317692000000000, DateTimeKind.Utc); // 1995-03-25 23:00:00 UTC
                    }
                    else if (curTicks < 629474940000000000) // 1995-09-23 23:00:00 UTC
                    {
                        return new DateTime(629474940000000000, DateTimeKind.Utc); // 1995-09-23 23:00:00 UTC
                    }
                    else if (curTicks < 629638236000000000) // 1996-03-30 23:00:00 UTC
                    {
                        return new DateTime(629638236000000000, DateTimeKind.Utc); // 1996-03-30 23:00:00 UTC
                    }
                    else if (curTicks < 629819676000000000) // 1996-10-26 23:00:00 UTC
                    {
                        // Reached for inputs from 1996-03-30 23:00 UTC up to just before
                        // 1996-10-26 23:00 UTC. The later entry moves from late September to late
                        // October here.
                        return new DateTime(629819676000000000, DateTimeKind.Utc); // 1996-10-26 23:00:00 UTC
                    }
                    else if (curTicks < 629952732000000000) // 1997-03-29 23:00:00 UTC
                    {
                        return new DateTime(629952732000000000, DateTimeKind.Utc); // 1997-03-29 23:00:00 UTC
                    }
                    else
                    {
                        // Guard value of the ninth sub-band, returned for inputs from 1997-03-29
                        // 23:00 UTC up to just before 1997-10-25 23:00 UTC.
                        return new DateTime(630134172000000000, DateTimeKind.Utc); // 1997-10-25 23:00:00 UTC
                    }
                }
                else if (curTicks < 630267228000000000) // 1998-03-28 23:00:00 UTC
                {
                    // The rest of the pre-2002 branch is a flat chain with no nested guard, still
                    // ten outcomes from 1998 to 2002. It is tested only after all nine sub-band
                    // guards fail, so a 1998 input makes nine long comparisons before this one.
                    // Reached for inputs from 1997-10-25 23:00 UTC up to just before 1998-03-28
                    // 23:00 UTC.
                    return new DateTime(630267228000000000, DateTimeKind.Utc); // 1998-03-28 23:00:00 UTC
                }
                else if (curTicks < 630448668000000000) // 1998-10-24 23:00:00 UTC
                {
                    return new DateTime(630448668000000000, DateTimeKind.Utc); // 1998-10-24 23:00:00 UTC
                }
                else if (curTicks < 630581724000000000) // 1999-03-27 23:00:00 UTC
                {
                    return new DateTime(630581724000000000, DateTimeKind.Utc); // 1999-03-27 23:00:00 UTC
                }
                else if (curTicks < 630769212000000000) // 1999-10-30 23:00:00 UTC
                {
                    return new DateTime(630769212000000000, DateTimeKind.Utc); // 1999-10-30 23:00:00 UTC
                }
                else if (curTicks < 630896220000000000) // 2000-03-25 23:00:00 UTC
                {
                    // Worked case: an input of 2000-01-01 00:00 UTC is past 1999-10-30 23:00 and
                    // before 2000-03-25 23:00, so it returns 2000-03-25 23:00 UTC.
                    return new DateTime(630896220000000000, DateTimeKind.Utc); // 2000-03-25 23:00:00 UTC
                }
                else if (curTicks < 631083708000000000) // 2000-10-28 23:00:00 UTC
                {
                    return new DateTime(631083708000000000, DateTimeKind.Utc); // 2000-10-28 23:00:00 UTC
                }
                else if (curTicks < 631210716000000000) // 2001-03-24 23:00:00 UTC
                {
                    return new DateTime(631210716000000000, DateTimeKind.Utc); // 2001-03-24 23:00:00 UTC
                }
                else if (curTicks < 631398204000000000) // 2001-10-27 23:00:00 UTC
                {
                    return new DateTime(631398204000000000, DateTimeKind.Utc); // 2001-10-27 23:00:00 UTC
                }
                else if (curTicks < 631531260000000000) // 2002-03-30 23:00:00 UTC
                {
                    return new DateTime(631531260000000000, DateTimeKind.Utc); // 2002-03-30 23:00:00 UTC
                }
                else
                {
                    // Final else of the whole pre-2002 branch. The top-level guard bounds the
                    // input below 2002-10-26 23:00 UTC, so inputs from 2002-03-30 23:00 UTC up to
                    // that bound return it.
                    return new DateTime(631712700000000000, DateTimeKind.Utc); // 2002-10-26 23:00:00 UTC
                }
            }
            else if (curTicks < 633291300000000000) // 2007-10-28 01:00:00 UTC
            {
                // From here each outer band spans five years and holds exactly ten values, one
                // spring and one autumn per year. The last value of each band is its guard, and
                // the next band starts from that guard.
                if (curTicks < 631845756000000000) // 2003-03-29 23:00:00 UTC
                {
                    return new DateTime(631845756000000000, DateTimeKind.Utc); // 2003-03-29 23:00:00 UTC
                }
                else if (curTicks < 632027196000000000) // 2003-10-25 23:00:00 UTC
                {
                    return new DateTime(632027196000000000, DateTimeKind.Utc); // 2003-10-25 23:00:00 UTC
                }
                else if (curTicks < 632160252000000000) // 2004-03-27 23:00:00 UTC
                {
                    return new DateTime(632160252000000000, DateTimeKind.Utc); // 2004-03-27 23:00:00 UTC
                }
                else if (curTicks < 632347740000000000) // 2004-10-30 23:00:00 UTC
                {
                    return new DateTime(632347740000000000, DateTimeKind.Utc); // 2004-10-30 23:00:00 UTC
                }
                else if (curTicks < 632474748000000000) // 2005-03-26 23:00:00 UTC
                {
                    return new DateTime(632474748000000000, DateTimeKind.Utc); // 2005-03-26 23:00:00 UTC
                }
                else if (curTicks < 632662236000000000) // 2005-10-29 23:00:00 UTC
                {
                    return new DateTime(632662236000000000, DateTimeKind.Utc); // 2005-10-29 23:00:00 UTC
                }
                else if (curTicks < 632789244000000000) // 2006-03-25 23:00:00 UTC
                {
                    return new DateTime(632789244000000000, DateTimeKind.Utc); // 2006-03-25 23:00:00 UTC
                }
                else if (curTicks < 632976732000000000) // 2006-10-28 23:00:00 UTC
                {
                    return new DateTime(632976732000000000, DateTimeKind.Utc); // 2006-10-28 23:00:00 UTC
                }
                else if (curTicks < 633103812000000000) // 2007-03-25 01:00:00 UTC
                {
                    // The UTC hour moves from 23:00 to 01:00 with this entry and stays at 01:00
                    // for every later pair. Worked case: an input of 2007-01-01 UTC returns
                    // 2007-03-25 01:00 UTC.
                    return new DateTime(633103812000000000, DateTimeKind.Utc); // 2007-03-25 01:00:00 UTC
                }
                else
                {
                    // Guard value of the 2003–2007 band, returned for inputs from 2007-03-25 01:00
                    // UTC up to just before 2007-10-28 01:00 UTC.
                    return new DateTime(633291300000000000, DateTimeKind.Utc); // 2007-10-28 01:00:00 UTC
                }
            }
            else if (curTicks < 634869828000000000) // 2012-10-28 01:00:00 UTC
            {
                // The 2008–2012 band, covering inputs from 2007-10-28 01:00 UTC up to just before
                // 2012-10-28 01:00 UTC.
                if (curTicks < 633424356000000000) // 2008-03-30 01:00:00 UTC
                {
                    return new DateTime(633424356000000000, DateTimeKind.Utc); // 2008-03-30 01:00:00 UTC
                }
                else if (curTicks < 633605796000000000) // 2008-10-26 01:00:00 UTC
                {
                    return new DateTime(633605796000000000, DateTimeKind.Utc); // 2008-10-26 01:00:00 UTC
                }
                else if (curTicks < 633738852000000000) // 2009-03-29 01:00:00 UTC
                {
                    return new DateTime(633738852000000000, DateTimeKind.Utc); // 2009-03-29 01:00:00 UTC
                }
                else if (curTicks < 633920292000000000) // 2009-10-25 01:00:00 UTC
                {
                    return new DateTime(633920292000000000, DateTimeKind.Utc); // 2009-10-25 01:00:00 UTC
                }
                else if (curTicks < 634053348000000000) // 2010-03-28 01:00:00 UTC
                {
                    return new DateTime(634053348000000000, DateTimeKind.Utc); // 2010-03-28 01:00:00 UTC
                }
                else if (curTicks < 634240836000000000) // 2010-10-31 01:00:00 UTC
                {
                    return new DateTime(634240836000000000, DateTimeKind.Utc); // 2010-10-31 01:00:00 UTC
                }
                else if (curTicks < 634368708000000000) // 2011-03-28 01:00:00 UTC
                {
                    return new DateTime(634368708000000000, DateTimeKind.Utc); // 2011-03-28 01:00:00 UTC
                }
                else if (curTicks < 634555332000000000) // 2011-10-30 01:00:00 UTC
                {
                    return new DateTime(634555332000000000, DateTimeKind.Utc); // 2011-10-30 01:00:00 UTC
                }
                else if (curTicks < 634682340000000000) // 2012-03-25 01:00:00 UTC
                {
                    return new DateTime(634682340000000000, DateTimeKind.Utc); // 2012-03-25 01:00:00 UTC
                }
                else
                {
                    // Returned for inputs from 2012-03-25 01:00 UTC up to just before 2012-10-28
                    // 01:00 UTC.
                    return new DateTime(634869828000000000, DateTimeKind.Utc); // 2012-10-28 01:00:00 UTC
                }
            }
            else if (curTicks < 636448356000000000) // 2017-10-29 01:00:00 UTC
            {
                // The 2013–2017 band, covering inputs from 2012-10-28 01:00 UTC up to just before
                // 2017-10-29 01:00 UTC.
                if (curTicks < 635002884000000000) // 2013-03-31 01:00:00 UTC
                {
                    return new DateTime(635002884000000000, DateTimeKind.Utc); // 2013-03-31 01:00:00 UTC
                }
                else if (curTicks < 635184324000000000) // 2013-10-27 01:00:00 UTC
                {
                    return new DateTime(635184324000000000, DateTimeKind.Utc); // 2013-10-27 01:00:00 UTC
                }
                else if (curTicks < 635318244000000000) // 2014-03-31 01:00:00 UTC
                {
                    return new DateTime(635318244000000000, DateTimeKind.Utc); // 2014-03-31 01:00:00 UTC
                }
                else if (curTicks < 635498820000000000) // 2014-10-26 01:00:00 UTC
                {
                    return new DateTime(635498820000000000, DateTimeKind.Utc); // 2014-10-26 01:00:00 UTC
                }
                else if (curTicks < 635631876000000000) // 2015-03-29 01:00:00 UTC
                {
                    return new DateTime(635631876000000000, DateTimeKind.Utc); // 2015-03-29 01:00:00 UTC
                }
                else if (curTicks < 635813316000000000) // 2015-10-25 01:00:00 UTC
                {
                    return new DateTime(635813316000000000, DateTimeKind.Utc); // 2015-10-25 01:00:00 UTC
                }
                else if (curTicks < 635946372000000000) // 2016-03-27 01:00:00 UTC
                {
                    // Worked case: an input of 2016-01-01 UTC is past 2015-10-25 01:00 and before
                    // 2016-03-27 01:00, so it returns 2016-03-27 01:00 UTC.
                    return new DateTime(635946372000000000, DateTimeKind.Utc); // 2016-03-27 01:00:00 UTC
                }
                else if (curTicks < 636133860000000000) // 2016-10-30 01:00:00 UTC
                {
                    return new DateTime(636133860000000000, DateTimeKind.Utc); // 2016-10-30 01:00:00 UTC
                }
                else if (curTicks < 636260868000000000) // 2017-03-26 01:00:00 UTC
                {
                    return new DateTime(636260868000000000, DateTimeKind.Utc); // 2017-03-26 01:00:00 UTC
                }
                else
                {
                    return new DateTime(636448356000000000, DateTimeKind.Utc); // 2017-10-29 01:00:00 UTC
                }
            }
            else if (curTicks < 638026884000000000) // 2022-10-30 01:00:00 UTC
            {
                // The 2018–2022 band, covering inputs from 2017-10-29 01:00 UTC up to just before
                // 2022-10-30 01:00 UTC.
                if (curTicks < 636575364000000000) // 2018-03-25 01:00:00 UTC
                {
                    return new DateTime(636575364000000000, DateTimeKind.Utc); // 2018-03-25 01:00:00 UTC
                }
                else if (curTicks < 636762852000000000) // 2018-10-28 01:00:00 UTC
                {
                    return new DateTime(636762852000000000, DateTimeKind.Utc); // 2018-10-28 01:00:00 UTC
                }
                else if (curTicks < 636895908000000000) // 2019-03-31 01:00:00 UTC
                {
                    return new DateTime(636895908000000000, DateTimeKind.Utc); // 2019-03-31 01:00:00 UTC
                }
                else if (curTicks < 637077348000000000) // 2019-10-27 01:00:00 UTC
                {
                    return new DateTime(637077348000000000, DateTimeKind.Utc); // 2019-10-27 01:00:00 UTC
                }
                else if (curTicks < 637210404000000000) // 2020-03-29 01:00:00 UTC
                {
                    return new DateTime(637210404000000000, DateTimeKind.Utc); // 2020-03-29 01:00:00 UTC
                }
                else if (curTicks < 637391844000000000) // 2020-10-25 01:00:00 UTC
                {
                    return new DateTime(637391844000000000, DateTimeKind.Utc); // 2020-10-25 01:00:00 UTC
                }
                else if (curTicks < 637524900000000000) // 2021-03-28 01:00:00 UTC
                {
                    return new DateTime(637524900000000000, DateTimeKind.Utc); // 2021-03-28 01:00:00 UTC
                }
                else if (curTicks < 637712388000000000) // 2021-10-31 01:00:00 UTC
                {
                    return new DateTime(637712388000000000, DateTimeKind.Utc); // 2021-10-31 01:00:00 UTC
                }
                else if (curTicks < 637839396000000000) // 2022-03-27 01:00:00 UTC
                {
                    return new DateTime(637839396000000000, DateTimeKind.Utc); // 2022-03-27 01:00:00 UTC
                }
                else
                {
                    // Returned for inputs from 2022-03-27 01:00 UTC up to just before 2022-10-30
                    // 01:00 UTC.
                    return new DateTime(638026884000000000, DateTimeKind.Utc); // 2022-10-30 01:00:00 UTC
                }
            }
            else if (curTicks < 639605412000000000) // 2027-10-31 01:00:00 UTC
            {
                // The 2023–2027 band. Reaching it costs seven top-level comparisons (pre-2002 and
                // five-year guards), then up to nine inner ones.
                if (curTicks < 638153892000000000) // 2023-03-26 01:00:00 UTC
                {
                    return new DateTime(638153892000000000, DateTimeKind.Utc); // 2023-03-26 01:00:00 UTC
                }
                else if (curTicks < 638341380000000000) // 2023-10-29 01:00:00 UTC
                {
                    return new DateTime(638341380000000000, DateTimeKind.Utc); // 2023-10-29 01:00:00 UTC
                }
                else if (curTicks < 638474436000000000) // 2024-03-31 01:00:00 UTC
                {
                    return new DateTime(638474436000000000, DateTimeKind.Utc); // 2024-03-31 01:00:00 UTC
                }
                else if (curTicks < 638655876000000000) // 2024-10-27 01:00:00 UTC
                {
                    // Worked case: an input of 2024-06-01 UTC fails the three tests above (it is
                    // past 2024-03-31 01:00) and passes this one, so it returns 2024-10-27 01:00
                    // UTC.
                    return new DateTime(638655876000000000, DateTimeKind.Utc); // 2024-10-27 01:00:00 UTC
                }
                else if (curTicks < 638788932000000000) // 2025-03-30 01:00:00 UTC
                {
                    return new DateTime(638788932000000000, DateTimeKind.Utc); // 2025-03-30 01:00:00 UTC
                }
                else if (curTicks < 638970372000000000) // 2025-10-26 01:00:00 UTC
                {
                    return new DateTime(638970372000000000, DateTimeKind.Utc); // 2025-10-26 01:00:00 UTC
                }
                else if (curTicks < 639103428000000000) // 2026-03-29 01:00:00 UTC
                {
                    return new DateTime(639103428000000000, DateTimeKind.Utc); // 2026-03-29 01:00:00 UTC
                }
                else if (curTicks < 639284868000000000) // 2026-10-25 01:00:00 UTC
                {
                    return new DateTime(639284868000000000, DateTimeKind.Utc); // 2026-10-25 01:00:00 UTC
                }
                else if (curTicks < 639417924000000000) // 2027-03-28 01:00:00 UTC
                {
                    return new DateTime(639417924000000000, DateTimeKind.Utc); // 2027-03-28 01:00:00 UTC
                }
                else
                {
                    // Returned for inputs from 2027-03-28 01:00 UTC up to just before 2027-10-31
                    // 01:00 UTC.
                    return new DateTime(639605412000000000, DateTimeKind.Utc); // 2027-10-31 01:00:00 UTC
                }
            }
            else if (curTicks < 641183940000000000) // 2032-10-31 01:00:00 UTC
            {
                // The 2028–2032 band, covering inputs from 2027-10-31 01:00 UTC up to just before
                // 2032-10-31 01:00 UTC.
                if (curTicks < 639732420000000000) // 2028-03-26 01:00:00 UTC
                {
                    return new DateTime(639732420000000000, DateTimeKind.Utc); // 2028-03-26 01:00:00 UTC
                }
                else if (curTicks < 639919908000000000) // 2028-10-29 01:00:00 UTC
                {
                    return new DateTime(639919908000000000, DateTimeKind.Utc); // 2028-10-29 01:00:00 UTC
                }
                else if (curTicks < 640046916000000000) // 2029-03-25 01:00:00 UTC
                {
                    return new DateTime(640046916000000000, DateTimeKind.Utc); // 2029-03-25 01:00:00 UTC
                }
                else if (curTicks < 640234404000000000) // 2029-10-28 01:00:00 UTC
                {
                    return new DateTime(640234404000000000, DateTimeKind.Utc); // 2029-10-28 01:00:00 UTC
                }
                else if (curTicks < 640367460000000000) // 2030-03-31 01:00:00 UTC
                {
                    return new DateTime(640367460000000000, DateTimeKind.Utc); // 2030-03-31 01:00:00 UTC
                }
                else if (curTicks < 640548900000000000) // 2030-10-27 01:00:00 UTC
                {
                    return new DateTime(640548900000000000, DateTimeKind.Utc); // 2030-10-27 01:00:00 UTC
                }
                else if (curTicks < 640681956000000000) // 2031-03-30 01:00:00 UTC
                {
                    return new DateTime(640681956000000000, DateTimeKind.Utc); // 2031-03-30 01:00:00 UTC
                }
                else if (curTicks < 640863396000000000) // 2031-10-26 01:00:00 UTC
                {
                    return new DateTime(640863396000000000, DateTimeKind.Utc); // 2031-10-26 01:00:00 UTC
                }
                else if (curTicks < 640996452000000000) // 2032-03-28 01:00:00 UTC
                {
                    return new DateTime(640996452000000000, DateTimeKind.Utc); // 2032-03-28 01:00:00 UTC
                }
                else
                {
                    // Returned for inputs from 2032-03-28 01:00 UTC up to just before 2032-10-31
                    // 01:00 UTC.
                    return new DateTime(641183940000000000, DateTimeKind.Utc); // 2032-10-31 01:00:00 UTC
                }
            }
            else if (curTicks < 642756420000000000) // 2037-10-25 01:00:00 UTC
            {
                // The 2033–2037 band, and the last band with its own list of values. Inputs at or
                // after its guard fall through to the final else below.
                if (curTicks < 641310948000000000) // 2033-03-27 01:00:00 UTC
                {
                    return new DateTime(641310948000000000, DateTimeKind.Utc); // 2033-03-27 01:00:00 UTC
                }
                else if (curTicks < 641498436000000000) // 2033-10-30 01:00:00 UTC
                {
                    return new DateTime(641498436000000000, DateTimeKind.Utc); // 2033-10-30 01:00:00 UTC
                }
                else if (curTicks < 641625444000000000) // 2034-03-26 01:00:00 UTC
                {
                    return new DateTime(641625444000000000, DateTimeKind.Utc); // 2034-03-26 01:00:00 UTC
                }
                else if (curTicks < 641812932000000000) // 2034-10-29 01:00:00 UTC
                {
                    return new DateTime(641812932000000000, DateTimeKind.Utc); // 2034-10-29 01:00:00 UTC
                }
                else if (curTicks < 641939940000000000) // 2035-03-25 01:00:00 UTC
                {
                    return new DateTime(641939940000000000, DateTimeKind.Utc); // 2035-03-25 01:00:00 UTC
                }
                else if (curTicks < 642127428000000000) // 2035-10-28 01:00:00 UTC
                {
                    return new DateTime(642127428000000000, DateTimeKind.Utc); // 2035-10-28 01:00:00 UTC
                }
                else if (curTicks < 642260484000000000) // 2036-03-30 01:00:00 UTC
                {
                    return new DateTime(642260484000000000, DateTimeKind.Utc); // 2036-03-30 01:00:00 UTC
                }
                else if (curTicks < 642441924000000000) // 2036-10-26 01:00:00 UTC
                {
                    return new DateTime(642441924000000000, DateTimeKind.Utc); // 2036-10-26 01:00:00 UTC
                }
                else if (curTicks < 642574980000000000) // 2037-03-29 01:00:00 UTC
                {
                    return new DateTime(642574980000000000, DateTimeKind.Utc); // 2037-03-29 01:00:00 UTC
                }
                else
                {
                    // Returned for inputs from 2037-03-29 01:00 UTC up to just before 2037-10-25
                    // 01:00 UTC.
                    return new DateTime(642756420000000000, DateTimeKind.Utc); // 2037-10-25 01:00:00 UTC
                }
            }
            else
            {
                // No comparison is made here. Every input from 2037-10-25 01:00 UTC onward, of any
                // later year, gets this single fixed instant. Inputs after it therefore receive a
                // value earlier than themselves, and repeated calls do not advance beyond it.
                return new DateTime(642815064000000000, DateTimeKind.Utc); // 2037-12-31 22:00:00 UTC
            }
        }

        /// <summary>
        /// Returns the zone's UTC thresholds, building them with InitializeUtcThresholds on first
        /// use and keeping the result in _utcThresholds. Once this method has set the field, later
        /// calls hand back that stored list without rebuilding it.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The check outside the lock lets every call after initialization return at once
            // without taking _lockUtcObj.
            if (_utcThresholds == null)
            {
                // Only threads that saw null reach this point, and the lock lets just one of them
                // build the list at a time.
                lock (_lockUtcObj)
                {
                    // The second check is needed because another thread may have built and stored
                    // the list while this one waited for the lock. Without it,
                    // InitializeUtcThresholds would run again and replace the stored list.
                    if (_utcThresholds == null)
                    {
                        // The field is assigned only after InitializeUtcThresholds returns. If
                        // that call throws, _utcThresholds stays null, the lock is released, and
                        // the next call tries the build again.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Every caller that finds the field set receives the same list instance stored there.
            return _utcThresholds;
        }
    }
}
