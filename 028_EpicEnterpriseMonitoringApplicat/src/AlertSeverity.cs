/*
 * Decides whether one attribute value from a log meets the condition in a single alert severity
 * row. Match looks up the attribute's definition through the LogTypeDAC singleton. For Int32
 * attributes it parses both the value and the threshold as doubles, then applies the row's
 * operator. Bad input from either side raises a typed exception, and the exception's Data
 * dictionary carries details that identify the attribute or the alert definition involved.
 */
using System;
using System.Text.RegularExpressions;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using System.ComponentModel;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// Wraps one severity row. A new instance is built for each row being checked, and it keeps no
    /// state except that row.
    /// </summary>
    internal class AlertSeverity
    {
        private AlertDefinitionDS.AlertSeverityRow _alertSevRec = null;

        public AlertSeverity(AlertDefinitionDS.AlertSeverityRow alertSeverity)
        {
            _alertSevRec = alertSeverity;
        }

        /// <summary>
        /// Returns true when the value satisfies this row's operator and threshold. It throws when
        /// the attribute ID is unknown, when an Int32 value or threshold cannot be parsed, or when
        /// a Matches pattern is invalid.
        /// </summary>
        public bool Match(InternalLogDS.AttributeValueRow attributeValue)
        {
            ConditionOperator cndOprtr = _alertSevRec.OperatorEnum;
            LogTypeDS.AttributeRow attribRow = 
                    LogTypeDAC
                        .GetInstance()
                            .GetAttributes()
                                .FindByID(attributeValue.AttrID);
            // An attribute ID with no definition cannot be typed, so it is an error rather than a
            // non-match.
            if (attribRow == null)
            {
                throw new UndefinedAttributeException(attributeValue.AttrID);
            }
            string attrValue = attributeValue.Value;
            double attrValueNum=0.0;
            // Only Int32 attributes get a numeric value. An empty value, or an IsEmpty/IsNotEmpty test,
            // leaves attrValueNum at 0.0, so each numeric case below checks for an empty value
            // again instead of comparing against that 0.0.
            if(attribRow.DataTypeEnum == AttributeDataType.Int32 
                && !string.IsNullOrEmpty(attrValue)
                && cndOprtr != ConditionOperator.IsEmpty 
                && cndOprtr != ConditionOperator.IsNotEmpty)
            {
                try
                {
                    // The attribute value is parsed with the Remote location, and the threshold
                    // further down is parsed with the Local location.
                    attrValueNum = attrValue.ToDouble(ValueLocation.Remote);
                }
                catch(Exception ex)
                {
                    // The log type, the attribute name and the resource ID are attached so the bad
                    // log entry can be traced.
                    throw new InvalidAttributeValuesException(
                                                    attribRow.LogTypeRow.Name,
                                                    new string[] { attribRow.Name },
                                                    ex)
                    {
                        Data =
                        {
                            {"Description", "Attribute value is not a number" },
                            {"Value", attrValue },
                            {"Resource ID", attributeValue.LogRow.ResID }
                        }
                    };
                }
            }
            string thresholdValue = _alertSevRec.Threshold;
            double thresholdValueNum = 0.0;
            // This runs even when the attribute value is empty. A broken threshold therefore still
            // throws for empty values.
            if (attribRow.DataTypeEnum == AttributeDataType.Int32
                && cndOprtr != ConditionOperator.IsEmpty
                && cndOprtr != ConditionOperator.IsNotEmpty)
            {
                // For an Int32 attribute with no threshold, every operator other than IsEmpty and
                // IsNotEmpty returns false here, before the switch is reached. That includes
                // Matches and TimeStampAge.
                if (string.IsNullOrEmpty(thresholdValue))
                {
                    return false;
                }
                try
                {
                    thresholdValueNum = thresholdValue.ToDouble(ValueLocation.Local);
                }
                catch(Exception ex)
                {
                    // The Data entries locate the faulty definition through its time slot,
                    // context, resource and attribute.
                    throw new InvalidAlertDefinitionException(ex)
                    {
                        Data =
                        {
                            {"Description", "Threshold is not a number" },
                            {"Threshold", thresholdValue },
                            {"Severity", _alertSevRec.SeverityColor },
                            {"Timeslot", _alertSevRec.AlertTimeSlotRow.TimeSlotNameForDisplay },
                            {"Context", _alertSevRec.AlertTimeSlotRow.AlertContextRow.Context },
                            {"Resource", _alertSevRec.AlertTimeSlotRow.AlertContextRow.AlertAttributeRow.ResourceSpecification },
                            {"Attribute", attribRow.Name }
                        }
                    };
                }
            }
            switch (cndOprtr)
            {
                case ConditionOperator.GreaterThan:
                    if (string.IsNullOrEmpty(attrValue))
                    {
                        return false;
                    }
                    return attrValueNum > thresholdValueNum;
                case ConditionOperator.LessThan:
                    if (string.IsNullOrEmpty(attrValue))
                    {
                        return false;
                    }
                    return attrValueNum < thresholdValueNum;
                case ConditionOperator.Equals:
                    // Int32 values are compared as numbers, so "5" and "5.0" both become 5.0 and
                    // count as equal. Other types use ordinal, case-sensitive string equality.
                    if (attribRow.DataTypeEnum == AttributeDataType.Int32)
                    {
                        if (string.IsNullOrEmpty(attrValue))
                        {
                            return false;
                        }
                        return attrValueNum == thresholdValueNum;
                    }
                    else
                    {
                        return attrValue == thresholdValue;
                    }
                case ConditionOperator.NotEquals:
                    if (attribRow.DataTypeEnum == AttributeDataType.Int32)
                    {
                        if (string.IsNullOrEmpty(attrValue))
                        {
                            return false;
                        }
                        return attrValueNum != thresholdValueNum;
                    }
                    else
                    {
                        return attrValue != thresholdValue;
                    }
                // The threshold is used as a regular expression.
                case ConditionOperator.Matches:
                    try
                    {
                        // A null value or an empty pattern gives false instead of being passed to
                        // Regex.
                        if (string.IsNullOrEmpty(thresholdValue) || attrValue == null)
                        {
                            return false;
                        }
                        // The pattern is compiled again on every call. IsMatch finds the pattern
                        // anywhere in the value unless it is anchored, so "5" matches "15".
                        Regex regex = new Regex(thresholdValue);
                        return regex.IsMatch(attrValue);
                    }
                    catch(Exception ex)
                    {
                        // Any exception from building or running the regex is reported as a bad
                        // alert definition.
                        throw new InvalidAlertDefinitionException(ex)
                        {
                            Data =
                            {
                                {"Description", "Threshold is not a valid regular expression" },
                                {"Threshold", thresholdValue },
                                {"Severity", _alertSevRec.SeverityColor },
                                {"Timeslot", _alertSevRec.AlertTimeSlotRow.TimeSlotNameForDisplay },
                                {"Context", _alertSevRec.AlertTimeSlotRow.AlertContextRow.Context },
                                {"Resource", _alertSevRec.AlertTimeSlotRow.AlertContextRow.AlertAttributeRow.ResourceSpecification },
                                {"Attribute", attribRow.Name }
                            }
                        };
                    }
                case ConditionOperator.GreaterThanOrEqualTo:
                    if (string.IsNullOrEmpty(attrValue))
                    {
                        return false;
                    }
                    return attrValueNum >= thresholdValueNum;
                case ConditionOperator.LessThanOrEqualTo:
                    if (string.IsNullOrEmpty(attrValue))
                    {
                        return false;
                    }
                    return attrValueNum <= thresholdValueNum;
                case ConditionOperator.IsEmpty:
                    // Only a missing value counts. An empty string is not null and matches
                    // IsNotEmpty.
                    return attrValue==null;
                case ConditionOperator.IsNotEmpty:
                    return attrValue != null;
                // The threshold is a TimeSpan such as "00:05:00". The condition holds when the
                // value's timestamp plus that span is still earlier than the current UTC time,
                // meaning the timestamp is older than five minutes in that example.
                case ConditionOperator.TimeStampAge:
                    DateTime afterOffset;
                    TimeSpan offset;
                    if (attrValue.TryToDateTime(ValueLocation.Remote, ValueLocation.Local, out afterOffset) && TimeSpan.TryParse(thresholdValue, out offset))
                    {
                        // Adding the span can overflow past DateTime.MaxValue. That throws, and
                        // the empty catch turns it into false.
                        try
                        {
                            return afterOffset.Add(offset) < DateTime.UtcNow;
                        }
                        catch
                        {
                        }
                    }
                    return false;
                // Any operator not listed never matches.
                default:
                    return false;
            }
        }
    }
}
