namespace Epic.Release.Distributed.ActionData
{
    public interface IInstallAgentData : IDownloadFileData
    {
        string CommandArgs { get; }
    }
}
