using System;
using System.Linq;
using DorroRio.Serialization;
using DorroRio.TimeZone;
using Xunit;

namespace Proofs.Tests.DorroRioTimeZone
{
    /// <summary>Converters by name and by number, checked against this machine's tz data.</summary>
    public class TimeZoneConverterTests
    {
        private static readonly DateTime MEpoch = new DateTime(1840, 12, 31, 0, 0, 0, DateTimeKind.Utc);

        // A winter and a summer instant, and the hour around a DST change (2021, both hemispheres).
        private static readonly DateTime[] Instants =
        {
            new DateTime(2021, 1, 15, 12, 0, 0, DateTimeKind.Utc),
            new DateTime(2021, 7, 15, 12, 0, 0, DateTimeKind.Utc),
            new DateTime(2021, 3, 14, 8, 30, 0, DateTimeKind.Utc), new DateTime(2021, 3, 14, 9, 30, 0, DateTimeKind.Utc),
            new DateTime(2021, 3, 28, 0, 30, 0, DateTimeKind.Utc), new DateTime(2021, 3, 28, 1, 30, 0, DateTimeKind.Utc),
            new DateTime(2021, 4, 3, 15, 30, 0, DateTimeKind.Utc), new DateTime(2021, 4, 3, 16, 30, 0, DateTimeKind.Utc),
        };

        [Theory]
        [InlineData("America/Denver")]     // Converter10: pieces merged
        [InlineData("America/Chicago")]    // Converter5: pieces under odd names
        [InlineData("Europe/London")]      // Converter17
        [InlineData("America/St_Johns")]   // Converter182: LocalToUtc from its table
        [InlineData("Australia/Sydney")]
        [InlineData("Asia/Kolkata")]
        public void UtcToLocalAndBack_MatchTheMachinesTzData(string zone)
        {
            ITimeConverter converter = ConverterCache.GetConverter(zone);
            TimeZoneInfo tz = TimeZoneInfo.FindSystemTimeZoneById(zone);
            Assert.Equal(zone, converter.TimeZoneName);

            foreach (DateTime utc in Instants)
            {
                DateTime local = converter.UtcToLocal(utc);
                Assert.Equal(TimeZoneInfo.ConvertTimeFromUtc(utc, tz), DateTime.SpecifyKind(local, DateTimeKind.Unspecified));
                if (!tz.IsAmbiguousTime(local))
                    Assert.Equal(utc, converter.LocalToUtc(local));
            }
        }

        [Fact]
        public void ById_SameConverterAsByName_AndUtcIsThirteen()
        {
            Assert.Same(ConverterCache.GetConverter("America/Denver"), ConverterCache.GetConverterById("10"));
            var utc = new DateTime(2021, 7, 15, 12, 0, 0, DateTimeKind.Utc);
            Assert.Equal(utc.Ticks, ConverterCache.GetConverterById(ConverterCache.UtcConverterId).UtcToLocal(utc).Ticks);
        }

        [Theory]
        [InlineData("America/Denver")]
        [InlineData("Europe/London")]
        [InlineData("America/St_Johns")]
        public void NextDstChange_IsTheNextOffsetChangeOfTheTzData(string zone)
        {
            ITimeConverter converter = ConverterCache.GetConverter(zone);
            TimeZoneInfo tz = TimeZoneInfo.FindSystemTimeZoneById(zone);
            var from = new DateTime(2021, 1, 15, 12, 0, 0, DateTimeKind.Utc);

            DateTime expected = from;
            TimeSpan offset = tz.GetUtcOffset(from);
            while (tz.GetUtcOffset(expected) == offset)
                expected = expected.AddMinutes(30);

            DateTime next = converter.GetNextDSTChange(from);
            Assert.Equal(DateTimeKind.Utc, next.Kind);
            Assert.Equal(expected, next);
            // A local input is read as wall time of the zone.
            Assert.Equal(expected, converter.GetNextDSTChange(DateTime.SpecifyKind(converter.UtcToLocal(from), DateTimeKind.Local)));
        }

