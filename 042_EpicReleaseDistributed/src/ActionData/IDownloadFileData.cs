using Epic.Release.Distributed.ActionData.Conditions;
using Epic.Release.Security;

namespace Epic.Release.Distributed.ActionData
{
    public interface IDownloadFileData : IDistributedActionData
    {
        string FileName { get; }

        string FileHash { get; }

        long FileSize { get; }

        HashAlgorithmType FileHashAlgorithm { get; }

        ConditionData ConditionData { get; }

        ConditionData DelayConditionData { get; }
    }
}
