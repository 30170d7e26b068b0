namespace Epic.Release.Versioning
{
    /// <summary>
    /// In regards to Development Environment, the <see cref="DevelopmentStage"/> demonstrates where the environment
    /// is at with regards to when the build is finished.
    /// </summary>
    public enum DevelopmentStage : short
    {
        /// <summary>
        /// The order of these members fixes their stored values.
        /// </summary>
        Production,
        Stage1,
        Final,
    }
}
