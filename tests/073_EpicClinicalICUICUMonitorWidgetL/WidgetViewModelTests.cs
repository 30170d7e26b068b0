using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Epic.Clinical.ICU;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using Xunit;

namespace Proofs.Tests.ICUMonitorWidgetViewModels
{
    public class WidgetViewModelTests
    {
        [Fact]
        public void AMedicationAdministrationShowsItsRangesWithTheLocalDelimiterAndItsUnitsDecoded()
        {
            // As the server sends an administration: ranges with "-", units as "code\ntext".
            var admin = new MedicationAdministrationViewModel(new AdminObject { Dose = "1-2", DoseUnit = "3\nmg", Rate = "-5", RateUnit = "mL/hr" });

            Assert.Equal("1 - 2", admin.Dose);
            Assert.Equal("mg", admin.DoseUnit);
            Assert.Equal("5", admin.Rate);
            Assert.Equal("--", new MedicationAdministrationViewModel(new AdminObject()).Dose);
        }

        [Fact]
        public void TheLinesWidgetBuiltFromAnAnswerBeforeItsTypesAreSetShowsAllLines()
        {
            var ldas = new LDAsViewModel(new GetLDAsResponse { LDAs = new ObservableCollection<LDAObject> { new LDAObject { LDATypes = "5" } } });

            Assert.Single(ldas.LDAs);
            Assert.True(ldas.HasData);
        }

        [Fact]
        public void ALabOrderEventWithoutCodeTimesIsReadWhole()
        {
            // Extra info: abnormal flag, no code start/end text, not from cache; one result flagged critical ("3").
            var ev = new EventLogViewModel("LabOrder", "86400", "7", "Potassium",
                string.Join("\u0010", "11\u000512", "K", "6.1", "", "3", "", "", "", ""), "", "1^^False");

            Assert.NotEqual(-1, ev.EventIndex);
            Assert.Equal("", ev.LabOrderEventType);
            Assert.True(ev.IsCritical);
        }

        [Fact]
        public void AFlowsheetRowReplacedWithUnvalidatedDataShowsTheNewRowsColumns()
        {
            var old = new FlowsheetRow { RowID = "5", FlowsheetCols = new ObservableCollection<FlowsheetCol> { new FlowsheetCol { Value = "80" }, new FlowsheetCol { Value = "81", isUnvalidated = true } } };
            var next = new FlowsheetRow { RowID = "5", FlowsheetCols = new ObservableCollection<FlowsheetCol> { new FlowsheetCol { Value = "90" }, new FlowsheetCol { Value = "91", isUnvalidated = true } } };
            var row = new FlowsheetRowViewModel(old, false, DateTime.Now);

            Assert.True(row.UpdateRow(next, true, DateTime.Now));
            Assert.Same(next.FlowsheetCols, row.FlowsheetCols);
        }

        [Fact]
        public void ScheduleEventsHeldBackStayWhenMoreEventsAreAdded()
        {
            var schedule = new PatientScheduleObjectViewModel { PastEventsToShow = 1, FutureEventsToShow = 1 };
            Func<int, string, PatientScheduleEventViewModel> at = (h, name) => new PatientScheduleEventViewModel { StartTime = DateTime.Now.AddHours(h), EventName = name };
            schedule.AddEvents(new List<PatientScheduleEventViewModel> { at(1, "CT"), at(2, "Dialysis") });
            schedule.AddEvents(new List<PatientScheduleEventViewModel> { at(3, "Surgery") });

            schedule.FutureEventsToShow = 3;
            schedule.AddEvents(new List<PatientScheduleEventViewModel>());
            Assert.Equal(new[] { "CT", "Dialysis", "Surgery" }, schedule.Events.Select(e => e.EventName));
            schedule.CleanUp();
        }
    }
}
