using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.Serialization;
using DorroRio.Attributes;
using DorroRio.Serialization;
using Xunit;

namespace Proofs.Tests.DorroRioCore
{
    [Serializable]
    public class Node
    {
        public string Name;
        public int Count;
        public decimal Amount;
        public DateTime When;
        public Node Next;
        public List<string> Tags;
        public Dictionary<string, int> Scores;
        public int[] Numbers;
        [NonSerialized] public int Skipped;
    }

    [DataContract]
    [ClientObject("Epic.Node")]
    public class JsonItem
    {
        [DataMember(Name = "n")] public string Name { get; set; }
        [DataMember] public int Count { get; set; }
        [DataMember] public List<int> Values { get; set; }
        public string NotAMember { get; set; }
    }

    [Serializable]
    public class Linked : ISerializable
    {
        public string Name;
        public Linked Other;

        public Linked() { }

        protected Linked(SerializationInfo info, StreamingContext context)
        {
            Name = info.GetString("n");
            Other = (Linked)info.GetValue("o", typeof(Linked));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("n", Name);
            info.AddValue("o", Other);
        }
    }

    public class SerializationTests
    {
        [Fact]
        public void BinaryFormatter_RoundTripsISerializableValues()
        {
            var names = new NameValueCollection { { "a", "1" }, { "A", "2" } };
            var scores = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase) { { "x", 1 } };
            var first = new Linked { Name = "first", Other = new Linked { Name = "second" } };
            first.Other.Other = first;

            var copy = (object[])EpicBinaryFormatter.BytesToObject(EpicBinaryFormatter.ObjectToBytes(new object[] { names, scores, first }));

            Assert.Equal("1,2", ((NameValueCollection)copy[0])["a"]);
            Assert.Equal(1, ((Dictionary<string, int>)copy[1])["X"]);
            var linked = (Linked)copy[2];
            Assert.Equal("second", linked.Other.Name);
            Assert.Same(linked, linked.Other.Other);
        }

        [Fact]
        public void BinaryFormatter_RoundTripsAGraphWithSharedReferences()
        {
            var shared = new Node { Name = "shared", Count = -7 };
            var root = new Node
            {
                Name = "root", Count = 42, Amount = 12.345m, When = new DateTime(2021, 7, 15, 12, 0, 0, DateTimeKind.Utc),
                Next = shared, Tags = new List<string> { "a", null, "ü" }, Scores = new Dictionary<string, int> { { "x", 1 }, { "y", 2 } },
                Numbers = new[] { 1, int.MaxValue, int.MinValue }, Skipped = 5,
            };
            shared.Next = root; // a cycle
            var pair = new object[] { root, shared };

            byte[] bytes = EpicBinaryFormatter.ObjectToBytes(pair);
            var copy = (object[])EpicBinaryFormatter.BytesToObject(bytes);

            var r = (Node)copy[0];
            var s = (Node)copy[1];
            Assert.Equal("root", r.Name);
            Assert.Equal(42, r.Count);
            Assert.Equal(12.345m, r.Amount);
            Assert.Equal(root.When, r.When);
            Assert.Same(s, r.Next);
            Assert.Same(r, s.Next);
            Assert.Equal(new List<string> { "a", null, "ü" }, r.Tags);
            Assert.Equal(2, r.Scores["y"]);
            Assert.Equal(root.Numbers, r.Numbers);
            Assert.Equal(0, r.Skipped);
        }

        [Fact]
        public void DeepCopy_GivesAnEqualButSeparateGraph()
        {
            var root = new Node { Name = "a", Next = new Node { Name = "b" } };
            var copy = (Node)EpicBinaryFormatter.DeepCopy(root);
            Assert.NotSame(root.Next, copy.Next);
            Assert.Equal("b", copy.Next.Name);
        }

        [Fact]
        public void DeepCopy_KeepsAReferenceBackToTheRoot()
        {
            var rooms = new Dictionary<string, object> { { "beds", 3 } };
            rooms["self"] = rooms;
            var copy = (Dictionary<string, object>)EpicBinaryFormatter.DeepCopy(rooms);
            Assert.Same(copy, copy["self"]);
            Assert.Equal(3, copy["beds"]);
        }

        [Fact]
        public void GenericXmlSerializer_WritesToATextWriter_EqualObjectsInFull()
        {
            var text = new StringWriter();
            GenericXmlSerializer.Serialize(text, new List<object> { Tuple.Create(1), Tuple.Create(1) });
            Assert.Contains("<Item", text.ToString());
            Assert.DoesNotContain("RefPath", text.ToString());
        }

        public class LabelledList : List<int>
        {
            public string Label { get; set; }
        }

        [Fact]
        public void GenericXmlSerializer_WritesTheOwnPropertiesOfACollection()
        {
            var text = new StringWriter();
            GenericXmlSerializer.Serialize(text, new LabelledList { 1 });
            Assert.Contains("Name=\"Label\"", text.ToString());
        }

        [Fact]
        public void EDate_OutOfRangeDateParts_AreNotParsed()
        {
            Assert.False(EDate.TryFromEDateCSV("2021,2,30,0", out _));
        }

        [Fact]
        public void JsonSerializer_WritesDataMembersWithTypeHint()
        {
            var json = new EpicDataContractJsonSerializer().Serialize(new JsonItem { Name = "q\"", Count = 3, Values = new List<int> { 1, 2 }, NotAMember = "no" });
            Assert.Contains("\"__type\":\"Epic.Node\"", json);
            Assert.Contains("\"n\":\"q\\\"\"", json);
            Assert.Contains("\"Count\":3", json);
            Assert.Contains("[1,2]", json);
            Assert.DoesNotContain("NotAMember", json);
            Assert.DoesNotContain("__type", new EpicDataContractJsonSerializer(true).Serialize(new JsonItem()));
        }
    }
}
