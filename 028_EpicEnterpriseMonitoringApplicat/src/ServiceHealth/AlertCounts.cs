/*
 * Holds one set of yellow, orange and red alert figures and turns it into a logging Context of
 * named string attributes. A single class serves two levels: an instance with a null RecordID is a
 * whole-service summary, while an instance with a RecordID describes one resource or attribute
 * within the service. Callers fill the figures per severity with SetCountForSeverity or copy them
 * from another IAlertCounts with CopyFrom, then call GetContext to build the attribute list.
 * Equality and hashing cover every property, so two instances match only when all figures and the
 * record identity agree.
 */
using System;

using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    public class AlertCounts : IAlertCounts
    {
        /// <summary>
        /// Null marks the service-level summary; GetContext uses it to choose the context name and
        /// which attributes to emit.
        /// </summary>
        public Int32? RecordID { get; set; }
        public String RecordName { get; set; }
        public Int32 YellowAlertCount { get; set; }
        public Int32 NewYellowAlertCount { get; set; }
        public Int32 YellowResourceCount { get; set; }
        /// <summary>
        /// Emitted only for service-level instances, where GetContext passes it the "F1" format.
        /// </summary>
        public Double PercentYellowAlerts { get; set; }
        public Int32 OrangeAlertCount { get; set; }
        public Int32 NewOrangeAlertCount { get; set; }
        public Int32 OrangeResourceCount { get; set; }
        public Double PercentOrangeAlerts { get; set; }
        public Int32 RedAlertCount { get; set; }
        public Int32 NewRedAlertCount { get; set; }
        public Int32 RedResourceCount { get; set; }
        public Double PercentRedAlerts { get; set; }
        /// <summary>
        /// Starts at 100 from the parameterless constructor and at 0 from the record constructor;
        /// GetContext emits it as AlertScore only at service level.
        /// </summary>
        public Double ServiceScore { get; set; }

        /// <summary>
        /// Service-level summary: score 100 and no record id or name, so GetContext emits the full
        /// service attribute set.
        /// </summary>
        public AlertCounts() : this(100, null, null)
        {
        }

        /// <summary>
        /// Resource or attribute level: the score starts at 0, and the id makes GetContext name the
        /// context "service^id" and skip the service-only attributes.
        /// </summary>
        public AlertCounts(Int32 recordId, String recordName) : this(0, recordId, recordName)
        {
        }

        /// <summary>
        /// Shared by both public constructors; all counts and percentages keep their default of
        /// zero until set.
        /// </summary>
        private AlertCounts(Int32 score, Int32? recordId, String recordName)
        {
            ServiceScore = score;
            RecordID = recordId;
            RecordName = recordName;
        }

        /// <summary>
        /// Writes all four figures for one severity at once and leaves the other two severities
        /// untouched; e.g. Orange with (5, 2, 3, 12.5) sets OrangeAlertCount 5, NewOrangeAlertCount
        /// 2, OrangeResourceCount 3 and PercentOrangeAlerts 12.5.
        /// </summary>
        public void SetCountForSeverity(SeverityLevel severity, Int32 count, Int32 newCount, Int32 resCount, Double pct)
        {
            switch (severity)
            {
                case SeverityLevel.Yellow:
                    YellowAlertCount = count;
                    NewYellowAlertCount = newCount;
                    YellowResourceCount = resCount;
                    PercentYellowAlerts = pct; break;
                case SeverityLevel.Orange:
                    OrangeAlertCount = count;
                    NewOrangeAlertCount = newCount;
                    OrangeResourceCount = resCount;
                    PercentOrangeAlerts = pct; break;
                case SeverityLevel.Red:
                    RedAlertCount = count;
                    NewRedAlertCount = newCount;
                    RedResourceCount = resCount;
                    PercentRedAlerts = pct; break;
                // Any SeverityLevel value other than the three colors, including an undefined cast
                // value, ends in this exception instead of being silently ignored.
                default:
                    throw new ServiceHealthException("Invalid severity level");
            }
        }

        /// <summary>
        /// Builds attributes in a fixed order: the optional RecordName, three alert counts, three
        /// new-alert counts and two totals, then, at service level only, the resource counts,
        /// percentages, AlertScore and optional message. Record-level contexts carry only counts,
        /// so their percentages, score and message are never emitted even if set.
        /// </summary>
        public Context GetContext(String serviceName, String message)
        {
            Context context = new Context();

            // service name is either the name or "name^id"
            context.Name = serviceName;

            // only set the service Name for resource or attribute health entries
            // These have their own logtype for details
            AttributeValue attrValue;
            if (RecordID != null)
            {
                // For service "Billing" and RecordID 42 this gives "Billing^42", which keeps the
                // contexts of different records of the same service apart.
                context.Name = String.Format("{0}^{1}", serviceName, RecordID);

                attrValue = new AttributeValue();
                attrValue.Name = "RecordName";
                attrValue.Value = RecordName;
                context.Attributes.Add(attrValue);
            }

            // yellow, orange, and red alerts for resource
            attrValue = new AttributeValue();
            // nameof yields the member name "Yellow", so the attribute is named
            // "YellowAlertCount"; renaming the enum member changes the emitted attribute name.
            attrValue.Name = String.Format("{0}AlertCount", nameof(SeverityLevel.Yellow));
            attrValue.Value = YellowAlertCount.ToStringEx();
            context.Attributes.Add(attrValue);

            attrValue = new AttributeValue();
            attrValue.Name = String.Format("{0}AlertCount", nameof(SeverityLevel.Orange));
            attrValue.Value = OrangeAlertCount.ToStringEx();
            context.Attributes.Add(attrValue);

            attrValue = new AttributeValue();
            attrValue.Name = String.Format("{0}AlertCount", nameof(SeverityLevel.Red));
            attrValue.Value = RedAlertCount.ToStringEx();
            context.Attributes.Add(attrValue);

            // yellow, orange, and red alerts for resources that also have a new alert
            attrValue = new AttributeValue();
            attrValue.Name = String.Format("New{0}AlertCount", nameof(SeverityLevel.Yellow));
            attrValue.Value = NewYellowAlertCount.ToStringEx();
            context.Attributes.Add(attrValue);

            attrValue = new AttributeValue();
            attrValue.Name = String.Format("New{0}AlertCount", nameof(SeverityLevel.Orange));
            attrValue.Value = NewOrangeAlertCount.ToStringEx();
            context.Attributes.Add(attrValue);

            attrValue = new AttributeValue();
            attrValue.Name = String.Format("New{0}AlertCount", nameof(SeverityLevel.Red));
            attrValue.Value = NewRedAlertCount.ToStringEx();
            context.Attributes.Add(attrValue);

            // total yellow, orange, and red alerts
            attrValue = new AttributeValue();
            attrValue.Name = "TotalAlertCount";
            // Sum of the three severity counts; with yellow 2, orange 1 and red 3 the value is
            // built from 6.
            attrValue.Value = (YellowAlertCount + OrangeAlertCount + RedAlertCount).ToStringEx();
            context.Attributes.Add(attrValue);

            attrValue = new AttributeValue();
            attrValue.Name = "NewAlertCount";
            attrValue.Value = (NewYellowAlertCount + NewOrangeAlertCount + NewRedAlertCount).ToStringEx();
            context.Attributes.Add(attrValue);

            // the rest of the properties are specific to service health not resource
            // or attribute health.
            if (RecordID == null)
            {
                // yellow, orange, and red resource counts
                attrValue = new AttributeValue();
                // Reached only when RecordID is null, that is, for the service-level summary.
                attrValue.Name = String.Format("{0}ResourceCount", nameof(SeverityLevel.Yellow));
                attrValue.Value = YellowResourceCount.ToStringEx();
                context.Attributes.Add(attrValue);

                attrValue = new AttributeValue();
                attrValue.Name = String.Format("{0}ResourceCount", nameof(SeverityLevel.Orange));
                attrValue.Value = OrangeResourceCount.ToStringEx();
                context.Attributes.Add(attrValue);

                attrValue = new AttributeValue();
                attrValue.Name = String.Format("{0}ResourceCount", nameof(SeverityLevel.Red));
                attrValue.Value = RedResourceCount.ToStringEx();
                context.Attributes.Add(attrValue);

                // Percent of resources with a yellow, orange, or red alert
                attrValue = new AttributeValue();
                attrValue.Name = String.Format("Percent{0}Alert", nameof(SeverityLevel.Yellow));
                // Percent values are passed the "F1" format together with ValueLocation.Database.
                attrValue.Value = PercentYellowAlerts.ToStringEx(ValueLocation.Database, "F1");
                context.Attributes.Add(attrValue);

                attrValue = new AttributeValue();
                attrValue.Name = String.Format("Percent{0}Alert", nameof(SeverityLevel.Orange));
                attrValue.Value = PercentOrangeAlerts.ToStringEx(ValueLocation.Database, "F1");
                context.Attributes.Add(attrValue);

                attrValue = new AttributeValue();
                attrValue.Name = String.Format("Percent{0}Alert", nameof(SeverityLevel.Red));
                attrValue.Value = PercentRedAlerts.ToStringEx(ValueLocation.Database, "F1");
                context.Attributes.Add(attrValue);

                // overall score for the service
                attrValue = new AttributeValue();
                attrValue.Name = "AlertScore";
                attrValue.Value = ServiceScore.ToStringEx(ValueLocation.Database, "F1");
                context.Attributes.Add(attrValue);

                // The message is added only when it is non-empty and only at service level;
                // record-level callers pass null.
                if (!String.IsNullOrEmpty(message))
                {
                    attrValue = new AttributeValue();
                    attrValue.Name = "Message";
                    attrValue.Value = message;
                    context.Attributes.Add(attrValue);
                }
            }

            return context;
        }

        /// <summary>
        /// Overwrites every property, including RecordID, RecordName and ServiceScore, so the
        /// target also takes on the source's level; source must not be null.
        /// </summary>
        public void CopyFrom(IAlertCounts source)
        {
            RecordID = source.RecordID;
            RecordName = source.RecordName;
            YellowAlertCount = source.YellowAlertCount;
            NewYellowAlertCount = source.NewYellowAlertCount;
            YellowResourceCount = source.YellowResourceCount;
            PercentYellowAlerts = source.PercentYellowAlerts;
            OrangeAlertCount = source.OrangeAlertCount;
            NewOrangeAlertCount = source.NewOrangeAlertCount;
            OrangeResourceCount = source.OrangeResourceCount;
            PercentOrangeAlerts = source.PercentOrangeAlerts;
            RedAlertCount = source.RedAlertCount;
            NewRedAlertCount = source.NewRedAlertCount;
            RedResourceCount = source.RedResourceCount;
            PercentRedAlerts = source.PercentRedAlerts;
            ServiceScore = source.ServiceScore;
        }

        /// <summary>
        /// Only another AlertCounts can be equal, so any other IAlertCounts implementation compares
        /// false; the double values must match exactly.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            AlertCounts other = obj as AlertCounts;
            return other != null &&
                RecordID == other.RecordID &&
                RecordName == other.RecordName &&
                YellowAlertCount == other.YellowAlertCount &&
                NewYellowAlertCount == other.NewYellowAlertCount &&
                YellowResourceCount == other.YellowResourceCount &&
                PercentYellowAlerts == other.PercentYellowAlerts &&
                OrangeAlertCount == other.OrangeAlertCount &&
                NewOrangeAlertCount == other.NewOrangeAlertCount &&
                OrangeResourceCount == other.OrangeResourceCount &&
                PercentOrangeAlerts == other.PercentOrangeAlerts &&
                RedAlertCount == other.RedAlertCount &&
                NewRedAlertCount == other.NewRedAlertCount &&
                RedResourceCount == other.RedResourceCount &&
                PercentRedAlerts == other.PercentRedAlerts &&
                ServiceScore == other.ServiceScore;
        }

        /// <summary>
        /// Uses the same fifteen properties that Equals compares.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return HashCode.Create(RecordID,
                RecordName,
                YellowAlertCount,
                NewYellowAlertCount,
                YellowResourceCount,
                PercentYellowAlerts,
                OrangeAlertCount,
                NewOrangeAlertCount,
                OrangeResourceCount,
                PercentOrangeAlerts,
                RedAlertCount,
                NewRedAlertCount,
                RedResourceCount,
                PercentRedAlerts,
                ServiceScore);
        }
    }
}
