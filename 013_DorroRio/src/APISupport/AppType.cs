namespace DorroRio.APISupport
{
    /// <summary>
    /// The client applications whose installed or running version the integration APIs look up.
    /// </summary>
    public enum AppType
    {
        Hyperspace,
        MSWord,
        Bridgit,
        Wisdom,
        Wisdom_New,
        EDManager,
        PatientAgent,
        WORKFLOWCONDUCTOR
    }
}
