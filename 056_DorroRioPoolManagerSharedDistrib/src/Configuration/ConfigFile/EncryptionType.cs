namespace DorroRio.PoolManager.Shared.Distributed.Configuration.ConfigFile
{
    /// <summary>
    /// Values start at 1, so an unset (0) type matches no member.
    /// </summary>
    public enum EncryptionType
    {
        // .NET built in encryption
        Native = 1,
        // Pool Manager's custom encryption
        Custom = 2
    }
}
