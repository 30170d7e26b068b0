namespace Epic.EnterpriseMonitoring.ApplicationData
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;

    public partial class AlertDefinitionDS
    {
        /// <summary>True where some time slot of the definitions is enabled.</summary>
        public bool AnyTimeSlotEnabled()
        {
            return this.AlertTimeSlot.Any(t => t.RowState != DataRowState.Deleted && !t.Disabled);
        }

        public partial class AlertAttributeRow
        {
            /// <summary>Which resources the definition is for: one resource, a resource group, or all.</summary>
            public string ResourceSpecification
            {
                get
                {
                    if (!this.IsResIDNull())
                    {
                        return this.IsResDisplayNameNull() ? this.ResID.ToString() : this.ResDisplayName;
                    }
                    return this.IsResGroupNull() ? "All resources" : "Resource group " + this.ResGroup;
                }
            }
        }

        public partial class AlertContextRow
        {
            /// <summary>The context as a regular expression: as given where it is one, else its wildcards turned into one.</summary>
            public string ContextRegex
            {
                get
                {
                    var context = this.IsContextNull() ? string.Empty : this.Context;
                    return this.IsRegex ? context : "^" + CommonUtilities.WildcardToRegex(context) + "$";
                }
            }
        }

        public partial class AlertTimeSlotRow
        {
            public string TimeSlotNameForDisplay => this.IsTimeSlotNameNull() ? "All times" : this.TimeSlotName;
        }

        public partial class AlertUserRow
        {
            /// <summary>The contact method; a method not known counts as none.</summary>
            public ContactMethodOption ContactMethodEnum
            {
                get
                {
                    switch ((this.IsContactMethodNull() ? string.Empty : this.ContactMethod).Trim().ToLowerInvariant())
                    {
                        case "email":
                        case "emailonly":
                            return ContactMethodOption.EmailOnly;
                        case "page":
                        case "pageronly":
                            return ContactMethodOption.PagerOnly;
                        case "both":
                            return ContactMethodOption.Both;
                        case "trap":
                            return ContactMethodOption.Trap;
                        default:
                            return ContactMethodOption.none;
                    }
                }
            }

            /// <summary>A recipient given by address alone has no user name of its own.</summary>
            public bool UsernameIsDummy => this.IsUsernameNull() || string.IsNullOrEmpty(this.Username) ||
                                           (!this.IsEmailAddressNull() && string.Equals(this.Username, this.EmailAddress, StringComparison.OrdinalIgnoreCase));

            /// <summary>A recipient is one where a user, an address or a group is given.</summary>
            public bool ContactIsValid => !this.UsernameIsDummy || (!this.IsEmailAddressNull() && this.EmailAddress.Contains("@")) || !this.IsAlertGroupIDNull();

            /// <summary>The other recipients of the same severity.</summary>
            public string BuddyUsers
            {
                get
                {
                    var severity = this.AlertSeverityRow;
                    if (severity == null)
                    {
                        return string.Empty;
                    }
                    return string.Join(", ", severity.GetAlertUserRows()
                        .Where(u => u != this && u.RowState != DataRowState.Deleted && !u.Disabled)
                        .Select(u => u.UsernameIsDummy ? (u.IsEmailAddressNull() ? string.Empty : u.EmailAddress) : u.Username)
                        .Where(n => !string.IsNullOrEmpty(n)));
                }
            }
        }

        public partial class AlertSeverityRow
        {
            public SeverityLevel SeverityEnum => (SeverityLevel)this.Severity;

            /// <summary>The color the severity is shown in (Red, Orange, Yellow, ...).</summary>
            public string SeverityColor
            {
                get
                {
                    var member = typeof(SeverityLevel).GetField(this.SeverityEnum.ToString());
                    var description = member == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(member, typeof(DescriptionAttribute));
                    return description?.Description ?? this.Severity.ToString();
                }
            }

            /// <summary>The condition as shown: the operator's description and the threshold.</summary>
            public string ThresholdForDisplay
            {
                get
                {
                    var member = typeof(ConditionOperator).GetField(this.OperatorEnum.ToString());
                    var description = member == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(member, typeof(DescriptionAttribute));
                    var threshold = this.IsThresholdNull() ? string.Empty : this.Threshold;
                    return ((description?.Description ?? this.OperatorEnum.ToString()) + " " + threshold).Trim();
                }
            }

            /// <summary>What to do about the alert: the time slot's instructions, else the attribute's.</summary>
            public string WhatToDo
            {
                get
                {
                    var timeSlot = this.AlertTimeSlotRow;
                    if (timeSlot != null && !timeSlot.IsWhatToDoNull() && !string.IsNullOrEmpty(timeSlot.WhatToDo))
                    {
                        return timeSlot.WhatToDo;
                    }
                    var attribute = timeSlot?.AlertContextRow?.AlertAttributeRow;
                    return attribute == null || attribute.IsWhatToDoNull() ? string.Empty : attribute.WhatToDo;
                }
            }

            public bool HasAlertRecipients => this.GetAlertUserRows().Any(u => u.RowState != DataRowState.Deleted && !u.Disabled);

            /// <summary>True where one of the alerts is this severity's for the record's resource and context.</summary>
            public bool InExistingAlerts(InternalLogDS.LogRow logRecord, AlertDS.CurrentAlertDataTable alerts)
            {
                var context = logRecord.IsContextNull() ? string.Empty : logRecord.Context;
                return alerts.Any(a => a.RowState != DataRowState.Deleted && a.ResID == logRecord.ResID && a.AlertSvrID == this.AlertSvrID &&
                                       (a.IsContextNull() ? string.Empty : a.Context) == context);
            }

            // The operator symbols the Operator column stores.
            private static readonly Dictionary<ConditionOperator, string> OperatorSymbols = new Dictionary<ConditionOperator, string>
            {
                { ConditionOperator.LessThan, "<" },
                { ConditionOperator.LessThanOrEqualTo, "<=" },
                { ConditionOperator.GreaterThan, ">" },
                { ConditionOperator.GreaterThanOrEqualTo, ">=" },
                { ConditionOperator.NotEquals, "!=" },
                { ConditionOperator.Equals, "=" },
                { ConditionOperator.IsEmpty, "?" },
                { ConditionOperator.IsNotEmpty, "!?" },
                { ConditionOperator.Matches, "$" },
                { ConditionOperator.TimeStampAge, "t>=" },
            };

            /// <summary>
            /// The Operator column as the enum; a symbol not listed reads as Equals.
            /// </summary>
            public ConditionOperator OperatorEnum
            {
                get
                {
                    var symbol = this.IsOperatorNull() ? null : this.Operator;
                    var match = OperatorSymbols.FirstOrDefault(p => p.Value == symbol);
                    return match.Value == null ? ConditionOperator.Equals : match.Key;
                }
                set
                {
                    string symbol;
                    this.Operator = OperatorSymbols.TryGetValue(value, out symbol) ? symbol : null;
                }
            }
        }
    }
}
