/*
 * Collects a service's alert figures at one timestamp, as a service-level AlertCounts plus
 * per-resource and per-attribute lists, and turns them into log Entry objects for
 * ServiceHealthFiler.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    public class ServiceHealthResult : IServiceHealthResult
    {
        public String ServiceName { get; set; }
        public DateTime TimeStamp { get; set; }
        public IAlertCounts ServiceAlertCounts { get; set; }
        public IList<IAlertCounts> ResourceAlertCounts { get; set; }
        public IList<IAlertCounts> AttributeAlertCounts { get; set; }

        public ServiceHealthResult(String serviceName, DateTime timeStamp)
        {
            ServiceName = serviceName;
            TimeStamp = timeStamp;
            // The parameterless AlertCounts has no RecordID, so the summary context is service
            // level and its score starts at 100.
            ServiceAlertCounts = new AlertCounts();
            ResourceAlertCounts = new List<IAlertCounts>();
            AttributeAlertCounts = new List<IAlertCounts>();
        }

        public Entry GetSummaryEntry(String message)
        {
            // One entry holding a single service-level context, logged as ServiceHealthMetrics.
            Entry entry = new Entry { ApplicationID = 76, EntryType = "ServiceHealthMetrics", TimeStamp = TimeStamp.ToStringEx() };
            Context context = ServiceAlertCounts.GetContext(ServiceName, message);
            entry.Contexts.Add(context);

            return entry;
        }

        public Entry GetDetailsEntry(String logTypeName)
        {
            Entry entry = new Entry();
            entry.ApplicationID = 76;
            entry.EntryType = logTypeName;
            entry.TimeStamp = TimeStamp.ToStringEx();

            IList<IAlertCounts> counts = ResourceAlertCounts;
            // Only this exact name selects the attribute list; any other log type name, including
            // a misspelling, files the resource list.
            if (logTypeName == "ServiceHealthByAttribute")
                counts = AttributeAlertCounts;

            foreach (AlertCounts alertCounts in counts)
            {
                // Passes a null message, so record-level contexts never carry one.
                Context context = alertCounts.GetContext(ServiceName, null);
                entry.Contexts.Add(context);
            }

            return entry;
        }

        public override bool Equals(object obj)
        {
            ServiceHealthResult other = obj as ServiceHealthResult;
            // The lists are compared in order, so the same counts in a different order make two
            // results unequal.
            return other != null && 
                ServiceName == other.ServiceName && 
                TimeStamp == other.TimeStamp && 
                ServiceAlertCounts.Equals(other.ServiceAlertCounts) && 
                ResourceAlertCounts.SequenceEqual(other.ResourceAlertCounts) && 
                AttributeAlertCounts.SequenceEqual(other.AttributeAlertCounts);
        }

        public override int GetHashCode()
        {
            return HashCode.Create(ServiceName, TimeStamp, ServiceAlertCounts, ResourceAlertCounts, AttributeAlertCounts);
        }
    }
}
