using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DorroRio.Data;
using DorroRio.Diagnostics;
using DorroRio.Diagnostics.Internal;
using DorroRio.Extensions;
using DorroRio.FeatureTracking;
using DorroRio.M;
using DorroRio.Serialization.DataTank;
using Xunit;

namespace Proofs.Tests.DorroRioCore
{
    public class TracingTests
    {
        private sealed class Capture : TraceListener
        {
            public readonly List<(int Id, object Data)> Events = new List<(int, object)>();
            public override void Write(string message) { }
            public override void WriteLine(string message) { }
            public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
            {
                lock (Events) Events.Add((id, data));
            }
            public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, params object[] data)
            {
                lock (Events) Events.Add((id, data));
            }
        }

        [Fact]
        public void Blocks_Errors_And_SilentTraceX_ReachTheEpicTraceSource()
        {
            var capture = new Capture();
            TraceWriter.TraceSource.Listeners.Add(capture);
            try
            {
                using (TraceWriter.StartBlock(typeof(TracingTests), "Work"))
                    TraceWriter.Write("inside the block");
                TraceWriter.WriteError(new InvalidOperationException("boom"));
                TraceWriter.LogSilentTraceX("odd state", false, NotificationLevel.SilentInternalSilentExternal, "4711");
            }
            finally
            {
                TraceWriter.TraceSource.Listeners.Remove(capture);
            }

            List<(int Id, object Data)> mine;
            lock (capture.Events) mine = capture.Events.ToList();
            int start = mine.FindIndex(e => e.Id == 5 && e.Data is object[] d && (Type)d[0] == typeof(TracingTests) && (string)d[1] == "Work");
            Assert.True(start >= 0);
            Assert.Contains(mine.Skip(start), e => e.Id == 7 && (string)e.Data == "inside the block");
            Assert.Contains(mine.Skip(start), e => e.Id == 6);
            var error = (TraceErrorDetail)mine.Single(e => e.Data is TraceErrorDetail t && t.Message.Contains("boom")).Data;
            Assert.Contains("InvalidOperationException", error.Message);
            var warning = (TraceWarningDetail)mine.Single(e => e.Id == 8 && e.Data is TraceWarningDetail w && w.Message.Contains("odd state")).Data;
            Assert.Equal("From DLG 4711: odd state", warning.Message.Split('\n')[0]);
            Assert.Equal(TraceXType.Proactive, warning.TraceXType);
            Assert.Contains(mine, e => e.Id == 10 && Equals(e.Data, (int)AlertType.Warning));
        }

