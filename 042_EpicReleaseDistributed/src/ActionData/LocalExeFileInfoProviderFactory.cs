namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// a factory for <see cref="LocalExeFileInfoProvider"/>s
/// </summary>
public class LocalExeFileInfoProviderFactory : ILocalExeFileInfoProviderFactory
{
    /// <summary>
    /// builds the local info
    /// </summary>
    /// <param name="exeInfo">the info to build from</param>
    /// <returns>instance of <see cref="LocalExeFileInfoProvider"/></returns>
    public LocalExeFileInfoProvider Build(ILocalExeInfo exeInfo)
    {
        // Each call gives a new provider with the default signature validator and ExeHelper. There
        // is no way to inject others here.
        return new LocalExeFileInfoProvider(exeInfo);
    }
}
