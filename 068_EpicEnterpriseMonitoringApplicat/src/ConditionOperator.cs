using System.ComponentModel;

namespace Epic.EnterpriseMonitoring.ApplicationData
{

    /// <summary>
    /// Unify the representation of conditions for easier maintenance
    /// </summary>
    public enum ConditionOperator
    {
        /// <summary>
        /// Represents ">"
        /// </summary>
        [Description(">")]
        GreaterThan,

        /// <summary>
        /// Represents "<"
        /// </summary>
        [Description("<")]
        LessThan,

        /// <summary>
        /// Represents "="
        /// </summary>
        [Description("=")]
        Equals,

        /// <summary>
        /// Represents "!="
        /// </summary>
        [Description("!=")]
        NotEquals,

        /// <summary>
        /// Represents "Matches"
        /// </summary>
        [Description("Matches")]
        Matches,

        /// <summary>
        /// Represents ">="
        /// </summary>
        [Description(">=")]
        GreaterThanOrEqualTo,

        /// <summary>
        /// Represents "<="
        /// </summary>
        [Description("<=")]
        LessThanOrEqualTo,

        /// <summary>
        /// Represents "Is Null"
        /// </summary>
        [Description("Is Null")]
        IsNull,

        /// <summary>
        /// Represents "Is Not Null"
        /// </summary>
        [Description("Is Not Null")]
        IsNotNull,

        /// <summary>
        /// Represents "Age >="
        /// </summary>
        [Description("Age >=")]
        TimeStampAge,
        // Members its callers in other versions use.
        IsEmpty,
        IsNotEmpty
    }
}
