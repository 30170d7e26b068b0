/*
 * Picks the first enabled time slot of an alert context that either has no TimeSlotID or whose
 * time window contains the log timestamp in local time. It then gathers severities from that slot
 * and from later enabled slots equivalent to it. Returns null when no slot matches, otherwise a
 * list that may be empty.
 */
using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    class AlertContext
    {
        private AlertDefinitionDS.AlertContextRow _alertCtx = null;
        public AlertContext(AlertDefinitionDS.AlertContextRow alertContext)
        {
            _alertCtx = alertContext;
        }

        public List<AlertDefinitionDS.AlertSeverityRow> Evaluate(InternalLogDS.AttributeValueRow attributeValue)
        {
            AlertDefinitionDS.AlertTimeSlotRow matchingTimeSlot = null;
            List<AlertDefinitionDS.AlertSeverityRow> returnAlertSeverity = new List<AlertDefinitionDS.AlertSeverityRow>();
            if (_alertCtx.GetAlertTimeSlotRows().Length > 0)
            {
                var alertTimeSlotTab = (AlertDefinitionDS.AlertTimeSlotDataTable)_alertCtx.GetAlertTimeSlotRows()[0].Table;
                // Same pattern as the context lookup: filter on AlertCtxID and sort by LineNumber,
                // so earlier lines take priority.
                var alertTimeSlotRows = (AlertDefinitionDS.AlertTimeSlotRow[])alertTimeSlotTab.Select(alertTimeSlotTab.AlertCtxIDColumn.ColumnName +
                                                   "=" + _alertCtx.AlertCtxID, alertTimeSlotTab.LineNumberColumn.ColumnName + " ASC");

                foreach (var alertTimeSlot in alertTimeSlotRows)
                {
                    if (alertTimeSlot.Disabled) continue;
                    // If no match was previously found 
                    if (matchingTimeSlot == null)
                    {
                        // If there are not time slots specified or if the time stamp fits within the matching time slot window, then 
                        // this is our match
                        if (alertTimeSlot.IsTimeSlotIDNull() || 
                            DataAccessLayer.TimeSlotDAC.GetInstance().GetTimeSlots().FindByTimeSlotID
                               (alertTimeSlot.TimeSlotID).IsWithin(attributeValue.LogRow.TimeStamp.ToLocalTime()))
                        {
                            // Once set, the match never changes. Slots before it are not
                            // revisited, and later slots only contribute if they are equivalent.
                            matchingTimeSlot = alertTimeSlot;
                        }
                    }

                    // If there is a match and this is of the time slots which matches, then get the alert severity indicators
                    if (matchingTimeSlot != null && (alertTimeSlot.AlertTmStID == matchingTimeSlot.AlertTmStID ||
                                                    (alertTimeSlot.IsTimeSlotIDNull() && matchingTimeSlot.IsTimeSlotIDNull()) || 
                                                    (!alertTimeSlot.IsTimeSlotIDNull() && !matchingTimeSlot.IsTimeSlotIDNull() &&
                                                     alertTimeSlot.TimeSlotID == matchingTimeSlot.TimeSlotID)))
                    {
                        // A slot counts as equivalent when it is the matched row, both lack a
                        // TimeSlotID, or both share one. Example: L1 TimeSlotID 3 matches, L2 has
                        // none, L3 has 3. Severities come from L1 and L3, in that order.
                        AlertTimeSlot alertTimeSlotHelper = new AlertTimeSlot(alertTimeSlot);
                        returnAlertSeverity.AddRange(alertTimeSlotHelper.Evaluate(attributeValue));
                    }
                }
            }
            
            if (matchingTimeSlot == null)
            {
                // Null means no time slot applied, so callers can tell this apart from a match
                // that yielded no severities.
                return null;
            }

            return returnAlertSeverity;
        }
    }
}
