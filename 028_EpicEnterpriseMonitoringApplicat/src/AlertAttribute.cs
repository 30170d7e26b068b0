/*
 * Finds which enabled alert context of one alert attribute applies to a logged attribute value,
 * then passes the value to AlertContext to get the severities. Contexts are tried in LineNumber
 * order, and the first whose regular-expression test on the log row's Context succeeds wins. A
 * pattern that fails is rethrown as InvalidAlertDefinitionException with details in its Data. The
 * result is null when the attribute has no contexts or none match.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    class AlertAttribute
    {
        /// <summary>
        /// Alert attribute row
        /// </summary>
        private AlertDefinitionDS.AlertAttributeRow _alertAttrRec;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="alertAttributeRecord">Alert Attribute DB record</param>
        public AlertAttribute(AlertDefinitionDS.AlertAttributeRow alertAttributeRecord)
        {
            _alertAttrRec = alertAttributeRecord;
        }

        /// <summary>
        /// Evaluates alert severity levels given context
        /// </summary>
        /// <param name="attributeValue"></param>
        /// <returns>A list of alert severities, or null</returns>
        public List<AlertDefinitionDS.AlertSeverityRow> Evaluate(InternalLogDS.AttributeValueRow attributeValue)
        {
            AlertDefinitionDS.AlertContextRow matchingContext = null;

            // Find a matching context - if there's one available
            if (_alertAttrRec.GetAlertContextRows().Length > 0)
            {
                // The context table is reached through the first child row, which is why the
                // Length check above must come first.
                var alertContextTab = (AlertDefinitionDS.AlertContextDataTable)_alertAttrRec.GetAlertContextRows()[0].Table;
                // Select filters the whole table with a string expression such as "AlertAttrID=5"
                // and sorts by LineNumber, so the first match follows line-number order.
                var alertContextRows = (AlertDefinitionDS.AlertContextRow[])alertContextTab.Select(alertContextTab.AlertAttrIDColumn.ColumnName +
                                                                    "=" + _alertAttrRec.AlertAttrID, alertContextTab.LineNumberColumn.ColumnName + " ASC");

                foreach (var alertContext in alertContextRows)
                {
                    if (alertContext.Disabled) continue;

                    try
                    {
                        Regex regex = new Regex(alertContext.ContextRegex);

                        // Excluded inverts the test. With Excluded false, a regex hit matches.
                        // With Excluded true, a miss matches: false != true gives a match.
                        if (regex.Match(attributeValue.LogRow.Context).Success != alertContext.Excluded)
                        {
                            matchingContext = alertContext;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception thrown in the try, such as a bad pattern rejected by the
                        // Regex constructor, is wrapped. The failing context's details are added
                        // so the definition can be found.
                        var alertException = new InvalidAlertDefinitionException(ex);
                        alertException.Data["Description"] = "Invalid context expression";
                        alertException.Data["Context"] = alertContext.Context;
                        alertException.Data["ContextRegex"] = alertContext.ContextRegex;
                        alertException.Data["Attribute"] = alertContext.AlertAttributeRow.AttrName;
                        throw alertException;
                    }
                }
            }

            // Null means no context applied, which is not the same as an empty severity list.
            if (matchingContext == null) return null;
            AlertContext alertCtxt = new AlertContext(matchingContext);
            return alertCtxt.Evaluate(attributeValue);
        }
    }
}