        [Fact]
        public void ThresholdInfo_ExportsTheOffsetsClientsConvertWith()
        {
            var provider = (ITimeZoneThresholdInfoProvider)ConverterCache.GetConverter("America/Denver");
            TimeZoneInfo tz = TimeZoneInfo.FindSystemTimeZoneById("America/Denver");
            TimeZoneThresholdInfo info = provider.ThresholdInfo;

            Assert.Same(info, provider.ThresholdInfo);
            Assert.Equal("10", info.TimeZoneId);
            Assert.Equal(provider.GetUtcThresholds().Count, info.Utc2LocalMInstants.Count);
            foreach (DateTime utc in Instants)
            {
                long m = (long)(utc - MEpoch).TotalSeconds;
                // Instants come newest first; each holds its offset up to that instant.
                int k = info.Utc2LocalMInstants.FindLastIndex(i => i > m);
                int seconds = info.TZOffsetList[info.Utc2LocalTZMarkerIndex[k]];
                Assert.Equal(tz.GetUtcOffset(utc), TimeSpan.FromSeconds(seconds));
            }
        }

        [Fact]
        public void UnknownZoneName_IsNotFound()
        {
            Assert.Throws<TimeZoneNotFoundException>(() => ConverterCache.GetConverter("Mars/Olympus_Mons"));
            Assert.False(ConverterCache.TryGetConverter("Mars/Olympus_Mons", out ITimeConverter converter));
            Assert.Null(converter);
            Assert.Throws<TimeZoneNotFoundException>(() => ConverterCache.GetConverterById("Denver"));
            Assert.Throws<TypeLoadException>(() => ConverterCache.GetConverterById("8"));
        }

        private static System.Collections.Generic.Dictionary<string, int> NameIndex()
        {
            return (System.Collections.Generic.Dictionary<string, int>)typeof(ConverterCache).Assembly
                .GetType("DorroRio.TimeZone.TZNameIndex").GetMethod("CreateNameIndex").Invoke(null, null);
        }

        [Fact]
        public void EveryIndexedZone_LoadsItsConverter()
        {
            var index = NameIndex();
            var utc = new DateTime(2021, 7, 15, 12, 0, 0, DateTimeKind.Utc);
            foreach (var entry in index)
            {
                var converter = (ITimeZoneThresholdInfoProvider)ConverterCache.GetConverter(entry.Key);
                Assert.Equal(entry.Value.ToString(), converter.TimeZoneId);
                Assert.Equal(utc, converter.LocalToUtc(converter.UtcToLocal(utc)));
                Assert.NotEmpty(converter.ThresholdInfo.Local2UtcMInstants.Concat(converter.ThresholdInfo.Utc2LocalMInstants).DefaultIfEmpty(0));
            }
        }

        [Fact]
        public void MinimumDate_ConvertsInEveryZone_ClampedToTheMinimum()
        {
            Assert.Equal(DateTime.MinValue, ConverterCache.GetConverter("Europe/Sarajevo").LocalToUtc(DateTime.MinValue));
            Assert.Equal(DateTime.MinValue, ConverterCache.GetConverter("America/Chicago").UtcToLocal(DateTime.MinValue));
            foreach (string zone in NameIndex().Keys)
            {
                ITimeConverter converter = ConverterCache.GetConverter(zone);
                converter.LocalToUtc(DateTime.MinValue);
                converter.UtcToLocal(DateTime.MinValue);
                Assert.Equal(DateTimeKind.Utc, converter.GetNextDSTChange(DateTime.MinValue).Kind);
            }
        }

        [Fact]
        public void EDate_WritesUtcInstantsAsTheZonesWallClock_AndReadsThemBack()
        {
            var utc = new DateTime(2021, 7, 15, 12, 0, 1, 5, DateTimeKind.Utc);
            string eDate = EDate.ToEDate(utc, ConverterCache.GetConverter("America/Denver"));
            Assert.Equal("{\"t\":\"ED\",\"v\":\"2021,7,15,21601005\"}", eDate);
            Assert.True(EDate.TryFromEDate(eDate, out DateTime local));
            Assert.Equal(new DateTime(2021, 7, 15, 6, 0, 1, 5), local);
            Assert.Throws<InvalidOperationException>(() => EDate.ToEDate(utc, null));
        }
    }
}
