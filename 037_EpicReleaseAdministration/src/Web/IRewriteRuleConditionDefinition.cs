namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Interface for defining conditions for a URL Rewrite rule
    /// </summary>
    public interface IRewriteRuleConditionDefinition
    {
        /// <summary>
        /// Gets the variable as input to a rewrite condition definition
        /// </summary>
        string InputVariable { get; }

        /// <summary>
        /// Gets the pattern that causes the condition to evaluate to 'true'
        /// </summary>
        string ExpectedPattern { get; }

        /// <summary>
        /// Gets the description to describe this condition in the log
        /// </summary>
        string LogDescription { get; }
    }
}
