/*
 * Checks every severity level defined for one alert time slot against an attribute value and gives
 * back the levels that match, highest severity first. The highest match is written onto the
 * attribute value's Severity and AlertSvrID when it raises the current severity. A severity of -1
 * is treated as unset and becomes 0 when nothing raises it.
 */
using System.Collections.Generic;
using System.Linq;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using System.Text.RegularExpressions;
using System.ServiceModel;
using System.Data;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    internal class AlertTimeSlot
    {
        private AlertDefinitionDS.AlertTimeSlotRow _alertTmStRec = null;

        public AlertTimeSlot(AlertDefinitionDS.AlertTimeSlotRow alertTimeSlot)
        {
            _alertTmStRec = alertTimeSlot;
        }

        /// <summary>
        /// Every severity row is tested, even after one matches. An exception from any Match call
        /// ends the whole evaluation.
        /// </summary>
        public List<AlertDefinitionDS.AlertSeverityRow> Evaluate(InternalLogDS.AttributeValueRow attributeValue)
        {
            List<AlertDefinitionDS.AlertSeverityRow> matchingSeverities = new List<AlertDefinitionDS.AlertSeverityRow>();
            if (_alertTmStRec.GetAlertSeverityRows().Length > 0)
            {
                // The table is taken from the first child row so that Select can filter and sort
                // the rows. A time slot with no severity rows skips this step.
                AlertDefinitionDS.AlertSeverityDataTable sevDataTable =(AlertDefinitionDS.AlertSeverityDataTable) _alertTmStRec.GetAlertSeverityRows()[0].Table;
                //get the alert severity records and order by highest severity the first and do for each and check condition then assign to alertattributevalue and alertattribute
                AlertDefinitionDS.AlertSeverityRow[] severities = (AlertDefinitionDS.AlertSeverityRow[])sevDataTable.Select(sevDataTable.AlertTmStIDColumn.ColumnName + "=" + _alertTmStRec.AlertTmStID.ToString(), sevDataTable.SeverityColumn.ColumnName + " DESC");
                // The filter is built by concatenating the ID, for example "AlertTmStID=7".
                // Sorting by "Severity DESC" puts the strongest level at index 0.
                for (int r = 0; r < severities.Length; r++)
                {
                    AlertSeverity alertSeverity = new AlertSeverity(severities[r]);
                    if (alertSeverity.Match(attributeValue))
                    {
                        matchingSeverities.Add(severities[r]);
                    }
                }
            }
            // Only the top match is compared. For example, a current severity of 2 with matches at
            // 3 and 1 becomes 3, with the AlertSvrID of the level-3 row. A current severity of 4
            // is left unchanged.
            if(matchingSeverities.Count>0 && matchingSeverities[0].Severity > attributeValue.Severity)
            {
                attributeValue.Severity = matchingSeverities[0].Severity;
                attributeValue.AlertSvrID = matchingSeverities[0].AlertSvrID;
            }
            else if (attributeValue.Severity == -1)
            {
                // This is reached when nothing matched, or when the top match did not exceed -1.
                attributeValue.Severity = 0;
            }
            return matchingSeverities;
        }
    }
}
