namespace Epic.Release.Generation
{
    /// <summary>
    /// What a generated form does with a field while its <see cref="Attributes.DependencyAttribute"/> holds.
    /// </summary>
    public enum DependencyBehaviorType
    {
        /// <summary>The field is enabled only while the dependency holds.</summary>
        ToEnable
    }
}
