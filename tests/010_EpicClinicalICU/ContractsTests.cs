using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Epic.Clinical.ICU;
using Xunit;

namespace Proofs.Tests.ClinicalICU
{
    public class ContractsTests
    {
        private static ComponentObject Component(string name, bool append, params (string key, string value, int minute)[] results)
        {
            return new ComponentObject
            {
                BaseName = name,
                ResultAppend = append,
                Result = new ObservableCollection<ResultObject>(results.Select(r => new ResultObject
                {
                    Key = r.key, ResultValue = r.value, PrioritizedInstant = new DateTime(2026, 1, 1, 8, r.minute, 0)
                }))
            };
        }

        [Fact]
        public void IncrementalLabResultsMergeIntoTheHeldComponents()
        {
            var held = new GetLabResultsResponse { Components = new ObservableCollection<ComponentObject> { Component("NA", false, ("ORD1a", "140", 1), ("ORD2a", "139", 2)) } };
            var update = new GetLabResultsResponse
            {
                ComponentsAppend = true,
                ORDsToClear = new List<string> { "ORD1" },
                Components = new ObservableCollection<ComponentObject> { Component("na", true, ("ORD2a", "137", 2), ("ORD3a", "135", 9)), Component("K", true, ("ORD3b", "4.1", 9)) }
            };

            held.Merge(update);

            var sodium = held.Components.Single(c => c.BaseName == "NA");
            Assert.Equal(new[] { "ORD3a:135", "ORD2a:137" }, sodium.Result.Select(r => r.Key + ":" + r.ResultValue));
            Assert.Contains(held.Components, c => c.BaseName == "K");
        }

        [Fact]
        public void LabOrdersSortPastANullEntry()
        {
            Func<string, int, LabOrder> order = (id, minute) => new LabOrder { ID = id, Instant = new DateTime(2026, 1, 1, 8, minute, 0) };
            var response = new GetLabOrdersResponse { LabOrders = new ObservableCollection<LabOrder> { order("B", 2), order("A", 1), null, order("C", 3) } };

            response.Sort();

            Assert.Equal(new[] { "A", "B", "C" }, response.LabOrders.Select(o => o.ID));
        }

        [Fact]
        public void MedicationsMergeWhenNeitherResponseHasAList()
        {
            var held = new GetActiveMedicationsResponse();

            held.Merge(new GetActiveMedicationsResponse { MedicationLoadInstant = new DateTime(2026, 1, 1, 8, 0, 0) });

            Assert.Null(held.Medications);
            Assert.Equal(new DateTime(2026, 1, 1, 8, 0, 0), held.MedicationLoadInstant);
        }

        [Fact]
        public void SettingAQuestionCurrentClearsTheCurrentOneAfterAnotherIsSetNotCurrent()
        {
            var first = new TimeoutQuestion { IsCurrent = true };
            var second = new TimeoutQuestion { IsCurrent = false };
            var third = new TimeoutQuestion { IsCurrent = true };

            Assert.False(first.IsCurrent);
            Assert.False(second.IsCurrent);
            Assert.True(third.IsCurrent);
        }
    }
}
