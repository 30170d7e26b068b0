namespace Epic.EnterpriseMonitoring.ApplicationData
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class AlertDefinitionDS
    {
        public partial class AlertSeverityRow
        {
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