        [Fact]
        public void InternalOnlyAlert_NeedsTheTracingAdapter_AndErrorCodesNameTheirType()
        {
            Assert.False(InternalTraceWriter.IsHyperspaceWebTracingAdapterInitialized);
            Assert.Throws<InvalidOperationException>(() => TraceWriter.TriggerAlert(AlertType.Warning, true));
            Assert.Equal(TraceXType.Proactive, TraceWriter.ParseTraceXTypeFromErrorCode("ABC12P"));
            Assert.Equal(TraceXType.Experimental, TraceWriter.ParseTraceXTypeFromErrorCode("12x"));
            Assert.Equal(TraceXType.Default, TraceWriter.ParseTraceXTypeFromErrorCode(""));
        }
    }

    public class FeatureTrackingTests
    {
        private sealed class Handler : ITrackerHandler
        {
            public int Initialized;
            public readonly List<string> Uses = new List<string>();
            public void Initialize() => Initialized++;
            public void LogUse(string featureId, string userId, Dictionary<string, List<string>> summaryLevelInfo, int usageCount) =>
                Uses.Add($"{featureId}|{userId}|{string.Join(";", summaryLevelInfo.Select(p => p.Key + "=" + string.Join(",", p.Value)))}|{usageCount}");
        }

        [Fact]
        public void LogUse_ReachesTheRegisteredHandler_AndBadInputIsDropped()
        {
            var handler = new Handler();
            Tracker.RegisterHandler(handler);
            Tracker.RegisterHandler(new Handler()); // a second handler is ignored

            Tracker.LogUse("F1", "U1", "DEP", "7", 2);
            Tracker.LogUse("", "U1");
            Tracker.LogUse("F1", "U1", 0);

            Assert.Equal(1, handler.Initialized);
            Assert.Equal(new[] { "F1|U1|DEP=7|2" }, handler.Uses);
        }
    }

    public class ExtensionTests
    {
        [Fact]
        public void NumbersToMStrings_AndMValues()
        {
            Assert.Equal(".5", 0.5.ToMString());
            Assert.Equal("-.25", (-0.25).ToMString());
            Assert.Equal("1000000000000000000000", 1e21.ToMString());
            Assert.Equal("12", 12.0.ToMString());

            Assert.Equal("15", (new MVal("10") + 5).ToString());
            Assert.True(new MVal("abc").SortsAfter(new MVal(10)));
            Assert.False(new MVal(2).SortsAfter(new MVal(10)));
            Assert.True("b".Follows("a"));
            Assert.Equal("9999999999", "(999) 999-9999".RemovePunctuation());
            Assert.Equal("b", "a^b^c".Piece("^", 2));
            Assert.Equal("", "a^b".Piece('^', 3));
        }

        [Fact]
        public void MVal_SortsAfterAStringAsAfterTheSameMVal()
        {
            Assert.True(new MVal(10).SortsAfter("5"));
            Assert.False(new MVal(5).SortsAfter("10"));
        }

        [Fact]
        public void HardCodedBijections_MapWordsToIndexesAndBack()
        {
            Assert.True(HardCodedBijections.TryGet(HardCodedBijection.PathSegments, "scripts", out int index));
            Assert.Equal("scripts", HardCodedBijections.GetValue<string>(HardCodedBijection.PathSegments, index));
            Assert.False(HardCodedBijections.TryGet(HardCodedBijection.DescriptorSegments, "scripts", out _));
            Assert.True(HardCodedBijections.Count(HardCodedBijection.DescriptorSegments) > 90);
        }
    }

    public class CommentRemoverTests
    {
        [Fact]
        public void ProcessJavascript_FindsABlockCommentOpenedAfterOneClosesOnTheSameLine()
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllLines(file, new[] { "a(); /* one */ b(); /* two", "still comment", "*/ c();" });
            var code = new List<string>();
            Assert.True(DorroRio.Parsers.CommentRemover.ProcessJavascript(code.Add, file));
            System.IO.File.Delete(file);
            Assert.Equal(new[] { "a();", " b();", " c();" }, code);
        }
    }

    [ChangeTracking.ConfirmTrackingAllChanges]
    public class Tank : ChangeTracking.BaseImplementation
    {
        private string _name;
        private List<int> _loose;

        public string Name
        {
            get => _name;
            set { TankTracking.SetHasChanges(value); _name = value; }
        }

        public List<int> Loose
        {
            get => _loose;
            set { TankTracking.SetHasChanges(value); _loose = value; }
        }
    }

    public class ChangeTrackingTests
    {
        [Fact]
        public void TrustedSets_AreTracked_UntrackableValuesDisableTracking()
        {
            var tank = new Tank();
            Assert.False(tank.TankTracking.HasChanges);
            tank.Name = "x";
            Assert.True(tank.TankTracking.HasChanges);
            tank.TankTracking.TryToClearHasChanges();
            Assert.False(tank.TankTracking.HasChanges);
            Assert.False(tank.TankTracking.IsTrackingDisabled);

            tank.Loose = new List<int> { 1 }; // a mutable list nobody tracks
            Assert.True(tank.TankTracking.IsTrackingDisabled);
            tank.TankTracking.TryToClearHasChanges();
            Assert.True(tank.TankTracking.HasChanges);
        }
    }
}
