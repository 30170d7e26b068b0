namespace Epic.Release.Distributed.ActionData
{
    public interface IDownloadApplicationFileData : IDownloadFileData
    {
        int ApplicationFileId { get; }

        bool IgnoreMaxConnectionLimit { get; }
    }
}
