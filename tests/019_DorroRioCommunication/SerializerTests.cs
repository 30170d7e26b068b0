using System;
using System.Globalization;
using System.Threading;
using DorroRio.Communication.Serialization;
using Xunit;

namespace Proofs.Tests.DorroRioCommunication
{
    /// <summary>The value serializers of 019, as the serializer registry creates them.</summary>
    public class SerializerTests
    {
        public sealed class Day : ILocalDateEcfValue
        {
            public int MDate;
            public static ILocalDateEcfValue CreateFromMDate(int mDate) { return new Day { MDate = mDate }; }
            public int ToMDate() { return MDate; }
        }

        public sealed class Birthday : ILocalDateEcfValue
        {
            public int MDate;
            public static ILocalDateEcfValue CreateFromMDate(int mDate) { return new Birthday { MDate = mDate }; }
            public int ToMDate() { return MDate; }
        }

        private static IValueSerializer Create(string name)
        {
            Type type = typeof(IValueSerializer).Assembly.GetType("DorroRio.Communication.Serialization." + name, true);
            return (IValueSerializer)Activator.CreateInstance(type, true);
        }

        [Fact]
        public void Decimal_ReadsThePointItWrites_UnderACommaCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                object value = null;
                Create("DecimalSerializer").DeserializeValue("1.5", typeof(decimal), null, ref value);
                Assert.Equal(1.5m, value);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LocalDate_BuildsEachDateTypeThroughItsOwnFactory()
        {
            IValueSerializer serializer = Create("LocalDateSerializer");
            object value = null;
            serializer.DeserializeValue("D100", typeof(Day), null, ref value);
            serializer.DeserializeValue("D200", typeof(Birthday), null, ref value);
            Assert.Equal(200, Assert.IsType<Birthday>(value).MDate);
        }
    }
}
