namespace Epic.EnterpriseMonitoring.ApplicationData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class AlertDS
    {
        public partial class CurrentAlertRow
        {
            /// <summary>What alerts of one resource, attribute, context and time slot share (severities aside).</summary>
            public string PartialKey => string.Join("|", this.ResID, this.AttrID, this.IsContextNull() ? string.Empty : this.Context, this.IsTimeSlotIDNull() ? string.Empty : this.TimeSlotID.ToString());

            public bool SnoozeExpired => this.IsSnoozedTillNull() || this.SnoozedTill <= DateTime.UtcNow;

            /// <summary>True where the record satisfies this alert's severity: the evaluation of its attribute lists it.</summary>
            public bool InSatisfiedAlerts(InternalLogDS.LogRow logRecord, Dictionary<int, List<AlertDefinitionDS.AlertSeverityRow>> attributeAlerts)
            {
                List<AlertDefinitionDS.AlertSeverityRow> severities;
                return attributeAlerts != null && logRecord.ResID == this.ResID &&
                       (logRecord.IsContextNull() ? string.Empty : logRecord.Context) == (this.IsContextNull() ? string.Empty : this.Context) &&
                       attributeAlerts.TryGetValue(this.AttrID, out severities) && severities.Any(s => s.AlertSvrID == this.AlertSvrID);
            }
        }
    }
}
