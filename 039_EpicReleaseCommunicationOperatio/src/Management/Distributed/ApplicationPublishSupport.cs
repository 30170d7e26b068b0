namespace Epic.Release.Management.Distributed
{
    /// <summary>
    /// What the management server publishes for an application, as its publish definition declares it.
    /// </summary>
    public enum ApplicationPublishSupport
    {
        None = 0
    }
}
